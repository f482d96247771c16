/*
 * Holds the score in static fields that other scripts raise through the static add methods; Update
 * mirrors it into ScoreText and may fire a one-time new-best animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour {

	public static int _score;
	public static Text scoreText = null;
	private static int best;
	private int newBestShown;
	private int classic;
	// Use this for initialization
	void Start () {
		
		_score = 0;
		best = PlayerPrefs.GetInt ("best");
			 
		if (scoreText == null) {
			scoreText = GameObject.Find("ScoreText").GetComponent<Text>();
			
			// classic is set only on a Start that finds ScoreText; with the static label already
			// cached it stays 0.
			if(Application.loadedLevelName=="play")
			{
				classic=1;
			}
		
		}
        
        
        
	}
	
	// Update is called once per frame
	void Update () {
		scoreText.text = "" + _score;		
		
		// With best 20, reaching 21 fires the trigger once; newBestShown blocks repeats.
		if(_score>best && newBestShown==0 && classic==1)
		{
		GameObject.Find("new_update").GetComponent<Animator>().SetTrigger("newupdate");
		newBestShown=1;
		}
	}

	public static void addScore10 () {
		_score += 10;
		
	}
	
	public static void addScore9 () {
		_score += 9;
		
	}
			
	public static void addScore8 () {
		_score += 8;
		
	}
	
	public static void addScore7 () {
		_score += 7;
		
	}
	
	public static void addScore6 () {
		_score += 6;
		
	}
	
	public static void addScore5 () {
		_score += 5;
		
	}
	public static int returnscore () {
		return _score;
	}
	
	
	public static void addScore () {
		_score ++;
		
	}
	
}

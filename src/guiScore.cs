/*
 * Keeps the running score for the arcade modes. The static score and best are shared through
 * addScore. The saved "bommode" picks which of five PlayerPrefs best-score keys is read and
 * written. When ten.hetTen() is true, the best is saved, a summary is shown and medals are
 * revealed by per-mode thresholds.
 */
using UnityEngine;

using UnityEngine.UI;

public class guiScore : MonoBehaviour {
	/// <summary>
	/// The score is static so other scripts can call addScore without a reference. Start resets it
	/// to 0 for each new scene.
	/// </summary>
	public static int score = 0;
	private static int best;
	GameObject newBadge;
	public static Text bestText;
	public int bommode;
	void Start () {
		  bommode  = PlayerPrefs.GetInt("bommode");
		if(bestText == null){
			bestText = GameObject.Find("BestText").GetComponent<Text>();
		}
		newBadge = GameObject.Find("new");
		score = 0;
		// Modes 0–4 map to "best", "bestbom", "bestextra", "bestgai" and "besttap". Any other mode
		// leaves best unchanged from earlier scenes.
		if(bommode==0)
			best = PlayerPrefs.GetInt("best", 0);
		if(bommode==1)
			best = PlayerPrefs.GetInt("bestbom");
		if(bommode==2)
			best = PlayerPrefs.GetInt("bestextra");
		if(bommode==3)
			best = PlayerPrefs.GetInt("bestgai");
		if(bommode==4)
			best = PlayerPrefs.GetInt("besttap");
	}

	public static void addScore(){
		score ++;
		// Best tracks the score live, so the saved value already includes this round when it is
		// written at the end.
		if(score > best)
			best = score;
	}
	
	void Update () {
		// The badge is compared against the saved value, not the live best, so it appears as soon
		// as this round passes the previous record.
		if((score> PlayerPrefs.GetInt("best") && bommode ==0) || (score> PlayerPrefs.GetInt("bestbom") && bommode ==1) || (score> PlayerPrefs.GetInt("bestextra") && bommode ==2)  || (score> PlayerPrefs.GetInt("bestgai") && bommode ==3) || (score> PlayerPrefs.GetInt("besttap") && bommode ==4))
			newBadge.transform.localScale = new Vector3(1,1,1);
		if(ten.hetTen()){
			if(bommode==0)
				PlayerPrefs.SetInt("best", best);
			if(bommode==1)
				PlayerPrefs.SetInt("bestbom", best);
			if(bommode==2)
				PlayerPrefs.SetInt("bestextra", best);
			if(bommode==3)
				PlayerPrefs.SetInt("bestgai", best);
			if(bommode==4)
				PlayerPrefs.SetInt("besttap", best);
			bestText.text = "SCORE : " + score + "\nBEST    : " + best;
			// Bronze, silver and gold need 100/200/300 in modes 0, 2 and 4, 10/20/30 in mode 1,
			// and 50/100/150 in mode 3. Each medal is shown by scaling it up, so earning gold also
			// shows the lower two.
			if(PlayerPrefs.GetInt("bommode")==0 && score >= 100 || (PlayerPrefs.GetInt("bommode")==1 && score >= 10) || (PlayerPrefs.GetInt("bommode")==2 && score >= 100) || (PlayerPrefs.GetInt("bommode")==3 && score >= 50) || (PlayerPrefs.GetInt("bommode")==4 && score >= 100) )
				GameObject.Find("bronze").transform.localScale = new Vector3(1,1,1);
			if(PlayerPrefs.GetInt("bommode")==0 && score >= 200 || (PlayerPrefs.GetInt("bommode")==1 && score >= 20) || (PlayerPrefs.GetInt("bommode")==2 && score >= 200)  || (PlayerPrefs.GetInt("bommode")==3 && score >= 100) || (PlayerPrefs.GetInt("bommode")==4 && score >= 200))
				GameObject.Find("silver").transform.localScale = new Vector3(1,1,1);
			if(PlayerPrefs.GetInt("bommode")==0 && score >= 300 || (PlayerPrefs.GetInt("bommode")==1 && score >= 30) || (PlayerPrefs.GetInt("bommode")==2 && score >= 300) || (PlayerPrefs.GetInt("bommode")==3 && score >= 150) || (PlayerPrefs.GetInt("bommode")==4 && score >= 300))
				GameObject.Find("gold").transform.localScale = new Vector3(1,1,1);
		}
	}
}

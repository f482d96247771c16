/*
 * An intro overlay for the second level set that shows the stage from levelnow2 and an arrow-count
 * goal from ten.returnten(). Its begin handler restores time, plays a clap, reveals the gameplay
 * UI and removes the overlay.
 */
using UnityEngine;
using UnityEngine.UI;

public class intro_panel2 : MonoBehaviour
{

	public AudioClip au_clap;

	// Use this for initialization
	void Start ()
	{
		GameObject.Find("StageText").GetComponent<Text>().text="STAGE "+PlayerPrefs.GetInt("levelnow2");
		GameObject.Find("tutoText").GetComponent<Text>().text="Achieve the target score with "+ten.returnten()+" arrows";
	}
	
	// Update is called once per frame
	void Update () {}

	public void begin(){
		// Start here does not slow time, so this only matters if time was slowed elsewhere before
		// the button is pressed.
		Time.timeScale=1;
		AudioSource.PlayClipAtPoint(au_clap,Vector3.zero);
		GameObject.Find("Bow").transform.localScale=new Vector3(1,1,1);
		GameObject.Find("HandParent").transform.localScale=new Vector3(1,1,1);
		GameObject.Find("ScorePanel").transform.localScale=new Vector3(1,1,1);
		GameObject.Find("MedalsPanel").transform.localScale=new Vector3(1,1,1);
		Destroy(gameObject);
	}

}

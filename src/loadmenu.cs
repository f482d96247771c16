/*
 * A shared menu controller whose public methods serve as button handlers that switch scenes,
 * pause, open store links and toggle settings. Weather and mute choices persist in PlayerPrefs and
 * are mirrored in static fields. Start reads them back and shows one of two toggle buttons by
 * setting scale 1 or 0. Awake resets the time scale before Start restores the audio state and
 * fills the level-progress counters.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadmenu : MonoBehaviour
{

	/// <summary>
	/// A value of 0 shows on_weather and 1 shows off_weather.
	/// </summary>
	public static int _weather;
	
	public void onsetting(){
		GameObject.Find("menu").GetComponent<Animator>().SetTrigger("on_setting");
		GameObject.Find("setting").GetComponent<Animator>().SetTrigger("on_setting");
		GameObject.Find("ButtonShow").transform.localScale=new Vector3(1,1,1);
	}

	public void offsetting(){
		GameObject.Find("menu").GetComponent<Animator>().SetTrigger("off_setting");
		GameObject.Find("setting").GetComponent<Animator>().SetTrigger("off_setting");
		GameObject.Find("ButtonShow").transform.localScale=new Vector3(0,0,0);
	}

	public void off_weather(){
		GameObject.Find("on_weather").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("off_weather").transform.localScale=new Vector3(1,1,1);
		// Turning weather off stores 1 and on_weather stores 0, matching the mapping checkweather
		// uses.
		PlayerPrefs.SetInt("weather",1);
	}

	public void on_weather(){
		GameObject.Find("on_weather").transform.localScale=new Vector3(1,1,1);
		GameObject.Find("off_weather").transform.localScale=new Vector3(0,0,0);
		PlayerPrefs.SetInt("weather",0);
	}

	/// <summary>
	/// Values other than 0 or 1 leave both buttons unchanged.
	/// </summary>
	public void checkweather(){
		if(_weather==0){
			GameObject.Find("on_weather").transform.localScale=new Vector3(1,1,1);
			GameObject.Find("off_weather").transform.localScale=new Vector3(0,0,0);
		}
		if(_weather==1){
			GameObject.Find("on_weather").transform.localScale=new Vector3(0,0,0);
			GameObject.Find("off_weather").transform.localScale=new Vector3(1,1,1);
		}
	}

	public void replay(){
		Application.LoadLevel("play");
	}

	public void home(){
		Application.LoadLevel("home");
	}

	public void playai(){
		Application.LoadLevel("playai");
	}

	public void continue_game(){
		// Undoes the near-zero time scale set by pause_game.
		Time.timeScale=1;
		GameObject.Find("PausePanel").transform.localScale=new Vector3(0,0,0);
	}

	public void pause_game(){
		Time.timeScale=0.0001f;
		GameObject.Find("PausePanel").transform.localScale=new Vector3(1,1,1);
	}

	/// <summary>
	/// Opens an external store page in the platform browser or store app.
	/// </summary>
	public void gorate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorretor.BallonsShooter");
	}
	
	public void gomore(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=LORRETOR+Studios");
	}

	public void sharefacebook(){
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.lorretor.BallonsShooter");
	}

		/// <summary>
		/// Read from PlayerPrefs in Start, where 1 means all audio is paused.
		/// </summary>
		public static int _mute=0;
		
	
	/// <summary>
	/// Awake runs on every scene load, so a scene entered while paused at 0.0001 starts at normal
	/// speed.
	/// </summary>
	void Awake(){
		Time.timeScale=1;
	}

	public void mute(){
		// AudioListener.pause silences all audio globally, and the stored 1 is read back into
		// _mute on the next Start.
		AudioListener.pause=true;
		GameObject.Find("onmusic").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("mute").transform.localScale=new Vector3(1,1,1);
		PlayerPrefs.SetInt("mute",1);
	}

	public void onmusic(){
		AudioListener.pause=false;
		GameObject.Find("onmusic").transform.localScale=new Vector3(1,1,1);
		GameObject.Find("mute").transform.localScale=new Vector3(0,0,0);
		PlayerPrefs.SetInt("mute",0);
	}

	public void checkmute(){
		if(_mute==0){
			// Scenes without an onmusic object skip the button swap, but the listener pause below
			// still applies, so the mute state carries across scenes.
			if(GameObject.Find("onmusic")){
				GameObject.Find("onmusic").transform.localScale=new Vector3(1,1,1);
				GameObject.Find("mute").transform.localScale=new Vector3(0,0,0);
			}
			AudioListener.pause=false;
		}
		if(_mute==1){
			if(GameObject.Find("onmusic")){
				GameObject.Find("onmusic").transform.localScale=new Vector3(0,0,0);
				GameObject.Find("mute").transform.localScale=new Vector3(1,1,1);
			}
			AudioListener.pause=true;
		}
	}

	public void quit(){
		Application.Quit();
	}
	
	public void gobird(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.LORRETOR.PlyingBird");
	}

	public void gofruit(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorretor.christmas.bombshoot");
	}
	
	public void goarchery(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorretor.archeryballoonshooting");
	}

	public void golinezen(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorretor.GS");
	}

	public void goplay2(){
		Application.LoadLevel("selectlevel");
	}

	public void goplay3(){
		Application.LoadLevel("selectlevel2");
	}

	// Use this for initialization
	void Start ()
	{

		// GetInt returns 0 for a missing key, so a fresh install starts with weather on and sound
		// unmuted.
		_weather=PlayerPrefs.GetInt("weather");
		_mute=PlayerPrefs.GetInt("mute");
		checkmute();
		if(Application.loadedLevelName=="home"){
			checkweather();
		}

		if(GameObject.Find("TextChallenge")){
			// Shows cleared-level progress, so a levelfull of 12 displays "12/105". TextMaster
			// does the same with levelfull2 over 45.
			GameObject.Find("TextChallenge").GetComponent<Text>().text=PlayerPrefs.GetInt("levelfull")+"/105";
		}
		if(GameObject.Find("TextMaster")){
			GameObject.Find("TextMaster").GetComponent<Text>().text=PlayerPrefs.GetInt("levelfull2")+"/45";
		}


	}
	
	// Update is called once per frame
	void Update () {}
}

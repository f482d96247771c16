/*
 * Drives the result panel of a match against a computer score: the static nhayscore raises
 * score_com, Update mirrors both scores each frame, and once ten reports no arrows it records win,
 * draw or loss in PlayerPrefs, reveals this panel and sometimes shows an interstitial.
 */
using UnityEngine;
using UnityEngine.UI;
              
public class tiso_control_panel : MonoBehaviour {
	
	AudioSource au;
	public AudioClip au_win;
	public AudioClip au_draw;
	public AudioClip au_lost;
	private int tempsound=0;

	public static int score_com;
	public int match;
	public int win;
	public int lost;
	public int draw;
	
	AdmobMIRETRA_Interstitial interstitial;
	public float timeinvoke;
	/// <summary>
	/// Static, so it counts Awake calls across scene loads; an ad is scheduled only after at least
	/// two.
	/// </summary>
	static int roundsSinceInterstitial=0;
	void Awake () {
		roundsSinceInterstitial++;
	}
	
	
	void Start () {
		
		score_com=0;
		
		match = PlayerPrefs.GetInt ("match");
		// match is incremented here but saved only when the arrows run out, so leaving earlier
		// does not store it.
		match ++;
		
		win = PlayerPrefs.GetInt ("win");
			
		lost = PlayerPrefs.GetInt ("lost");
				
		draw = PlayerPrefs.GetInt ("draw");
		
		interstitial = (AdmobMIRETRA_Interstitial)GameObject.Find ("AdmobMIRETRAInterstitialObject").GetComponent("AdmobMIRETRA_Interstitial");
		au = GetComponent<AudioSource>();
		// Starts hidden at zero scale; sethien later scales it to 1 and hides panel.
		gameObject.transform.localScale=new Vector3(0,0,0);
	}

	public void replay () {

		Application.LoadLevel("playai");
		
	}
	
	public void backhome () {

		Application.LoadLevel("home");
		
	}

	public static void nhayscore()
	{
		// Range(0,10) gives 0-9, so 7 in 10 calls add 8-10 points and the rest add 5-8.
		if(Random.Range(0,10)<=6)
		{
		score_com+=Random.Range(8,11);			
		}else{
		score_com+=Random.Range(5,9);
		}

	}


	private void setwintext()
	{
	
		
		if (score.returnscore()>score_com)
			{
			GameObject.Find("win_noti").transform.localScale=new Vector3(1,1,1);
			// Update calls this every frame once arrows are out; tempsound makes the sound and the
			// stat increment happen once.
			if(tempsound==0)
			{
			au.PlayOneShot(au_win, 1);
			win++;
			PlayerPrefs.SetInt ("win",win);
			tempsound=1;
			}
			
			}
		
		if (score.returnscore()==score_com)
			{
			GameObject.Find("draw_noti").transform.localScale=new Vector3(1,1,1);
			if(tempsound==0)
			{
			au.PlayOneShot(au_draw, 1);
			draw++;
			PlayerPrefs.SetInt ("draw",draw);
			tempsound=1;
			}
			
	
			}
			
		if (score.returnscore()<score_com)
			{	
			GameObject.Find("lost_noti").transform.localScale=new Vector3(1,1,1);
			if(tempsound==0)
			{
			au.PlayOneShot(au_lost, 1);
			lost++;
			PlayerPrefs.SetInt ("lost",lost);
			tempsound=1;
			}
			
		
			}
			
			GameObject.Find ("matchText").GetComponent<Text>().text = "" + match;
			GameObject.Find ("winText").GetComponent<Text>().text = "" + win;
			GameObject.Find ("drawText").GetComponent<Text>().text = "" + draw;
			GameObject.Find ("lostText").GetComponent<Text>().text = "" + lost;

		
	}

	void doimaucom () {
		GameObject.Find ("com_score").GetComponent<Text>().color= new Color32(216,81,81,255);
	}

	void sethien () {
		GameObject.Find("panel").transform.localScale=new Vector3(0,0,0);
		gameObject.transform.localScale=new Vector3(1,1,1);
	}
	
	void showads () {
			interstitial.showInterstitial ();
	}
	// Update is called once per frame
	void Update () {
		 
		GameObject.Find ("you_score").GetComponent<Text>().text = "" + score.returnscore();
		GameObject.Find ("you_score1").GetComponent<Text>().text = "" + score.returnscore();
		
		
		GameObject.Find ("com_score").GetComponent<Text>().text = "" + score_com;
		// Invoke is queued each frame while ten is 1 or less, so doimaucom may run many times.
		if(ten.returnten()<=1) Invoke("doimaucom",1.5f);
		
		
		if(ten.hetTen())
		{
		GameObject.Find ("com_score1").GetComponent<Text>().text = "" + score_com;
		PlayerPrefs.SetInt ("match",match);
		setwintext();
		
		Invoke("sethien",0.7f);
		// Resetting to 0 in the same frame stops later frames from scheduling the ad again.
		if(roundsSinceInterstitial>=2)
		{
		Invoke("showads",0.8f);
		roundsSinceInterstitial=0;
		}
		
		
		}
	}
          
     
}

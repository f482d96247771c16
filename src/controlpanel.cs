/*
 * Runs the game-over panel for a mode with a single best score. Once ten.hetTen() is true, Update
 * writes the score and best each frame. After 0.7 seconds it shows an interstitial, reveals the
 * panel and plays one sound. The sound depends on whether a new best was saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlpanel : MonoBehaviour {
	public AudioClip au_new;
	public AudioClip au_old;
	
	public int temp = 0;
	public int temp2 = 0;
	
	AdmobMIRETRA_Interstitial interstitial;
	
	public int tem;
	public float t;
	public int j;
	public int best;
	private int newhighscore;
	
	
		
	void Awake(){
		// The static counter starts at 0 and reaches 1 here on each load. With the threshold of 1,
		// every finished round schedules an interstitial.
		roundsSinceInterstitial+=1;
		j=0;
		newhighscore =0;
	}
	private static int roundsSinceInterstitial = 0;
	void Start () {
		
		interstitial = (AdmobMIRETRA_Interstitial)GameObject.Find("AdmobMIRETRAInterstitialObject").GetComponent("AdmobMIRETRA_Interstitial");
		best = PlayerPrefs.GetInt("best");
		temp = 0;
		temp2 = 0;
		
		this.gameObject.transform.localScale = new Vector3(0,0,0);
	}
	
	void guiscore(){
		int sc = score.returnscore();
		GameObject.Find("Score_Text").GetComponent<Text>().text = "" + sc;
		// Best is read once in Start, so any score above it saves the new best and marks
		// newhighscore, which drives the sound in showOver.
		if(sc > best){
			GameObject.Find("new_bt").GetComponent<Animator>().SetTrigger("new");
			PlayerPrefs.SetInt("best",sc);
			newhighscore =1;
		}
		GameObject.Find("Best_Text").GetComponent<Text>().text = "" + PlayerPrefs.GetInt("best");
		

	}
	
	void showOver(){
		this.gameObject.transform.localScale = new Vector3(1,1,1);
		Destroy(GameObject.Find("UIArchery"));
		// The j flag ensures only one clip plays. The new-high-score clip takes priority over the
		// normal one.
		if(newhighscore==1 && j==0){
			AudioSource.PlayClipAtPoint(au_new, Vector3.zero);
			j=1;
		}
		if(j==0){
			AudioSource.PlayClipAtPoint(au_old, Vector3.zero);
			j=1;
		}
	}
	void show_ads(){
		interstitial.showInterstitial();
	}

	void Update () {
		
		if(ten.hetTen()){
			
			guiscore();
			
			
			//goi quang cao o day
			if(roundsSinceInterstitial >= 1){
				Invoke("show_ads",0.7f);
				roundsSinceInterstitial = 0;
			}
			Invoke("showOver",0.7f);
			
			temp = 1;
			
			Destroy(GameObject.Find("last_arrow"));
			
			
		}
		
		
	}
}

/*
 * Runs the end-of-level panel. Start hides the banner, reads the current level and picks the score
 * goals. Each frame, Update lights medals as the score passes each goal. Once timer.hetGio() or
 * ten.hetTen() is true, or the gold score is reached, it reveals the panel after a delay, plays
 * one result sound, and saves unlocked levels and medals. At that point it also shows the banner
 * and, every second round, an interstitial. Progress is kept in the PlayerPrefs keys "levelnow",
 * "levelfull", "medal<level>" and "sumcoin".
 */
using UnityEngine;
using UnityEngine.UI;

public class control_levelpanel : MonoBehaviour {

	/// <summary>
	/// Kept across scene loads. It starts at 1 and Awake adds 1, so the first finished round
	/// already meets the threshold of 2 and shows an interstitial. The counter then drops to 0 and
	/// the next load brings it to 1, so ads appear every other round.
	/// </summary>
	private static int roundsSinceInterstitial = 1;

	public int score_Goal;
	public int score_Silver;
	public int score_Gold;
	public string thongbao;
	
	public int level_now;
	/// <summary>
	/// Once set to 1 by set_complete, it keeps level_full_tem from being recomputed on the repeated
	/// Invoke calls.
	/// </summary>
	public int tem;
	public int level_full_tem;
	
	/// <summary>
	/// Set to 1 after the first result sound, so only one of the fail, success or complete sounds
	/// plays per scene.
	/// </summary>
	public int temp = 0;
	public int temp2 = 0;
	public AudioClip au_com;
	public AudioClip au_suc;
	public AudioClip au_fail;
	private AudioSource au;

	
	
	void Awake(){
		temp =0;
		roundsSinceInterstitial+=1;
	}
	
	/// <summary>
	/// Called every frame. Once a goal is reached, its "quay" trigger is set again on every later
	/// frame.
	/// </summary>
	void medals_status(){
		if(score.returnscore() >= score_Goal){
			GameObject.Find("bronze_status").GetComponent<Animator>().SetTrigger("quay");
		}
		if(score.returnscore() >= score_Silver){
			GameObject.Find("silver_status").GetComponent<Animator>().SetTrigger("quay");
		}
		if(score.returnscore() >= score_Gold){
			GameObject.Find("gold_status").GetComponent<Animator>().SetTrigger("quay");
		}
	}
	
	/// <summary>
	/// The stored medal for a level only ever goes up: 0→1 bronze, 2 silver, 3 gold. Replaying with
	/// a lower score never downgrades it.
	/// </summary>
	void medals_result(){
		if(score.returnscore() >= score_Goal){
			GameObject.Find("bronze_result").GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
			if(PlayerPrefs.GetInt("medal" + level_now) == 0)
				PlayerPrefs.SetInt("medal" + level_now,1);
		}
		if(score.returnscore() >= score_Silver){
			GameObject.Find("silver_result").GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
			if(PlayerPrefs.GetInt("medal" + level_now) < 2)
				PlayerPrefs.SetInt("medal" + level_now,2);
		}
		if(score.returnscore() >= score_Gold){
			GameObject.Find("gold_result").GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
			if(PlayerPrefs.GetInt("medal" + level_now) < 3)
				PlayerPrefs.SetInt("medal" + level_now,3);
		}
	}
	
	
	AdmobMIRETRA_Interstitial interstitial;
	AdmobMIRETRA banner;
	void Start () {
		
		
		// The banner is hidden while playing and shown again when the round ends.
		banner = (AdmobMIRETRA)GameObject.Find("AdmobMIRETRAObject").GetComponent("AdmobMIRETRA");
		banner.hideBanner();
		
		interstitial = (AdmobMIRETRA_Interstitial)GameObject.Find("AdmobMIRETRAInterstitialObject").GetComponent("AdmobMIRETRA_Interstitial");
		temp = 0;
		temp2 =0;
		
		level_now = PlayerPrefs.GetInt("levelnow");
		
		// This starts out equal to the current level. set_complete or load_next_level raise it to
		// the level that will load next.
		level_full_tem = level_now;
		
		thongbao=string.Empty;
		// The panel starts collapsed to zero scale. set_hien expands it.
		this.gameObject.transform.localScale = new Vector3(0,0,0);
		set_goal();
		au = GetComponent<AudioSource>();
		
	}
	
	/// <summary>
	/// The next level is used only when it is below "levelfull", that is, when it has already been
	/// unlocked. Otherwise the value set by set_complete is kept. Reaching 106 returns to the
	/// level-select scene instead of reloading this one.
	/// </summary>
	public void load_next_level(){
		if(level_full_tem < PlayerPrefs.GetInt("levelfull"))
			level_full_tem	= level_now + 1;
		PlayerPrefs.SetInt("levelnow",level_full_tem);
		if(level_full_tem != 106)
			Application.LoadLevel(Application.loadedLevelName);
		else
			Application.LoadLevel("selectlevel");
	}


	void Update () {
		medals_status();
		// Both end conditions are checked every frame, so the Invoke calls below are scheduled
		// again on each frame while they hold.
		if(timer.hetGio()||ten.hetTen()){
			Invoke("set_hien",0.3f);
			if(GameObject.Find("Bow")) GameObject.Find("Bow").SetActive(false);
			GameObject.Find("ScorePanel").transform.localScale = new Vector3(0,0,0);
			
			

			if(level_now < PlayerPrefs.GetInt("levelfull"))
				GameObject.Find("next_bt").transform.localScale = new Vector3(1,1,1);
			
			if(score.returnscore() < score_Goal){
				GameObject.Find("fail_noti").transform.localScale = new Vector3(1,1,1);
				if(temp==0){
					au.PlayOneShot(au_fail, 1f);
					temp=1;
				}
			}
			
			if(score.returnscore() >= score_Goal){
				if(level_now < PlayerPrefs.GetInt("levelfull"))
					GameObject.Find("next_bt").transform.localScale = new Vector3(1,1,1);
				Invoke("set_complete",0.5f);
				// The success sound is skipped at gold score so that the gold block below can play
				// the complete sound instead. Both share the temp guard.
				if(temp==0 && score.returnscore() < score_Gold){
					au.PlayOneShot(au_suc, 1f);
					temp=1;
				}
			}
			
		}

		// Reaching gold ends the round even if the other end conditions are still false. It also
		// hides "result" and "Bow" when they exist.
		if(score.returnscore() >= score_Gold){
			Invoke("set_hien",0.3f);
			if(GameObject.Find("Bow")) GameObject.Find("Bow").SetActive(false);
			if(GameObject.Find("result")) GameObject.Find("result").SetActive(false);
			
			if(level_now < PlayerPrefs.GetInt("levelfull"))
				GameObject.Find("next_bt").transform.localScale = new Vector3(1,1,1);
			Invoke("set_complete",0.5f);
			if(temp==0){
				au.PlayOneShot(au_com, 1f);
				temp=1;
			}
		}
		// The counter is reset to 0 on the first frame this block runs, so later frames of the
		// same round schedule no further interstitials.
		if(timer.hetGio()||ten.hetTen()||score.returnscore() >= score_Gold){
			banner.showBanner();


			if(roundsSinceInterstitial >= 2){
				Invoke("showInter",0.4f);
				roundsSinceInterstitial = 0;
			}

		}
	}
	
	void showInter(){
		interstitial.showInterstitial();
	}
	
	/// <summary>
	/// Unlocks the level after the current one: for example, finishing level 12 raises "levelfull"
	/// to 13 unless it is already higher.
	/// </summary>
	public void set_complete(){
		GameObject.Find("complete_noti").transform.localScale = new Vector3(1,1,1);
		if(tem==0){
			level_full_tem = level_now;
			level_full_tem+=1;
			tem=1;
		}
		
		
		if(level_full_tem > PlayerPrefs.GetInt("levelfull")){
			PlayerPrefs.SetInt("levelfull",level_full_tem);
		}
		//nếu level thắng cao hới levelfull -> levelfull = level thắng

	}
	
	/// <summary>
	/// Random.Range(3,10) gives 3 to 9 coins. They are added to the saved total, which is then
	/// shown.
	/// </summary>
	public void setthuong(){
		int coins = PlayerPrefs.GetInt("sumcoin");
		int reward = Random.Range(3,10);
		coins= coins + reward;
		PlayerPrefs.SetInt("sumcoin",coins);
		GameObject.Find("thuong_text").GetComponent<Text>().text = "+ " + reward + " coins";
		GameObject.Find("sumtien").GetComponent<Text>().text = "" + PlayerPrefs.GetInt("sumcoin");
		GameObject.Find("coin_ko").transform.localScale = new Vector3(1,1,1);
	}
	
	public void set_hien(){
	//start xuat hien
		this.gameObject.transform.localScale = new Vector3(1,1,1);
		GameObject.Find("Score_Text").GetComponent<Text>().text = "" + score.returnscore();
		medals_result();
	}
	void set_textgoal(){
		GameObject.Find("txt_bronze").GetComponent<Text>().text = "" + score_Goal;
		GameObject.Find("txt_bronze0").GetComponent<Text>().text = "" + score_Goal + " score";
		GameObject.Find("txt_silver").GetComponent<Text>().text = "" + score_Silver;
		GameObject.Find("txt_silver0").GetComponent<Text>().text = "" + score_Silver + " score";
		GameObject.Find("txt_gold").GetComponent<Text>().text = "" + score_Gold;
		GameObject.Find("txt_gold0").GetComponent<Text>().text = "" + score_Gold + " score";
	}
	public void gomenu()
    {
		Application.LoadLevel("selectlevel");
    }
	
		
	public void goreplay()
    {	
		Application.LoadLevel(Application.loadedLevelName);
    }
	/// <summary>
	/// The score bands give bronze, silver and gold goals by level number: up to 14 gives 60/70/80,
	/// 15–39 gives 70/80/90, 40–59 gives 80/86/93, 60–87 gives 85/90/95, and 88 and above gives
	/// 90/94/98. For example, level 40 needs 80 for bronze.
	/// </summary>
	public void set_goal(){
		if(level_now <= 14)
		{
			score_Goal =60;
			score_Silver =70;
			score_Gold =80;
			set_textgoal();
		}
		
		if(level_now > 14 && level_now <= 39)
		{
			score_Goal =70;
			score_Silver =80;
			score_Gold =90;
			set_textgoal();
		}
		if(level_now > 39 && level_now <= 59)
		{
			score_Goal =80;
			score_Silver =86;
			score_Gold =93;
			set_textgoal();
		}
		if(level_now > 59 && level_now <= 87)
		{
			score_Goal =85;
			score_Silver =90;
			score_Gold =95;
			set_textgoal();
		}
	
		if(level_now > 87)
		{
			score_Goal =90;
			score_Silver =94;
			score_Gold =98;
			set_textgoal();
		}

	}
}

/*
 * Runs one scored level that awards bronze, silver or gold medals for reaching three rising score
 * thresholds. Start reads the level from PlayerPrefs, fills the thresholds and their labels
 * through set_goal, and hides the result panel. Each frame Update animates the medal icons already
 * earned. The round ends when hetGio or hetTen reports, or as soon as the gold score is reached;
 * Update then delays set_hien to show the panel and store the best medal, and set_complete to
 * unlock the next level. A static counter that survives scene reloads spaces out interstitial ads.
 */
using UnityEngine;
using UnityEngine.UI;

public class control_levelpanel2 : MonoBehaviour {



	/// <summary>
	/// Bronze threshold; reaching it counts as passing the level. Every entry in set_goal keeps
	/// bronze below silver and silver below gold.
	/// </summary>
	public int score_Goal;
	public int score_Silver;
	public int score_Gold;
	public string thongbao;
	/// <summary>
	/// temp is the one-shot latch for the end sound. temp2, thongbao and tem have roles like those
	/// in the target-score controller, but here tem only guards set_complete's increment.
	/// </summary>
	public int level_now,tem,level_full_tem,temp,temp2;

	public AudioClip au_com,au_suc,au_fail;
	private AudioSource au;

	/// <summary>
	/// Static, so it persists across reloads. The first Awake raises it from 1 to 2, which already
	/// meets the threshold of 2 checked in Update. After a reset to 0, the next two loads make it 1
	/// and then 2, so an interstitial comes every second round.
	/// </summary>
	static int roundsSinceInterstitial = 1;
	
	void Awake()
	{
		temp = 0;
		roundsSinceInterstitial++;
	}

	/// <summary>
	/// Runs each frame. Every threshold reached fires the "quay" trigger on its status animator, so
	/// a gold score fires all three.
	/// </summary>
	void medals_status()
	{
		if(score.returnscore() >= score_Goal)
		{
			GameObject.Find ("bronze_status").GetComponent<Animator>().SetTrigger("quay");
		}
		
		if(score.returnscore() >= score_Silver)
		{
			GameObject.Find ("silver_status").GetComponent<Animator>().SetTrigger("quay");
		}

		if(score.returnscore() >= score_Gold)
		{
			GameObject.Find ("gold_status").GetComponent<Animator>().SetTrigger("quay");
		}
	}

	/// <summary>
	/// Shows each medal earned and saves the best one under "medal2" plus the level number; for
	/// example level 7 uses "medal27". Values 1, 2 and 3 mean bronze, silver and gold. They are
	/// written in ascending order and never lowered, so a fresh gold result ends at 3 and a weaker
	/// replay leaves a stored 3 alone.
	/// </summary>
	void medals_result()
	{
		if(score.returnscore() >= score_Goal)
		{
			GameObject.Find ("bronze_result").GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
			if(PlayerPrefs.GetInt("medal2" + level_now) == 0)
			{
				PlayerPrefs.SetInt("medal2" + level_now , 1);
			}
		}
		
		if(score.returnscore() >= score_Silver)
		{
			GameObject.Find ("silver_result").GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
			if(PlayerPrefs.GetInt("medal2" + level_now) < 2)
			{
				PlayerPrefs.SetInt("medal2" + level_now , 2);
			}
		}
		
		if(score.returnscore() >= score_Gold)
		{
			GameObject.Find ("gold_result").GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
			if(PlayerPrefs.GetInt("medal2" + level_now) < 3)
			{
				PlayerPrefs.SetInt("medal2" + level_now , 3);
			}
		}
	}
	
	
	private AdmobMIRETRA_Interstitial interstitial;
	void Start () 
	{
		
		
		banner = (AdmobMIRETRA)GameObject.Find("AdmobMIRETRAObject").GetComponent("AdmobMIRETRA");
		banner.hideBanner();
		interstitial = (AdmobMIRETRA_Interstitial)GameObject.Find ("AdmobMIRETRAInterstitialObject").GetComponent ("AdmobMIRETRA_Interstitial"); 
		temp = 0;
		temp2 = 0;
		// A missing key yields 0, which set_goal treats like level 1 through its <= 1 test.
		level_now = PlayerPrefs.GetInt("levelnow2");
		
		
		level_full_tem = level_now;
		thongbao = "";
		gameObject.transform.localScale = new Vector3(0f,0f,0f);
		set_goal();
		au = GetComponent<AudioSource>();
		
		
	}
	
	
	private AdmobMIRETRA banner;

	
	
	public void  load_next_level()
	{
		
		if(level_full_tem < PlayerPrefs.GetInt("levelfull2"))
		{
			level_full_tem = level_now + 1;
		}
		
		
		PlayerPrefs.SetInt("levelnow2",level_full_tem);
		
		// Levels stop at 45 in set_goal, so 46 sends the player to level selection.
		if(level_full_tem != 46)
		{
			Application .LoadLevel (Application.loadedLevelName);
		}
		else
		{
			Application .LoadLevel ("selectlevel2");
		}
		
		
		
	}
	
	
	void Update () 
	{
		medals_status();
		// Running out of time or of whatever hetTen counts ends the round. The score then decides
		// between the fail notice and completion.
		if( timer.hetGio () || ten.hetTen() )
		{
			Invoke ("set_hien",0.3f);
			if(GameObject.Find("Bow"))
			{
				GameObject.Find("Bow").SetActive( false );
			}
			GameObject.Find("ScorePanel").transform.localScale = new Vector3(0f,0f,0f);
			if(level_now < PlayerPrefs.GetInt("levelfull2"))
			{
				GameObject.Find ("next_bt").transform.localScale = new Vector3(1f,1f,1f);
			}
			
			if(score.returnscore() < score_Goal)
			{
				GameObject.Find("fail_noti").transform.localScale = new Vector3(1f,1f,1f);
				
				if(temp == 0)
				{
					au.PlayOneShot(au_fail,1f);
					temp = 1;
				}
			}
			
			if(score.returnscore() >= score_Goal)
			{
				
				if(level_now < PlayerPrefs.GetInt("levelfull2"))
				{
					GameObject.Find ("next_bt").transform.localScale = new Vector3(1f,1f,1f);
				}
				Invoke ("set_complete",0.5f);
				
				// The success sound plays only below gold. At gold the block below plays au_com
				// instead, because temp is still 0 here.
				if(temp == 0 && score.returnscore() < score_Gold)
				{
					au.PlayOneShot(au_suc,1f);
					temp = 1;
				}
				
			}
			
			
			
		}

		// Gold ends the round at once, even while time and hetTen remain. On a frame where time
		// also runs out, both blocks run and their delayed calls overlap.
		if(score.returnscore() >= score_Gold)
		{
			Invoke ("set_hien",0.3f);
			if(GameObject.Find("Bow"))
			{
				GameObject.Find("Bow").SetActive( false );
			}
			
			if(GameObject.Find("result"))
			{
				GameObject.Find("result").SetActive( false );
			}
			
			if(level_now < PlayerPrefs.GetInt("levelfull2"))
			{
				GameObject.Find ("next_bt").transform.localScale = new Vector3(1f,1f,1f);
			}
			
			Invoke ("set_complete",0.5f);


			if(temp == 0)
			{
				au.PlayOneShot(au_com,1f);
				temp = 1;
			}
		}
		
		
		if(timer.hetGio () || ten.hetTen() || score.returnscore() >= score_Gold)
		{
			banner.showBanner();
			
			
			
			// The reset to 0 keeps the frames that follow in the same round from scheduling more
			// interstitials.
			if(roundsSinceInterstitial >= 2)
			{
				Invoke ("showInter",0.4f);
				roundsSinceInterstitial = 0;
			}
		}
	}
	
	
	void showInter ()
	{
		interstitial.showInterstitial();
	}
	
	/// <summary>
	/// Reached only when the score is at least bronze. It shows the completion notice and raises
	/// levelfull2 to the next level number once; it never lowers it.
	/// </summary>
	public void set_complete()
	{
		
		
		GameObject.Find ("complete_noti").transform.localScale = new Vector3(1f,1f,1f);
		if(tem == 0)
		{
			level_full_tem = level_now;
			level_full_tem ++;
			tem = 1;
		}
		
		if(level_full_tem > PlayerPrefs.GetInt("levelfull2"))
		{
			PlayerPrefs.SetInt("levelfull2" , level_full_tem);
		}
		
	}
	
	public void setthuong()
	{
		int coins = PlayerPrefs.GetInt("sumcoin");
		// Integer Random.Range excludes 10, so the reward is 3 to 9 coins added to the stored
		// total.
		int reward = Random.Range(3,10);
		coins += reward;
		PlayerPrefs.SetInt("sumcoin",coins);
		
		
		GameObject.Find("thuong_text").GetComponent<Text>().text = "+ " + reward + " coins";
		GameObject.Find("sumtien").GetComponent<Text>().text = ""+PlayerPrefs.GetInt("sumcoin");
		
		GameObject.Find("coin_ko").transform.localScale = new Vector3(1f,1f,1f);
	}
	
	/// <summary>
	/// Runs from Invoke on every frame after the round ends, so the score text and medal display
	/// keep refreshing, while medals_result's checks keep the saved medal from being lowered.
	/// </summary>
	public void set_hien()
	{
		
		gameObject.transform.localScale = new Vector3(1f,1f,1f);


		
		GameObject.Find ("Score_Text" ).GetComponent<Text>().text = "" + score.returnscore();
		

		medals_result();
		
	}
	
	/// <summary>
	/// Fills both label styles for each threshold. It is called only from a matching set_goal
	/// branch, so an unknown level leaves the labels untouched.
	/// </summary>
	private void set_textgoal()
	{
		GameObject.Find ("txt_bronze").GetComponent<Text>().text = "" + score_Goal;
		GameObject.Find ("txt_bronze0").GetComponent<Text>().text = "" + score_Goal +" score";
		
		GameObject.Find ("txt_silver").GetComponent<Text>().text = "" + score_Silver;
		GameObject.Find ("txt_silver0").GetComponent<Text>().text = "" + score_Silver +" score";
		
		GameObject.Find ("txt_gold").GetComponent<Text>().text = "" + score_Gold;
		GameObject.Find ("txt_gold0").GetComponent<Text>().text = "" + score_Gold +" score";
	}
	
	public void gomenu()
	{
		Application.LoadLevel("selectlevel2");
	}
	
	public void goreplay()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}

	/// <summary>
	/// Each branch sets the three thresholds and then refreshes their labels. Levels above 45 match
	/// no branch, so they keep the serialized thresholds and get no label update.
	/// </summary>
	public void set_goal()
	{
		// Uses <= rather than ==, so level 0 from a missing key, or any lower value, gets level
		// 1's thresholds of 4, 5 and 6.
		if(level_now <= 1)
		{
			score_Goal = 4;
			score_Silver = 5;
			score_Gold = 6;
			set_textgoal();
		}
		
		if(level_now == 2)
		{
			score_Goal = 8;
			score_Silver = 10;
			score_Gold = 12;
			set_textgoal();
		}
		
		if(level_now == 3)
		{
			score_Goal = 14;
			score_Silver = 16;
			score_Gold = 18;
			set_textgoal();
		}
		
		if(level_now == 4)
		{
			score_Goal = 20;
			score_Silver = 22;
			score_Gold = 24;
			set_textgoal();
		}
		
		if(level_now == 5)
		{
			score_Goal = 14;
			score_Silver = 16;
			score_Gold = 18;
			set_textgoal();
		}
		
		
		
		if(level_now == 6)
		{
			score_Goal = 20;
			score_Silver = 22;
			score_Gold = 24;
			set_textgoal();
		}
		
		if(level_now == 7)
		{
			score_Goal = 32;
			score_Silver = 34;
			score_Gold = 36;
			set_textgoal();
		}
		
		if(level_now == 8)
		{
			score_Goal = 32;
			score_Silver = 34;
			score_Gold = 36;
			set_textgoal();
		}
		
		if(level_now == 9)
		{
			score_Goal = 20;
			score_Silver = 22;
			score_Gold = 24;
			set_textgoal();
		}
		
		if(level_now == 10)
		{
			score_Goal = 26;
			score_Silver = 28;
			score_Gold = 30;
			set_textgoal();
		}
		
		
		
		if(level_now == 11)
		{
			score_Goal = 42;
			score_Silver = 45;
			score_Gold = 48;
			set_textgoal();
		}
		
		if(level_now == 12)
		{
			score_Goal = 32;
			score_Silver = 34;
			score_Gold = 36;
			set_textgoal();
		}
		
		
		
		if(level_now == 13)
		{
			score_Goal = 39;
			score_Silver = 42;
			score_Gold = 45;
			set_textgoal();
		}
		
		if(level_now == 14)
		{
			score_Goal = 50;
			score_Silver = 55;
			score_Gold = 60;
			set_textgoal();
		}
		
		if(level_now == 15)
		{
			score_Goal = 23;
			score_Silver = 25;
			score_Gold = 27;
			set_textgoal();
		}
		
		
		
		
		if(level_now == 16)
		{
			score_Goal = 3;
			score_Silver = 4;
			score_Gold = 5;
			set_textgoal();
		}
		
		if(level_now == 17)
		{
			score_Goal = 6;
			score_Silver = 7;
			score_Gold = 8;
			set_textgoal();
		}
		
		
		
		if(level_now == 18)
		{
			score_Goal = 10;
			score_Silver = 11;
			score_Gold = 12;
			set_textgoal();
		}
		
		if(level_now == 19)
		{
			score_Goal = 23;
			score_Silver = 24;
			score_Gold = 25;
			set_textgoal();
		}
		
		if(level_now == 20)
		{
			score_Goal = 32;
			score_Silver = 34;
			score_Gold = 36;
			set_textgoal();
		}
		
		
		
		if(level_now == 21)
		{
			score_Goal = 38;
			score_Silver = 40;
			score_Gold = 42;
			set_textgoal();
		}
		
		if(level_now == 22)
		{
			score_Goal = 45;
			score_Silver = 47;
			score_Gold = 49;
			set_textgoal();
		}
		
		
		
		if(level_now == 23)
		{
			score_Goal = 52;
			score_Silver = 54;
			score_Gold = 56;
			set_textgoal();
		}
		
		if(level_now == 24)
		{
			score_Goal = 60;
			score_Silver = 62;
			score_Gold = 64;
			set_textgoal();
		}
		
		if(level_now == 25)
		{
			score_Goal = 14;
			score_Silver = 15;
			score_Gold = 16;
			set_textgoal();
		}
		
		
		
		if(level_now == 26)
		{
			score_Goal = 16;
			score_Silver = 18;
			score_Gold = 20;
			set_textgoal();
		}
		
		if(level_now == 27)
		{
			score_Goal = 10;
			score_Silver = 11;
			score_Gold = 12;
			set_textgoal();
		}
		
		
		
		if(level_now == 28)
		{
			score_Goal = 28;
			score_Silver = 30;
			score_Gold = 32;
			set_textgoal();
		}
		
		if(level_now == 29)
		{
			score_Goal = 38;
			score_Silver = 39;
			score_Gold = 40;
			set_textgoal();
		}
		
		if(level_now == 30)
		{
			score_Goal = 41;
			score_Silver = 43;
			score_Gold = 45;
			set_textgoal();
		}
		
		
		
		if(level_now == 31)
		{
			score_Goal = 4;
			score_Silver = 5;
			score_Gold = 6;
			set_textgoal();
		}
		
		if(level_now == 32)
		{
			score_Goal = 5;
			score_Silver = 6;
			score_Gold = 7;
			set_textgoal();
		}
		
		
		
		if(level_now == 33)
		{
			score_Goal = 6;
			score_Silver = 7;
			score_Gold = 8;
			set_textgoal();
		}
		
		if(level_now == 34)
		{
			score_Goal = 7;
			score_Silver = 8;
			score_Gold = 9;
			set_textgoal();
		}
		
		if(level_now == 35)
		{
			score_Goal = 8;
			score_Silver = 9;
			score_Gold = 10;
			set_textgoal();
		}
		
		
		
		if(level_now == 36)
		{
			score_Goal = 9;
			score_Silver = 10;
			score_Gold = 11;
			set_textgoal();
		}
		
		if(level_now == 37)
		{
			score_Goal = 10;
			score_Silver = 12;
			score_Gold = 14;
			set_textgoal();
		}
		
		if(level_now == 38)
		{
			score_Goal = 4;
			score_Silver = 6;
			score_Gold = 8;
			set_textgoal();
		}
		
		
		
		if(level_now == 39)
		{
			score_Goal = 6;
			score_Silver = 8;
			score_Gold = 10;
			set_textgoal();
		}
		
		if(level_now == 40)
		{
			score_Goal = 8;
			score_Silver = 10;
			score_Gold = 12;
			set_textgoal();
		}
		
		if(level_now == 41)
		{
			score_Goal = 4;
			score_Silver = 6;
			score_Gold = 8;
			set_textgoal();
		}
		
		
		
		if(level_now == 42)
		{
			score_Goal = 6;
			score_Silver = 8;
			score_Gold = 10;
			set_textgoal();
		}
		
		if(level_now == 43)
		{
			score_Goal = 8;
			score_Silver = 10;
			score_Gold = 12;
			set_textgoal();
		}
		
		if(level_now == 44)
		{
			score_Goal = 10;
			score_Silver = 12;
			score_Gold = 14;
			set_textgoal();
		}
		
		if(level_now == 45)
		{
			score_Goal = 12;
			score_Silver = 14;
			score_Gold = 16;
			set_textgoal();
		}
		
	}
}

/*
 * Runs one scored level in which the round is won by reaching an exact target score. Start reads
 * the current level from PlayerPrefs, looks up its target with set_goal, hides this object's
 * result panel by scaling it to zero and hides the banner ad. Each frame Update redraws the score,
 * checks the end conditions reported by the static score, timer, ten and bom_in_level classes, and
 * schedules set_hien to reveal the result panel and, on a win, set_complete to unlock the next
 * level. The flags temp and temp2 make sure that only one end sound plays, and a static counter
 * that survives scene reloads spaces out interstitial ads.
 */
using UnityEngine;
using UnityEngine.UI;


public class control_level_target : MonoBehaviour
{
	/// <summary>
	/// Target that wins the round. The win test in Update compares with ==, so the score has to
	/// equal this value exactly.
	/// </summary>
	public int score_Goal;
	public string thongbao;
	/// <summary>
	/// level_now is the level being played and level_full_tem is the level load_next_level will
	/// store. tem makes set_complete's increment happen only once, temp marks an ended round, and
	/// temp2 latches so only one end sound plays.
	/// </summary>
	public int level_now,tem,level_full_tem,temp,temp2;

	public string dokho = "";
	public AudioClip au_fail,au_com;
	private AudioSource au;
	
	/// <summary>
	/// Static, so it keeps its value across Application.LoadLevel reloads. It starts at 2 and the
	/// first Awake raises it to 3, so the first finished round already qualifies for an
	/// interstitial. After a reset to 0, the next loads make it 1, 2 and then 3, so an interstitial
	/// comes every third round.
	/// </summary>
	static int roundsSinceInterstitial = 2;
	
	void Awake()
	{

		roundsSinceInterstitial++;
	
	}
	private AdmobMIRETRA_Interstitial interstitial;
	void Start () 
	{
		
	
		// GameObject.Find searches by name, so scenes using this script must contain objects with
		// exactly these names; otherwise the cast target is null and the next call throws.
		banner = (AdmobMIRETRA)GameObject.Find("AdmobMIRETRAObject").GetComponent("AdmobMIRETRA");
		banner.hideBanner();
		
		interstitial = (AdmobMIRETRA_Interstitial)GameObject.Find ("AdmobMIRETRAInterstitialObject").GetComponent ("AdmobMIRETRA_Interstitial"); 
		temp = 0;
		temp2 = 0;
		// GetInt returns 0 when the key is missing. No branch in set_goal matches 0, so score_Goal
		// then keeps its serialized value.
		level_now = PlayerPrefs.GetInt("levelnow2");
		level_full_tem = level_now;
		thongbao = "";
		// A zero scale hides the result panel while the level is played; set_hien restores it.
		gameObject.transform.localScale = new Vector3(0f,0f,0f);
		set_goal();
		au = GetComponent<AudioSource>();
		
		
		GameObject.Find("FruitText").GetComponent<Text>().text = "Level " + level_now +
			"\nTarget Score: " + score_Goal ;
	}


	private AdmobMIRETRA banner;
	
	
	/// <summary>
	/// Example: level_now 5 with levelfull2 at 9 sets level_full_tem to 6. If set_complete already
	/// ran, level_full_tem is 6 either way. When level_full_tem is not below the stored maximum, it
	/// stays at its current value, which replays the same level.
	/// </summary>
	public void  load_next_level()
	{
		
		if(level_full_tem < PlayerPrefs.GetInt("levelfull2"))
		{
			level_full_tem = level_now + 1;
		}
		
		
		PlayerPrefs.SetInt("levelnow2",level_full_tem);
		
		// set_goal defines targets only up to level 75, so arriving at 76 returns to the level
		// selection scene instead of reloading this one.
		if(level_full_tem != 76)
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
		
		 GameObject.Find("ScoreGoal").GetComponent<Text>().text = "" + score.returnscore() +
			"/" + score_Goal ;
		
		// The loss branch is tested first, so a frame on which a loss condition holds never
		// reaches the win branch, even if the score equals the target. Running out via hetTen
		// counts as a loss only when the score differs from the target.
		if(bom_in_level.isDead() || timer.hetGio () || (ten.hetTen() && score.returnscore() != score_Goal) )
		{
			temp = 1;
			// Update keeps running after the round ends, so these Invoke calls are scheduled again
			// on each later frame in which the condition still holds.
			Invoke ("set_hien",0.3f);
			if(GameObject.Find("Bow"))
			{
				GameObject.Find("Bow").SetActive( false );
			}
			
			GameObject.Find("FruitText").transform.localScale = new Vector3(0f,0f,0f);
			if(GameObject.Find("result"))
			{
				GameObject.Find("result").SetActive( false );
			}
			
			// The next button appears only when a higher level is already recorded in levelfull2.
			if(level_now < PlayerPrefs.GetInt("levelfull2"))
			{
				GameObject.Find ("next_bt").transform.localScale = new Vector3(1f,1f,1f);
			}
			
		}
		else if(score.returnscore() == score_Goal)
		{

			if(GameObject.Find("pauseButton"))
			{
				Destroy ( GameObject.Find("pauseButton").gameObject );
			}



			// set_hien at 0.3 s reveals the panel before set_complete at 0.5 s plays the
			// completion animation on it.
			Invoke ("set_hien",0.3f);
			if(GameObject.Find("Bow"))
			{
				GameObject.Find("Bow").SetActive( false );
			}
			
			GameObject.Find("FruitText").transform.localScale = new Vector3(0f,0f,0f);
			if(GameObject.Find("result"))
			{
				GameObject.Find("result").SetActive( false );
			}
			
			if(level_now < PlayerPrefs.GetInt("levelfull2"))
			{
				GameObject.Find ("next_bt").transform.localScale = new Vector3(1f,1f,1f);
			}
			
			Invoke ("set_complete",0.5f);
			
			
			
		}


		// temp2 is shared with set_complete, so whichever end sound plays first blocks the other
		// for the rest of the scene.
		if(temp == 1 && temp2 == 0)
		{

			temp2 = 1;
			au.PlayOneShot(au_fail,1f);
		}
		
		// Any end state shows the banner, including running out through hetTen with the exact
		// target reached.
		if(bom_in_level.isDead() || timer.hetGio () || ten.hetTen() || score.returnscore() == score_Goal)
		{
			banner.showBanner();
			
			if(roundsSinceInterstitial >= 3)
			{
				
				Invoke ("showInter",0.5f);
				// The reset to 0 keeps later frames of the same round from scheduling another
				// interstitial.
				roundsSinceInterstitial = 0;
			}
		}


	}


	void showInter ()
	{

		interstitial.showInterstitial();

	}

	public void gohome()
	{
		Application.LoadLevel("home");
	}	

	public void goselec2()
	{
		Application.LoadLevel("selectlevel2");
	}

	public void set_complete()
	{

		// The result is checked again after the delay, so a death or timeout that happened
		// meanwhile skips the completion.
		if(!bom_in_level.isDead() && !timer.hetGio())
		{

			if(GameObject.Find("hetgio_noti"))
			{
				Destroy ( GameObject.Find("hetgio_noti").gameObject );
			}
			
			if(GameObject.Find("hetten_noti"))
			{
				Destroy ( GameObject.Find("hetten_noti").gameObject );
			}
			
			if(GameObject.Find("hetbom_noti"))
			{
				Destroy ( GameObject.Find("hetbom_noti").gameObject );
			}


			GameObject.Find ("complete_noti").GetComponent<Animator>().SetTrigger("on_noti");
			// tem keeps repeated set_complete calls from adding one again. Example: level_now 5
			// gives level_full_tem 6 once, however often this runs.
			if(tem == 0)
			{
				level_full_tem = level_now;
				level_full_tem ++;
				tem = 1;
			}
			
			// levelfull2 only ever rises, so replaying an earlier level never lowers the unlocked
			// maximum.
			if(level_full_tem > PlayerPrefs.GetInt("levelfull2"))
			{
				PlayerPrefs.SetInt("levelfull2" , level_full_tem);
			}

			temp = 1;
			if(temp == 1 && temp2 == 0)
			{
				temp2 = 1;
				au.PlayOneShot(au_com,1f);
			}

			
		}
		
	}
	
	public void setthuong()
	{
		int coins = PlayerPrefs.GetInt("sumcoin");
		// Random.Range with int arguments excludes the upper bound, so the reward is 3 to 9 coins.
		int reward = Random.Range(3,10);
		coins += reward;
		PlayerPrefs.SetInt("sumcoin",coins);
		
		
		GameObject.Find("thuong_text").GetComponent<Text>().text = "+ " + reward + " coins";
		GameObject.Find("sumtien").GetComponent<Text>().text = ""+PlayerPrefs.GetInt("sumcoin");
		
		GameObject.Find("coin_ko").transform.localScale = new Vector3(1f,1f,1f);
	}

	/// <summary>
	/// Reveals the result panel that Start hid, hides the in-play score panel, and fills in the
	/// final target and score.
	/// </summary>
	public void set_hien()
	{
		gameObject.transform.localScale = new Vector3(1f,1f,1f);
		GameObject.Find("ScorePanel").transform.localScale = new Vector3(0f,0f,0f);
		
		GameObject.Find ("txt_target").GetComponent<Text>().text = "" + score_Goal;
		GameObject.Find ("txt_score").GetComponent<Text>().text = "" + score.returnscore();
	
	}
	
	public void replay()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}

	/// <summary>
	/// Each level from 1 to 75 maps to a fixed target and dokho label. The targets do not rise
	/// steadily, and "hard" is used only for levels 23 to 25. Each test is a separate if, so a
	/// level outside 1–75 leaves both fields unchanged.
	/// </summary>
	public void set_goal()
	{
		if(level_now == 1)
		{
			score_Goal = 6; dokho = "easy";
		}
		
		if(level_now == 2)
		{
			score_Goal = 12; dokho = "easy";
		}
		
		if(level_now == 3)
		{
			score_Goal = 18; dokho = "easy";
		}
		
		if(level_now == 4)
		{
			score_Goal = 24; dokho = "easy";
		}
		
		if(level_now == 5)
		{
			score_Goal = 18; dokho = "easy";
		}
		
		if(level_now == 6)
		{
			score_Goal = 5; dokho = "easy";
		}		

		if(level_now == 7)
		{
			score_Goal = 5; dokho = "easy";
		}
		
		if(level_now == 8)
		{
			score_Goal = 8; dokho = "normal";
		}
		
		if(level_now == 9)
		{
			score_Goal = 12; dokho = "easy";
		}

		if(level_now == 10)
		{
			score_Goal = 25; dokho = "easy";
		}
		
		
		if(level_now == 11)
		{
			score_Goal = 6; dokho = "easy";
		}
		
		
		if(level_now == 12)
		{
			score_Goal = 7; dokho = "easy";
		}
		
		if(level_now == 13)
		{
			score_Goal = 8; dokho = "easy";
		}
		
		
		if(level_now == 14)
		{
			score_Goal = 9; dokho = "easy";
		}
		
		if(level_now == 15)
		{
			score_Goal = 10; dokho = "easy";
		}
		
		
		if(level_now == 16)
		{
			score_Goal = 24; dokho = "normal";
		}
		
		if(level_now == 17)
		{
			score_Goal = 36; dokho = "normal";
		}
		
		if(level_now == 18)
		{
			score_Goal = 36; dokho = "normal";
		}
		
		
		
		if(level_now == 19)
		{
			score_Goal = 24; dokho = "normal";
		}
		
		if(level_now == 20)
		{
			score_Goal = 30; dokho = "normal";
		}


		if(level_now == 21)
		{
			score_Goal = 48; dokho = "normal";
		}
		
		if(level_now == 22)
		{
			score_Goal = 36; dokho = "normal";
		}
		
		
		
		if(level_now == 23)
		{
			score_Goal = 45; dokho = "hard";
		}
		
		if(level_now == 24)
		{
			score_Goal = 60; dokho = "hard";
		}
		
		if(level_now == 25)
		{
			score_Goal = 27; dokho = "hard";
		}
		
		
		if(level_now == 26)
		{
			score_Goal = 36; dokho = "normal";
		}
		
		if(level_now == 27)
		{
			score_Goal = 12; dokho = "normal";
		}
		
		
		
		if(level_now == 28)
		{
			score_Goal = 16; dokho = "normal";
		}
		
		if(level_now == 29)
		{
			score_Goal = 25; dokho = "normal";
		}
		
		if(level_now == 30)
		{
			score_Goal = 40; dokho = "normal";
		}
		
		
		if(level_now == 31)
		{
			score_Goal = 36; dokho = "normal";
		}
		
		if(level_now == 32)
		{
			score_Goal = 40; dokho = "normal";
		}
		
		if(level_now == 33)
		{
			score_Goal = 40; dokho = "normal";
		}
		
		
		
		if(level_now == 34)
		{
			score_Goal = 44; dokho = "normal";
		}
		
		if(level_now == 35)
		{
			score_Goal = 32; dokho = "normal";
		}
		
		
		if(level_now == 36)
		{
			score_Goal = 11; dokho = "normal";
		}
		
		if(level_now == 37)
		{
			score_Goal = 12; dokho = "normal";
		}
		
		if(level_now == 38)
		{
			score_Goal = 8; dokho = "normal";
		}
		
		
		
		if(level_now == 39)
		{
			score_Goal = 10; dokho = "normal";
		}
		
		if(level_now == 40)
		{
			score_Goal = 12; dokho = "normal";
		}
		
		
		if(level_now == 41)
		{
			score_Goal = 1; dokho = "normal";
		}
		
		if(level_now == 42)
		{
			score_Goal = 2; dokho = "normal";
		}
		
		if(level_now == 43)
		{
			score_Goal = 2; dokho = "normal";
		}
		
		
		
		if(level_now == 44)
		{
			score_Goal = 6; dokho = "normal";
		}
		
		if(level_now == 45)
		{
			score_Goal = 6; dokho = "normal";
		}
		
		
		if(level_now == 46)
		{
			score_Goal = 9; dokho = "normal";
		}
		
		if(level_now == 47)
		{
			score_Goal = 6; dokho = "normal";
		}
		
		
		
		if(level_now == 48)
		{
			score_Goal = 12; dokho = "normal";
		}
		
		if(level_now == 49)
		{
			score_Goal = 12; dokho = "normal";
		}
		
		if(level_now == 50)
		{
			score_Goal = 18; dokho = "normal";
		}
		

		if(level_now == 51)
		{
			score_Goal = 5; dokho = "normal";
		}
		
		if(level_now == 52)
		{
			score_Goal = 5; dokho = "normal";
		}
		
		
		
		if(level_now == 53)
		{
			score_Goal = 4; dokho = "normal";
		}
		
		if(level_now == 54)
		{
			score_Goal = 6; dokho = "normal";
		}
		
		if(level_now == 55)
		{
			score_Goal = 8; dokho = "normal";
		}
		
		
		if(level_now == 56)
		{
			score_Goal = 9; dokho = "normal";
		}
		
		if(level_now == 57)
		{
			score_Goal = 12; dokho = "normal";
		}
		
		if(level_now == 58)
		{
			score_Goal = 15; dokho = "normal";
		}
		
		
		
		if(level_now == 59)
		{
			score_Goal = 1; dokho = "normal";
		}
		
		if(level_now == 60)
		{
			score_Goal = 2; dokho = "normal";
		}
		
		
		if(level_now == 61)
		{
			score_Goal = 8; dokho = "normal";
		}
		
		if(level_now == 62)
		{
			score_Goal = 10; dokho = "normal";
		}
		
		if(level_now == 63)
		{
			score_Goal = 12; dokho = "normal";
		}
		
		if(level_now == 64)
		{
			score_Goal = 14; dokho = "normal";
		}
		
		if(level_now == 65)
		{
			score_Goal = 15; dokho = "normal";
		}
		

		if(level_now == 66)
		{
			score_Goal = 31; dokho = "normal";
		}
		
		if(level_now == 67)
		{
			score_Goal = 23; dokho = "normal";
		}
		
		if(level_now == 68)
		{
			score_Goal = 38; dokho = "normal";
		}
		
		if(level_now == 69)
		{
			score_Goal = 4; dokho = "normal";
		}
		
		if(level_now == 70)
		{
			score_Goal = 4; dokho = "normal";
		}
		
		
		if(level_now == 71)
		{
			score_Goal = 8; dokho = "normal";
		}
		
		if(level_now == 72)
		{
			score_Goal = 5; dokho = "normal";
		}
		
		if(level_now == 73)
		{
			score_Goal = 44; dokho = "normal";
		}
		
		if(level_now == 74)
		{
			score_Goal = 24; dokho = "normal";
		}
		
		if(level_now == 75)
		{
			score_Goal = 36; dokho = "normal";
		}
	}

}

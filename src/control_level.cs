/*
 * Runs a level-select screen backed by PlayerPrefs. Start reads the last chosen level and the
 * number of unlocked levels, then hides the lock overlays, picks a page, shows it and sets the
 * medal animations. The page is held in dir, a value from 0 to 6. The left and right handlers
 * cycle dir, and Update re-applies it every frame by scaling one of seven "list" objects to full
 * size and the rest to zero. Each loadN method saves N as "levelnow" and opens the "play2" scene.
 * Start's order matters: level_Full must be fixed before setunlock and setmedals read it, and
 * setdirect must set dir before setlist uses it.
 */
using UnityEngine;
using UnityEngine.UI;

public class control_level : MonoBehaviour {


	/// <summary>
	/// Level read from the "levelnow" key. Here it only chooses which page of fifteen levels opens
	/// first.
	/// </summary>
	public int level_Now;
	/// <summary>
	/// Count of unlocked levels, read from "levelfull". Levels 1 through this value get their lock
	/// hidden and may show a medal.
	/// </summary>
	public int level_Full;

	/// <summary>
	/// Index of the visible page, from 0 to 6. setlist shows "list" plus (dir + 1), so dir 2 shows
	/// list3.
	/// </summary>
	public int dir;


	void Start () {
		// timeScale is global and survives scene loads. Resetting it to 1 lets time-scaled work
		// such as Animator playback run normally here, whatever value it held before.
		Time.timeScale=1;
		// The "mode" key is reset to 0 every time this screen starts.
		PlayerPrefs.SetInt("mode",0);
		// GetInt returns 0 for a missing key, so both fields are 0 until those keys have been
		// saved.
		level_Now = PlayerPrefs.GetInt("levelnow");
		level_Full = PlayerPrefs.GetInt("levelfull");
		// On a first launch level_Full reads 0. It is raised to 1 and saved, so level 1 is always
		// unlocked and medal1 and lock1 are handled.
		if(level_Full==0)
		{
			level_Full=1;
			PlayerPrefs.SetInt("levelfull",1);
		}
		// setdirect must run before setlist, or setlist would use the dir left in the serialized
		// field rather than one derived from level_Now.
		setunlock();
		setdirect();
		setlist();
		setmedals();
	}
	/// <summary>
	/// Works in two passes over the medal objects. Medals for locked levels are destroyed, and a
	/// medal animation is chosen for each unlocked level. Example: with level_Full = 3 and "medal2"
	/// stored as 3, medal4 through medal106 are destroyed and medal2 gets the "gold" trigger.
	/// </summary>
	private void setmedals()
	{
		// Covers indices 1 to 106 inclusive and destroys only those above level_Full. Destroy
		// takes effect at the end of the frame, but the second loop never touches those indices.
		for(int i =1;i<=106;i++)
		{
			if(i>level_Full)
			{
				Destroy(GameObject.Find("medal"+i));
			}

		}
		for(int i=1;i<=level_Full;i++)
		{

			// A stored value of 1, 2 or 3 fires "bronze", "silver" or "gold". Any other value,
			// including the 0 returned for an unset key, fires no trigger and leaves the medal in
			// its Animator's default state.
			if( PlayerPrefs.GetInt("medal"+i)==1)
			{
				GameObject.Find("medal"+i).GetComponent<Animator>().SetTrigger("bronze");

			}
			if( PlayerPrefs.GetInt("medal"+i)==2)
			{
				GameObject.Find("medal"+i).GetComponent<Animator>().SetTrigger("silver");
				
			}
			if( PlayerPrefs.GetInt("medal"+i)==3)
			{
				GameObject.Find("medal"+i).GetComponent<Animator>().SetTrigger("gold");
				
			}


		}

	}


	/// <summary>
	/// Hides the lock overlay for every unlocked level by deactivating "lock" plus i. The loop
	/// stops at 105. Example: level_Full = 4 deactivates lock1 to lock4 and leaves lock5 upward
	/// visible.
	/// </summary>
	public void setunlock()
	{
		for(int i=1;i<106;i++)
		{
			if(i<=level_Full)
			{
				GameObject.Find("lock"+i).SetActive(false);

			}


		}

	}

	/// <summary>
	/// Maps level_Now to a page of fifteen levels: 1 to 15 gives 0, 16 to 30 gives 1, and so on up
	/// to 91 to 105, which gives 6. Example: level_Now = 47 matches the 45 &lt; n &lt;= 60 branch,
	/// so dir = 3. Values of 15 or less, including 0 for a never-saved key, give 0. Values above
	/// 105 match no branch and leave dir as it was.
	/// </summary>
	public void setdirect()
	{
		if(level_Now<=15)
		{
			dir=0;
		}
		if(level_Now>15&&level_Now<=30)
		{
			dir=1;
		}
		if(level_Now>30&&level_Now<=45)
		{
			dir=2;
		}
		if(level_Now>45&&level_Now<=60)
		{
			dir=3;
		}
		if(level_Now>60&&level_Now<=75)
		{
			dir=4;
		}
		if(level_Now>75&&level_Now<=90)
		{
			dir=5;
		}
		if(level_Now>90&&level_Now<=105)
		{
			dir=6;
		}
	}
	/// <summary>
	/// Shows exactly one of list1 to list7 by setting its scale to one and the others to zero. If
	/// dir is outside 0 to 6, no branch runs and the scales stay as they were. Using zero scale
	/// instead of SetActive(false) keeps every list object active. GameObject.Find only returns
	/// active objects, so this lets it locate them again on every call.
	/// </summary>
	public void setlist()
	{
		if(dir==0)
		{
			GameObject.Find("list1").transform.localScale = new Vector3(1,1,1);
			GameObject.Find("list2").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list3").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list4").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list5").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list6").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list7").transform.localScale = new Vector3(0,0,0);
		}
		if(dir==1)
		{
			GameObject.Find("list2").transform.localScale = new Vector3(1,1,1);
			GameObject.Find("list1").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list3").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list4").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list5").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list6").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list7").transform.localScale = new Vector3(0,0,0);
		}
		if(dir==2)
		{
			GameObject.Find("list2").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list1").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list3").transform.localScale = new Vector3(1,1,1);
			GameObject.Find("list4").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list5").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list6").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list7").transform.localScale = new Vector3(0,0,0);
		}
		if(dir==3)
		{
			GameObject.Find("list2").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list1").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list3").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list4").transform.localScale = new Vector3(1,1,1);
			GameObject.Find("list5").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list6").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list7").transform.localScale = new Vector3(0,0,0);
		}
		if(dir==4)
		{
			GameObject.Find("list2").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list1").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list3").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list4").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list5").transform.localScale = new Vector3(1,1,1);
			GameObject.Find("list6").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list7").transform.localScale = new Vector3(0,0,0);
		}
		if(dir==5)
		{
			GameObject.Find("list2").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list1").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list3").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list4").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list5").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list6").transform.localScale = new Vector3(1,1,1);
			GameObject.Find("list7").transform.localScale = new Vector3(0,0,0);
		}
		if(dir==6)
		{
			GameObject.Find("list2").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list1").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list3").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list4").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list5").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list6").transform.localScale = new Vector3(0,0,0);
			GameObject.Find("list7").transform.localScale = new Vector3(1,1,1);
		}

	}

	/// <summary>
	/// Loads the scene named "home" by name. That name must match a scene in the build.
	/// </summary>
	public void gohome()
	{
		Application.LoadLevel("home");
		
	}
	/// <summary>
	/// Steps one page back and wraps from the first page to the last. Example: dir 0 becomes -1 and
	/// then 6. The visible page changes on the next Update, when setlist runs.
	/// </summary>
	public void dir_left()
	{
		dir--;
		if(dir<0)
		{
			dir=6;
		}
	}
	/// <summary>
	/// Steps one page forward and wraps from the last page to the first. Example: dir 6 becomes 7
	/// and then 0.
	/// </summary>
	public void dir_right()
	{
		
		dir++;
		if(dir>6)
		{
			dir=0;
		}
	}

	// Update is called once per frame
	void Update () {
	
		// dir_left and dir_right only change dir. Calling setlist every frame is what makes their
		// change appear.
		setlist();
	}
	/// <summary>
	/// Each loadN stores its level number before loading "play2". The store must come first,
	/// because LoadLevel replaces this scene. The next visit to this screen also reads the value
	/// back in Start to open the page that contains it.
	/// </summary>
	public void load1()
	{
		PlayerPrefs.SetInt("levelnow",1);
		Application.LoadLevel("play2"); 
		
	}
	public void load2()
	{
		PlayerPrefs.SetInt("levelnow",2);
		Application.LoadLevel("play2"); 
		
	}
	public void load3()
	{
		PlayerPrefs.SetInt("levelnow",3);
		Application.LoadLevel("play2"); 
		
	}
	public void load4()
	{
		PlayerPrefs.SetInt("levelnow",4);
		Application.LoadLevel("play2"); 
		
	}
	public void load5()
	{
		PlayerPrefs.SetInt("levelnow",5);
		Application.LoadLevel("play2"); 
	}
	public void load6()
	{
		PlayerPrefs.SetInt("levelnow",6);
		Application.LoadLevel("play2"); 
		
	}
	public void load7()
	{
		PlayerPrefs.SetInt("levelnow",7);
		Application.LoadLevel("play2"); 
		
	}
	public void load8()
	{
		PlayerPrefs.SetInt("levelnow",8);
		Application.LoadLevel("play2"); 
		
	}
	public void load9()
	{
		PlayerPrefs.SetInt("levelnow",9);
		Application.LoadLevel("play2"); 
		
	}
	public void load10()
	{
		PlayerPrefs.SetInt("levelnow",10);
		Application.LoadLevel("play2"); 
		
	}
	public void load11()
	{
		PlayerPrefs.SetInt("levelnow",11);
		Application.LoadLevel("play2"); 
		
	}
	public void load12()
	{
		PlayerPrefs.SetInt("levelnow",12);
		Application.LoadLevel("play2"); 
		
	}
	public void load13()
	{
		PlayerPrefs.SetInt("levelnow",13);
		Application.LoadLevel("play2"); 
		
	}
	public void load14()
	{
		PlayerPrefs.SetInt("levelnow",14);
		Application.LoadLevel("play2"); 
		
	}
	/// <summary>
	/// Level 15 is the last level that setdirect places on page 0.
	/// </summary>
	public void load15()
	{
		PlayerPrefs.SetInt("levelnow",15);
		Application.LoadLevel("play2"); 
		
	}
	/// <summary>
	/// Level 16 is the first level on page 1. Returning from it opens list2.
	/// </summary>
	public void load16()
	{
		PlayerPrefs.SetInt("levelnow",16);
		Application.LoadLevel("play2"); 
		
	}
	public void load17()
	{
		PlayerPrefs.SetInt("levelnow",17);
		Application.LoadLevel("play2"); 
		
	}
	public void load18()
	{
		PlayerPrefs.SetInt("levelnow",18);
		Application.LoadLevel("play2"); 
		
	}
	public void load19()
	{
		PlayerPrefs.SetInt("levelnow",19);
		Application.LoadLevel("play2"); 
		
	}
	public void load20()
	{
		PlayerPrefs.SetInt("levelnow",20);
		Application.LoadLevel("play2"); 
		
	}
	public void load21()
	{
		PlayerPrefs.SetInt("levelnow",21);
		Application.LoadLevel("play2"); 
		
	}
	public void load22()
	{
		PlayerPrefs.SetInt("levelnow",22);
		Application.LoadLevel("play2"); 
		
	}
	public void load23()
	{
		PlayerPrefs.SetInt("levelnow",23);
		Application.LoadLevel("play2"); 
		
	}
	public void load24()
	{
		PlayerPrefs.SetInt("levelnow",24);
		Application.LoadLevel("play2"); 
		
	}
	public void load25()
	{
		PlayerPrefs.SetInt("levelnow",25);
		Application.LoadLevel("play2"); 
		
	}
	public void load26()
	{
		PlayerPrefs.SetInt("levelnow",26);
		Application.LoadLevel("play2"); 
		
	}
	public void load27()
	{
		PlayerPrefs.SetInt("levelnow",27);
		Application.LoadLevel("play2"); 
		
	}
	public void load28()
	{
		PlayerPrefs.SetInt("levelnow",28);
		Application.LoadLevel("play2"); 
		
	}
	public void load29()
	{
		PlayerPrefs.SetInt("levelnow",29);
		Application.LoadLevel("play2"); 
		
	}
	public void load30()
	{
		PlayerPrefs.SetInt("levelnow",30);
		Application.LoadLevel("play2"); 
		
	}
	/// <summary>
	/// Levels 31 to 45 make up page 2, which is list3.
	/// </summary>
	public void load31()
	{
		PlayerPrefs.SetInt("levelnow",31);
		Application.LoadLevel("play2"); 
		
	}
	public void load32()
	{
		PlayerPrefs.SetInt("levelnow",32);
		Application.LoadLevel("play2"); 
		
	}
	public void load33()
	{
		PlayerPrefs.SetInt("levelnow",33);
		Application.LoadLevel("play2"); 
		
	
	}
	public void load34()
	{
		PlayerPrefs.SetInt("levelnow",34);
		Application.LoadLevel("play2"); 
		
	}
	public void load35()
	{
		PlayerPrefs.SetInt("levelnow",35);
		Application.LoadLevel("play2"); 
		
	}
	public void load36()
	{
		PlayerPrefs.SetInt("levelnow",36);
		Application.LoadLevel("play2"); 
		
	}
	public void load37()
	{
		PlayerPrefs.SetInt("levelnow",37);
		Application.LoadLevel("play2"); 
		
	}
	public void load38()
	{
		PlayerPrefs.SetInt("levelnow",38);
		Application.LoadLevel("play2"); 
		
	}
	public void load39()
	{
		PlayerPrefs.SetInt("levelnow",39);
		Application.LoadLevel("play2"); 
		
	}
	public void load40()
	{
		PlayerPrefs.SetInt("levelnow",40);
		Application.LoadLevel("play2"); 
		
	}
	public void load41()
	{
		PlayerPrefs.SetInt("levelnow",41);
		Application.LoadLevel("play2"); 
		
	}
	public void load42()
	{
		PlayerPrefs.SetInt("levelnow",42);
		Application.LoadLevel("play2"); 
		
	}
	public void load43()
	{
		PlayerPrefs.SetInt("levelnow",43);
		Application.LoadLevel("play2"); 
		
	}
	public void load44()
	{
		PlayerPrefs.SetInt("levelnow",44);
		Application.LoadLevel("play2"); 
		
	}
	public void load45()
	{
		PlayerPrefs.SetInt("levelnow",45);
		Application.LoadLevel("play2"); 
		
	}
	/// <summary>
	/// Levels 46 to 60 map to dir 3, which is list4.
	/// </summary>
	public void load46()
	{
		PlayerPrefs.SetInt("levelnow",46);
		Application.LoadLevel("play2"); 
		
	}
	public void load47()
	{
		PlayerPrefs.SetInt("levelnow",47);
		Application.LoadLevel("play2"); 
		
	}
	public void load48()
	{
		PlayerPrefs.SetInt("levelnow",48);
		Application.LoadLevel("play2"); 
		
	}
	public void load49()
	{
		PlayerPrefs.SetInt("levelnow",49);
		Application.LoadLevel("play2"); 
		
	}
	public void load50()
	{
		PlayerPrefs.SetInt("levelnow",50);
		Application.LoadLevel("play2"); 
		
	}
	public void load51()
	{
		PlayerPrefs.SetInt("levelnow",51);
		Application.LoadLevel("play2"); 
		
	}
	public void load52()
	{
		PlayerPrefs.SetInt("levelnow",52);
		Application.LoadLevel("play2"); 
		
	}
	public void load53()
	{
		PlayerPrefs.SetInt("levelnow",53);
		Application.LoadLevel("play2"); 
		
	}
	public void load54()
	{
		PlayerPrefs.SetInt("levelnow",54);
		Application.LoadLevel("play2"); 
		
	}
	public void load55()
	{
		PlayerPrefs.SetInt("levelnow",55);
		Application.LoadLevel("play2"); 
		
	}
	public void load56()
	{
		PlayerPrefs.SetInt("levelnow",56);
		Application.LoadLevel("play2"); 
		
	}
	public void load57()
	{
		PlayerPrefs.SetInt("levelnow",57);
		Application.LoadLevel("play2"); 
		
	}
	public void load58()
	{
		PlayerPrefs.SetInt("levelnow",58);
		Application.LoadLevel("play2"); 
		
	}
	public void load59()
	{
		PlayerPrefs.SetInt("levelnow",59);
		Application.LoadLevel("play2"); 
		
	}
	public void load60()
	{
		PlayerPrefs.SetInt("levelnow",60);
		Application.LoadLevel("play2"); 
		
	}
	/// <summary>
	/// Levels 61 to 75 map to dir 4, which is list5.
	/// </summary>
	public void load61()
	{
		PlayerPrefs.SetInt("levelnow",61);
		Application.LoadLevel("play2"); 
		
	}
	public void load62()
	{
		PlayerPrefs.SetInt("levelnow",62);
		Application.LoadLevel("play2"); 
		
	}
	public void load63()
	{
		PlayerPrefs.SetInt("levelnow",63);
		Application.LoadLevel("play2"); 
		
	}
	public void load64()
	{
		PlayerPrefs.SetInt("levelnow",64);
		Application.LoadLevel("play2"); 
		
	}
	public void load65()
	{
		PlayerPrefs.SetInt("levelnow",65);
		Application.LoadLevel("play2"); 
		
	}
	public void load66()
	{
		PlayerPrefs.SetInt("levelnow",66);
		Application.LoadLevel("play2"); 
		
	}
	public void load67()
	{
		PlayerPrefs.SetInt("levelnow",67);
		Application.LoadLevel("play2"); 
		
	}
	public void load68()
	{
		PlayerPrefs.SetInt("levelnow",68);
		Application.LoadLevel("play2"); 
		
	}
	public void load69()
	{
		PlayerPrefs.SetInt("levelnow",69);
		Application.LoadLevel("play2"); 
		
	}
	public void load70()
	{
		PlayerPrefs.SetInt("levelnow",70);
		Application.LoadLevel("play2"); 
		
	}
	public void load71()
	{
		PlayerPrefs.SetInt("levelnow",71);
		Application.LoadLevel("play2"); 
		
	}
	public void load72()
	{
		PlayerPrefs.SetInt("levelnow",72);
		Application.LoadLevel("play2"); 
		
	}
	public void load73()
	{
		PlayerPrefs.SetInt("levelnow",73);
		Application.LoadLevel("play2"); 
		
	}
	public void load74()
	{
		PlayerPrefs.SetInt("levelnow",74);
		Application.LoadLevel("play2"); 
		
	}
	public void load75()
	{
		PlayerPrefs.SetInt("levelnow",75);
		Application.LoadLevel("play2"); 
		
	}
	/// <summary>
	/// Levels 76 to 90 map to dir 5, which is list6.
	/// </summary>
	public void load76()
	{
		PlayerPrefs.SetInt("levelnow",76);
		Application.LoadLevel("play2"); 
		
	}
	public void load77()
	{
		PlayerPrefs.SetInt("levelnow",77);
		Application.LoadLevel("play2"); 
		
	}
	public void load78()
	{
		PlayerPrefs.SetInt("levelnow",78);
		Application.LoadLevel("play2"); 
		
	}
	public void load79()
	{
		PlayerPrefs.SetInt("levelnow",79);
		Application.LoadLevel("play2"); 
		
	}
	public void load80()
	{
		PlayerPrefs.SetInt("levelnow",80);
		Application.LoadLevel("play2"); 
		
	}
	public void load81()
	{
		PlayerPrefs.SetInt("levelnow",81);
		Application.LoadLevel("play2"); 
		
	}
	public void load82()
	{
		PlayerPrefs.SetInt("levelnow",82);
		Application.LoadLevel("play2"); 
		
	}
	public void load83()
	{
		PlayerPrefs.SetInt("levelnow",83);
		Application.LoadLevel("play2"); 
		
	}
	public void load84()
	{
		PlayerPrefs.SetInt("levelnow",84);
		Application.LoadLevel("play2"); 
		
	}
	public void load85()
	{
		PlayerPrefs.SetInt("levelnow",85);
		Application.LoadLevel("play2"); 
		
	}
	public void load86()
	{
		PlayerPrefs.SetInt("levelnow",86);
		Application.LoadLevel("play2"); 
		
	}
	public void load87()
	{
		PlayerPrefs.SetInt("levelnow",87);
		Application.LoadLevel("play2"); 
		
	}
	public void load88()
	{
		PlayerPrefs.SetInt("levelnow",88);
		Application.LoadLevel("play2"); 
		
	}
	public void load89()
	{
		PlayerPrefs.SetInt("levelnow",89);
		Application.LoadLevel("play2"); 
		
	}
	public void load90()
	{
		PlayerPrefs.SetInt("levelnow",90);
		Application.LoadLevel("play2"); 
		
	}
	/// <summary>
	/// Levels 91 to 105 make up the last page, dir 6, which is list7.
	/// </summary>
	public void load91()
	{
		PlayerPrefs.SetInt("levelnow",91);
		Application.LoadLevel("play2"); 
		
	}
	public void load92()
	{
		PlayerPrefs.SetInt("levelnow",92);
		Application.LoadLevel("play2"); 
		
	}
	public void load93()
	{
		PlayerPrefs.SetInt("levelnow",93);
		Application.LoadLevel("play2"); 
		
	}
	public void load94()
	{
		PlayerPrefs.SetInt("levelnow",94);
		Application.LoadLevel("play2"); 
		
	}
	public void load95()
	{
		PlayerPrefs.SetInt("levelnow",95);
		Application.LoadLevel("play2"); 
		
	}
	public void load96()
	{
		PlayerPrefs.SetInt("levelnow",96);
		Application.LoadLevel("play2"); 
		
	}
	public void load97()
	{
		PlayerPrefs.SetInt("levelnow",97);
		Application.LoadLevel("play2"); 
		
	}
	public void load98()
	{
		PlayerPrefs.SetInt("levelnow",98);
		Application.LoadLevel("play2"); 
		
	}
	public void load99()
	{
		PlayerPrefs.SetInt("levelnow",99);
		Application.LoadLevel("play2"); 
		
	}
	public void load100()
	{
		PlayerPrefs.SetInt("levelnow",100);
		Application.LoadLevel("play2"); 
		
	}
	public void load101()
	{
		PlayerPrefs.SetInt("levelnow",101);
		Application.LoadLevel("play2"); 
		
	}
	public void load102()
	{
		PlayerPrefs.SetInt("levelnow",102);
		Application.LoadLevel("play2"); 
		
	}
	public void load103()
	{
		PlayerPrefs.SetInt("levelnow",103);
		Application.LoadLevel("play2"); 
		
	}
	public void load104()
	{
		PlayerPrefs.SetInt("levelnow",104);
		Application.LoadLevel("play2"); 
		
	}
	/// <summary>
	/// 105 is the highest level with a handler. It matches setdirect's top range and the last lock
	/// that setunlock can hide.
	/// </summary>
	public void load105()
	{
		PlayerPrefs.SetInt("levelnow",105);
		Application.LoadLevel("play2"); 
		
	}

}

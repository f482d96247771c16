/*
 * Picks the target shape for the current level. Awake reads the saved level number from
 * PlayerPrefs, and setman then chooses a prefab and a fixed position from that number alone. For
 * most level numbers, setman removes the scene object named "Target" and spawns the chosen prefab
 * with no rotation. Levels 71 to 87, and again 88 to 104, reuse placements from the earlier
 * levels, and some level numbers change nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class control_man : MonoBehaviour {
	/// <summary>
	/// Prefabs assigned in the Inspector. setman spawns one of them for each level that has a
	/// non-empty branch, and several levels can share a prefab.
	/// </summary>
	public GameObject ngang;
	public GameObject doc;
	public GameObject cheo1;
	public GameObject cheo2;
	public GameObject nuavuong1;
	public GameObject nuavuong2;
	public GameObject chuv1;
	public GameObject chuv2;
	public GameObject can1;
	public GameObject can2;
	public GameObject tamgiac;
	public GameObject vuong;
	public GameObject thoi;
	public GameObject zigzag;
	public GameObject zigngang;
	public GameObject chuw;
	public GameObject chuu;
	/// <summary>
	/// Public, so it shows in the Inspector, but Awake overwrites whatever value is set there with
	/// the saved one.
	/// </summary>
	public int levelnow;
	
	/// <summary>
	/// Awake runs before any Start method in the scene, so the target is already replaced when
	/// other scripts start.
	/// </summary>
	void Awake(){
		// GetInt returns 0 when the key has never been saved. No branch in setman tests for 0, so
		// in that case the scene keeps its Target and gets no new shape.
		levelnow = PlayerPrefs.GetInt ("levelnow");
		setman ();
	}

	/// <summary>
	/// The tests are separate ifs rather than else-ifs, but the level values they check never
	/// repeat, so at most one body runs per call. Each non-empty body first destroys the first
	/// object named "Target" that GameObject.Find returns, then spawns the prefab. Destroy takes
	/// effect only at the end of the frame, so the old Target and the new instance coexist until
	/// then.
	/// </summary>
	public void setman(){
		// Levels 1 to 4 use the same prefab and change only the height: y is 2, 1, -1 and 0 in
		// turn.
		if(levelnow==1)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(ngang,new Vector3(0,2,0), Quaternion.identity);
		}
		if(levelnow==2)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(ngang,new Vector3(0,1,0), Quaternion.identity);
		}
		if(levelnow==3)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(ngang,new Vector3(0,-1,0), Quaternion.identity);
		}
		if(levelnow==4)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(ngang,new Vector3(0,0,0), Quaternion.identity);
		}
		// Empty bodies leave the existing Target in place and add nothing. These are levels 5, 12
		// to 14, 20, every fifth level from 25 to 70, and 105.
		if(levelnow==5)
		{
		}
		// Levels 6 to 11 keep y at -1.5 and move x to 1, 3, 5 and 7, then back to 7 and 5.
		if(levelnow==6)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(doc,new Vector3(1,-1.5f,0), Quaternion.identity);		
		}
		if(levelnow==7)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(doc,new Vector3(3,-1.5f,0), Quaternion.identity);		
		}
		if(levelnow==8)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(doc,new Vector3(5,-1.5f,0), Quaternion.identity);		
		}
		if(levelnow==9)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(doc,new Vector3(7,-1.5f,0), Quaternion.identity);		
		}
		if(levelnow==10)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(doc,new Vector3(7,-1.5f,0), Quaternion.identity);		
		}
		if(levelnow==11)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(doc,new Vector3(5,-1.5f,0), Quaternion.identity);		
		}
		if(levelnow==12)
		{
		}
		if(levelnow==13)
		{
		}
		if(levelnow==14)
		{
		}
		// Levels 15 to 19 switch between two prefabs: cheo1 sits at y = -1 and cheo2 at y = 3,
		// with x set to 2 or 4. Level 19 repeats level 15 exactly.
		if(levelnow==15)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(cheo1,new Vector3(2,-1,0), Quaternion.identity);		
		}
		if(levelnow==16)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(cheo1,new Vector3(4,-1,0), Quaternion.identity);		
		}
		if(levelnow==17)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(cheo2,new Vector3(4,3,0), Quaternion.identity);		
		}
		if(levelnow==18)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(cheo2,new Vector3(2,3,0), Quaternion.identity);		
		}
		if(levelnow==19)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(cheo1,new Vector3(2,-1,0), Quaternion.identity);		
		}
		if(levelnow==20)
		{
		}
		// Levels 21 and 22 place nuavuong1 at y = 2 with x at 6, then 8. Levels 23 and 24 place
		// nuavuong2 at y = -1 with x at 3, then 1.
		if(levelnow==21)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(nuavuong1,new Vector3(6,2,0), Quaternion.identity);		
		}
		if(levelnow==22)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(nuavuong1,new Vector3(8,2,0), Quaternion.identity);		
		}
		if(levelnow==23)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(nuavuong2,new Vector3(3,-1,0), Quaternion.identity);		
		}
		if(levelnow==24)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(nuavuong2,new Vector3(1,-1,0), Quaternion.identity);		
		}
		if(levelnow==25)
		{
		}
		if(levelnow==26)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuv1,new Vector3(4,-1,0), Quaternion.identity);		
		}
		if(levelnow==27)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuv1,new Vector3(4,-1,0), Quaternion.identity);		
		}
		if(levelnow==28)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuv2,new Vector3(4,2,0), Quaternion.identity);		
		}
		if(levelnow==29)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuv2,new Vector3(4,2,0), Quaternion.identity);		
		}
		if(levelnow==30)
		{
		}
		// Levels 31 to 34 keep y at 3 and add one to x each level, from 4 to 7. The vuong levels
		// 46 to 49 and the zigzag levels 51 to 54 follow a similar step from x = 5 to 7, repeating
		// 7 on the fourth level.
		if(levelnow==31)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(tamgiac,new Vector3(4,3,0), Quaternion.identity);		
		}
		if(levelnow==32)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(tamgiac,new Vector3(5,3,0), Quaternion.identity);		
		}
		if(levelnow==33)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(tamgiac,new Vector3(6,3,0), Quaternion.identity);		
		}
		if(levelnow==34)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(tamgiac,new Vector3(7,3,0), Quaternion.identity);		
		}
		if(levelnow==35)
		{
		}
		if(levelnow==36)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(can1,new Vector3(4,3,0), Quaternion.identity);		
		}
		if(levelnow==37)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(can1,new Vector3(4,3,0), Quaternion.identity);		
		}
		if(levelnow==38)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(can2,new Vector3(4,-2,0), Quaternion.identity);		
		}
		if(levelnow==39)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(can2,new Vector3(4,-2,0), Quaternion.identity);		
		}
		if(levelnow==40)
		{
		}
		// Levels 41 to 44 hold y at 4 and use x = 5, 5, 4, 4, so each pair of levels places thoi
		// identically.
		if(levelnow==41)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(thoi,new Vector3(5,4,0), Quaternion.identity);		
		}
		if(levelnow==42)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(thoi,new Vector3(5,4,0), Quaternion.identity);		
		}
		if(levelnow==43)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(thoi,new Vector3(4,4,0), Quaternion.identity);		
		}
		if(levelnow==44)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(thoi,new Vector3(4,4,0), Quaternion.identity);		
		}
		if(levelnow==45)
		{
		}
		if(levelnow==46)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(vuong,new Vector3(5,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==47)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(vuong,new Vector3(6,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==48)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(vuong,new Vector3(7,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==49)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(vuong,new Vector3(7,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==50)
		{
		}
		if(levelnow==51)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(zigzag,new Vector3(5,3,0), Quaternion.identity);		
		}
		if(levelnow==52)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(zigzag,new Vector3(6,3,0), Quaternion.identity);		
		}
		if(levelnow==53)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(zigzag,new Vector3(7,3,0), Quaternion.identity);		
		}
		if(levelnow==54)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(zigzag,new Vector3(7,3,0), Quaternion.identity);		
		}
		if(levelnow==55)
		{
		}
		if(levelnow==56)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(zigngang,new Vector3(7,2,0), Quaternion.identity);		
		}
		if(levelnow==57)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(zigngang,new Vector3(7,2,0), Quaternion.identity);		
		}
		if(levelnow==58)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(zigngang,new Vector3(6,2,0), Quaternion.identity);		
		}
		if(levelnow==59)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(zigngang,new Vector3(5,2,0), Quaternion.identity);		
		}
		if(levelnow==60)
		{
		}
		if(levelnow==61)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuw,new Vector3(7,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==62)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuw,new Vector3(7,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==63)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuw,new Vector3(6,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==64)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuw,new Vector3(5,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==65)
		{
		}
		if(levelnow==66)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuu,new Vector3(3,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==67)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuu,new Vector3(3,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==68)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuu,new Vector3(3,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==69)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuu,new Vector3(3,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==70)
		{
		}
		// Each test from here accepts two numbers 17 apart. Levels 71 to 87 and 88 to 104
		// therefore spawn the same list, one placement per earlier group in order. For example, 71
		// and 88 both put ngang at (0, 1, 0), the same as level 2.
		if(levelnow==71||levelnow==88)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(ngang,new Vector3(0,1,0), Quaternion.identity);	
		}
		if(levelnow==72||levelnow==89)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(doc,new Vector3(7,-1.5f,0), Quaternion.identity);		
		}
		if(levelnow==73||levelnow==90)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(cheo1,new Vector3(4,-1,0), Quaternion.identity);	
		}
		if(levelnow==74||levelnow==91)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(cheo2,new Vector3(4,3,0), Quaternion.identity);		
		}
		if(levelnow==75||levelnow==92)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(nuavuong1,new Vector3(8,2,0), Quaternion.identity);		
		}
		if(levelnow==76||levelnow==93)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(nuavuong2,new Vector3(3,-1,0), Quaternion.identity);		
		}
		if(levelnow==77||levelnow==94)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuv1,new Vector3(4,-1,0), Quaternion.identity);		
		}
		if(levelnow==78||levelnow==95)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuv2,new Vector3(4,2,0), Quaternion.identity);		
		}
		if(levelnow==79||levelnow==96)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(tamgiac,new Vector3(7,3,0), Quaternion.identity);		
		}
		if(levelnow==80||levelnow==97)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(can1,new Vector3(4,3,0), Quaternion.identity);		
		}
		if(levelnow==81||levelnow==98)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(can2,new Vector3(4,-2,0), Quaternion.identity);		
		}
		if(levelnow==82||levelnow==99)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(thoi,new Vector3(5,4,0), Quaternion.identity);		
		}
		if(levelnow==83||levelnow==100)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(vuong,new Vector3(7,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==84||levelnow==101)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(zigzag,new Vector3(7,3,0), Quaternion.identity);		
		}
		if(levelnow==85||levelnow==102)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(zigngang,new Vector3(7,2,0), Quaternion.identity);		
		}
		if(levelnow==86||levelnow==103)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuw,new Vector3(7,2.5f,0), Quaternion.identity);		
		}
		if(levelnow==87||levelnow==104)
		{
			Destroy(GameObject.Find("Target"));
			Instantiate(chuu,new Vector3(3,2.5f,0), Quaternion.identity);		
		}
		// Level 105 is empty, and numbers above 105 or below 1 match no test, so none of these
		// spawn anything.
		if(levelnow==105)
		{
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}

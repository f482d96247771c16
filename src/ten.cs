/*
 * Tracks the arrows left in static _ten, setting the starting count per scene and saved level in
 * Awake; other scripts adjust it through the static methods while Update shows and colours it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ten : MonoBehaviour {

	public static Text tenText;
	public static int _ten;
	private int levelnow;
	private int levelnow2;
	// Use this for initialization
	void Awake () 
	{
		
		levelnow = PlayerPrefs.GetInt("levelnow");
		levelnow2 = PlayerPrefs.GetInt("levelnow2");
		_ten=10;
		if(Application.loadedLevelName=="play")_ten=5;
		if(Application.loadedLevelName=="play3")
		{
		_ten=5;
		// Checks run in order and later matches overwrite earlier ones: levelnow2 45 matches only
		// the last line, giving 10; 22 matches none and keeps 5.
		if(levelnow2==16 || levelnow2==21 || levelnow2==23 || levelnow2==26 || levelnow2==29)_ten=6;
		if(levelnow2==17 || levelnow2==20 || levelnow2==24 || levelnow2==27 || levelnow2==31)_ten=7;
		if(levelnow2==28 || levelnow2==32 || levelnow2==33 || levelnow2==34)_ten=8;
		if(levelnow2==30 || levelnow2==35 ||(levelnow2>=41 && levelnow2<=60) ||(levelnow2>=66 && levelnow2<=75))_ten=10;
		}
		
	}

	void Start () 
	{
		   
		
		if (tenText == null) {
			tenText = GameObject.Find("ArrowText").GetComponent<Text>();
		}
        
        
        
	}
	
	// Update is called once per frame
	void Update () {
		
		tenText.text = "" + _ten;
		if(_ten<=3)tenText.color=new Color32(216,81,81,255);
		if(_ten>3)tenText.color=new Color32(255,238,8,255);
		
		// While _ten is 1 outside play2 and play3, the last_shoot trigger is set every frame.
		if(_ten==1 && Application.loadedLevelName!="play2" && Application.loadedLevelName!="play3" )
		{
		GameObject.Find("last_shoot").GetComponent<Animator>().SetTrigger("newupdate");
		}
		
	}

	
	
	public static void addTen1 () {
		_ten ++;
		
	}
	
	public static void addTen2 () {
		_ten =_ten + 2;
		
	}
	
	public static void truTen () {
		_ten --;
		
	}

    public static bool hetTen() {
		return _ten == 0;
	}

	 public static int returnten () {
		return _ten;
		
	}
}

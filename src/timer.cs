/*
 * Level countdown: Start sets endTime from load time plus a saved bonus, Update shows the whole
 * seconds left, and other scripts extend it or poll hetGio.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour
{
    public static Text timeText;
    private static int best;
    public float t;

    public static float endTime;
	public static float timeLeft;
	public int time_add;
    // Use this for initialization
    void Start()
    {
        if (timeText == null)
        {
            timeText = GameObject.Find("TimeText").GetComponent<Text>();
        }
		
		time_add = PlayerPrefs.GetInt ("timeadd");
        // Started right after load with timeadd 5, the timer ends near 66 seconds.
        endTime = Time.timeSinceLevelLoad + 61 + time_add;
		timeText.text = "" + endTime.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        t = Time.timeSinceLevelLoad;

        // After the deadline timeLeft keeps its last value, so the label stops instead of going
        // negative.
        if (endTime > Time.timeSinceLevelLoad)
        {
            timeLeft = endTime - Time.timeSinceLevelLoad;
        }

        int seconds = (int)(timeLeft);
        timeText.text = " " + seconds;
		if(seconds<=5)timeText.color=Color.red;
		if(seconds>5)timeText.color=new Color32(255,238,8,255);
    }
	
	public static void addTime () {
		endTime = endTime+10;
		
	}
	
	
	public static bool hetGio(){
		return endTime <= Time.timeSinceLevelLoad;
		}
}

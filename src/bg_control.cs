/*
 * Picks a background for the scene from the saved "times" setting. set_times turns the setting
 * into an index i. Start then enlarges one of four background objects and recolours every object
 * tagged "thaymau" to match.
 */
using UnityEngine;

public class bg_control : MonoBehaviour {
	
	public int times;
	GameObject bg_blue1, bg_scape1, bg_scape2, bg_night;
	public int i,j;
	GameObject[] thaymaus;

	void Start () {
		times = PlayerPrefs.GetInt("times");
		bg_blue1 = GameObject.Find("bg_blue1");
		bg_scape1 = GameObject.Find("bg_scape1");
		bg_scape2 = GameObject.Find("bg_scape2");
		bg_night = GameObject.Find("bg_night");
		
		set_times();
		
		thaymaus = GameObject.FindGameObjectsWithTag("thaymau");
		// The bands are 1–3, 4–6, 7–9 and above 9. Each one enlarges one background and sets one
		// tint. An i of 0 or below also falls into the first band.
		if(i <= 3){
			bg_blue1.transform.localScale = new Vector3(12,4,1);
			foreach(GameObject thaymau in thaymaus){
				thaymau.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
			}
		}
		if(i > 3 && i <= 6){
			bg_scape1.transform.localScale = new Vector3(12,4,1);
			foreach(GameObject thaymau in thaymaus){
				thaymau.GetComponent<SpriteRenderer>().color = new Color32(214,178,178,255);
			}
		}
		if(i > 6 && i <= 9){
			bg_scape2.transform.localScale = new Vector3(13,6,1);
			foreach(GameObject thaymau in thaymaus){
				thaymau.GetComponent<SpriteRenderer>().color = new Color32(255,227,135,255);
			}
		}
		if(i > 9){
			bg_night.transform.localScale = new Vector3(1.8f,1.6f,1);
			foreach(GameObject thaymau in thaymaus){
				thaymau.GetComponent<SpriteRenderer>().color = new Color32(94,94,94,255);
				
			}
			// The sun is collapsed to zero scale only for the night background, and only if an
			// object named "sun" exists.
			if(GameObject.Find("sun")){
				GameObject.Find("sun").transform.localScale = new Vector3(0,0,0);
			}

		}
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Random.Range(1,12) returns 1 to 11, so times 0 can land in any band. Fixed values pick one
	/// band each: 1→2 (blue), 3→4 (scape1), 2→7 (scape2), 4→10 (night). Any other value leaves i at
	/// its inspector value.
	/// </summary>
	void set_times(){
		if(times == 0)
			i = Random.Range(1,12);
		if(times == 1)
			i = 2;
		if(times == 2)
			i = 7;
		if(times == 3)
			i = 4;
		if(times == 4)
			i = 10;
		
	}
}

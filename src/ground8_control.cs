/*
 * Shows one of two winter ground variants at random. Random.Range(0,5) gives 0–4: 0–2 pick winter2
 * (3 in 5), 3–4 pick winter3.
 */
using UnityEngine;

public class ground8_control : MonoBehaviour {
	void Start () {
		int i = Random.Range(0,5);
		if(i<=2)
			GameObject.Find("winter2").transform.localScale = new Vector3(1,1,1);
		if(i>2)
			GameObject.Find("winter3").transform.localScale = new Vector3(1,1,1);
		
	}

	void Update () {
	
	}
}

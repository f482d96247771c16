/*
 * Keeps the first started GameManager in a static field and can load the Score scene after a
 * delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {
	public static GameManager instance;

	// Use this for initialization
	void Start () {
		if (instance == null)
		{
			instance = this;
		}
	}
	 
	IEnumerator LoadScoreScene() {
	    // Runs only through StartCoroutine and waits two seconds of scaled game time before
	    // loading.
	    yield return new WaitForSeconds(2);
	    Application.LoadLevel("Score");
	}
}

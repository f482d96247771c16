/*
 * Clears the Animator's Show bool on this object, ending its shown state.
 */
using UnityEngine;

public class GameEffect : MonoBehaviour {
	
	public void Hide(){
		GetComponent<Animator>().SetBool("Show", false);
	}
}

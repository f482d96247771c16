/*
 * Pops the balloon when an arrowhead-tagged collider touches it: spawns the blast effect at the
 * arrow's position, adds one point and plays a sound.
 */
using UnityEngine;

public class balloon_in_level : MonoBehaviour {

	public GameObject blast;
	public AudioClip au_no;
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	


	}

	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.gameObject.tag == "arrowhead")
		{
		Destroy (gameObject);
		Instantiate(blast,collider.gameObject.transform.position, collider.gameObject.transform.localRotation);
		score.addScore();	
		AudioSource.PlayClipAtPoint(au_no, Vector3.zero);	
		}
		
		}


        
  
}

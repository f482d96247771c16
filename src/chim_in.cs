/*
 * Bird target: an arrowhead hit adds a point and one to _ten, plays a sound, spawns blood,
 * long_roi pieces and a falling chim_roi, then destroys the bird.
 */
using UnityEngine;

public class chim_in : MonoBehaviour {

	public GameObject blood;
	public GameObject long_roi;
	public GameObject long_roi2;
	public GameObject chim_roi;
	public AudioClip hit;
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.transform.position.y < -10)Destroy(gameObject); //cham bien mat
	}

	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.gameObject.tag == "arrowhead")
		{
		score.addScore();
		ten.addTen1();
		AudioSource.PlayClipAtPoint(hit, Vector3.zero);
		Instantiate(blood,gameObject.transform.position,gameObject.transform.localRotation);
		Instantiate(long_roi,collider.gameObject.transform.position, collider.gameObject.transform.localRotation);
		Instantiate(long_roi2,collider.gameObject.transform.position, collider.gameObject.transform.localRotation);
		GameObject chimroi = Instantiate(chim_roi,gameObject.transform.position,Quaternion.identity) as GameObject;
		// Integer Random.Range excludes the max, so the impulse has x in -2..1 and y in 4..5.
		chimroi.rigidbody2D.AddForce(new Vector2(Random.Range(-2,2), Random.Range(4,6)),ForceMode2D.Impulse);
		Destroy (gameObject);
		}
		
		}
        
  
}

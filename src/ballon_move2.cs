/*
 * Floats a balloon upward, hides it when the timer ends, and respawns a random one below at
 * BGLooper2.
 */
using UnityEngine;




public class ballon_move2 : MonoBehaviour {

	public GameObject[] balloon;
	private float g = -9.8f;
	public float thanhv = 0.3f;
	// Use this for initialization
	void Start () {
		gameObject.SetActive(true);

	}
	
	// Update is called once per frame
	void Update () {
		
		// g is negative, so down times g points up: at thanhv 0.3 the balloon rises 2.94 units per
		// second.
		transform.position += Vector3.down * thanhv * (g * Time.deltaTime);
		
		if(timer.hetGio())
		{
		
		gameObject.SetActive(false); 
		}
	}
    
	void OnTriggerEnter2D(Collider2D collider) {
		if(collider.name == ("BGLooper2"))
	{
		
		Instantiate(balloon[Random.Range (0,balloon.Length)],new Vector3 (Random.Range (1.5f,3.5f),-8,0) , Quaternion.identity);
			
		Destroy (gameObject);
	}


}
  
}

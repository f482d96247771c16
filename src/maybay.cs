using UnityEngine;

/// <summary>
/// Scrolls an object horizontally and wraps it forward when it touches the background looper.
/// </summary>
public class maybay : MonoBehaviour {
	
	float g = -9.8f;
	public float thanhv = 0.3f;
	
	void Start () {
		
	}

	
	void Update () {
		
		// g is negative, so the object moves left: 0.3 × −9.8 ≈ −2.94 units per second.
		transform.position += Vector3.right * thanhv * (g * Time.deltaTime);
	}
	
	void OnTriggerEnter2D(Collider2D collider) {
		
		if(collider.name =="BGLooper"){
			Vector3 v = transform.position;
			// Jumps 15 units to the right so the object reappears ahead and the scroll loops.
			v.x += 15;
			transform.position = v;
			
		}
	}
}

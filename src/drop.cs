/*
 * A falling target that destroys itself below y = -6. When an object tagged "arrowhead" hits it,
 * it plays a sound, spawns an optional blast at the hit point, flings two optional pieces apart,
 * adds score and destroys itself.
 */
using UnityEngine;

public class drop : MonoBehaviour
{

	public GameObject blast;
	public GameObject blast_no;
	public GameObject s1;
	public GameObject s2;
	
	public AudioClip slash;
	
	int mode;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(gameObject.transform.position.y<-6){
			Destroy(gameObject);
		}

	}

	void OnTriggerEnter2D(Collider2D collider){
		if(collider.gameObject.tag=="arrowhead"){
			AudioSource.PlayClipAtPoint(slash,Vector3.zero);

				if(blast){Instantiate(blast,collider.gameObject.transform.position,collider.gameObject.transform.localRotation);}

			if(s1&&s2){
				// Integer Random.Range excludes its max, so s1 gets an x impulse of -3 or -2 and a
				// y of 4 or 5, while s2 gets x 1 or 2, sending the pieces apart.
				GameObject s1_clone=Instantiate(s1,gameObject.transform.position,Quaternion.identity) as GameObject;
				s1_clone.rigidbody2D.AddForce(new Vector2(Random.Range(-3,-1),Random.Range(4,6)),ForceMode2D.Impulse);
				
				GameObject s2_clone=Instantiate(s2,gameObject.transform.position,Quaternion.identity) as GameObject;
				s2_clone.rigidbody2D.AddForce(new Vector2(Random.Range(1,3),Random.Range(4,6)),ForceMode2D.Impulse);
			}
			
			score.addScore();
			Destroy(gameObject);
		}
		
	}
}

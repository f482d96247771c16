/*
 * Bomb hit by an arrowhead: raises the static dead flag, spawns bomroi where it stood, plays a
 * sound and destroys itself.
 */
using UnityEngine;

public class bom_in_level : MonoBehaviour {

	public GameObject bomroi;
	public AudioClip au_bom;
	/// <summary>
	/// Shared by all bombs; any bomb's Awake or Start sets it back to false.
	/// </summary>
	public static bool dead;
	// Use this for initialization
	void Awake () {
		dead=false;
	}
	void Start () {
		dead=false;
	}
	
	// Update is called once per frame
	void Update () {
	


	}

	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.gameObject.tag == "arrowhead")
		{
		dead=true;
		
		Instantiate(bomroi,gameObject.transform.position, gameObject.transform.localRotation);
		AudioSource.PlayClipAtPoint(au_bom, Vector3.zero);
		Destroy (gameObject);
		}
		
		}
	public static bool isDead()
	{
		return dead;
	}
        
  
}

/*
 * When an "arrowhead" object hits it, it spawns the _no prefab at its own position, deactivates
 * its parent along with all of the parent's children, and plays no_sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class no_in_level : MonoBehaviour
{

	public GameObject _no;
	public AudioClip no_sound;

	public static Text on_Text;	

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}

	void OnTriggerEnter2D(Collider2D collider){
		if(collider.gameObject.tag=="arrowhead"){
			Instantiate(_no,gameObject.transform.position,gameObject.transform.localRotation);
			gameObject.transform.parent.gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(no_sound,Vector3.zero);
			
		}
	}
}

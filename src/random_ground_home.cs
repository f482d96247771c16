/*
 * Picks one of the scene's ground variants at random on Start and destroys the others, found by
 * name, so one ground stays; the last case also hides the sun and removes weather objects.
 */
using UnityEngine;

public class random_ground_home : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
		
		// The integer Range excludes 8, so ground is 0 to 7; ground1 gets twice the odds because 0
		// and 1 both fall into the first branch.
		ground = Random.Range(0,8);
		
		ground_control();
		
		
	}
	
	
	// Update is called once per frame
	void Update () {


	}
	
	
	private int ground;
	private void ground_control()
	{
		// Each branch deletes every ground name but its own; no branch names ground7.
		if(ground<=1)
		{
		Destroy (GameObject.Find("ground2"));
		Destroy (GameObject.Find("ground3"));
		Destroy (GameObject.Find("ground4"));
		Destroy (GameObject.Find("ground5"));
		Destroy (GameObject.Find("ground6"));
		Destroy (GameObject.Find("ground8"));
		}
		
		if(ground==2)
		{
		Destroy (GameObject.Find("ground1"));
		Destroy (GameObject.Find("ground3"));
		Destroy (GameObject.Find("ground4"));
		Destroy (GameObject.Find("ground5"));
		Destroy (GameObject.Find("ground6"));
		Destroy (GameObject.Find("ground8"));
		}
		
		if(ground==3)
		{
		Destroy (GameObject.Find("ground2"));
		Destroy (GameObject.Find("ground1"));
		Destroy (GameObject.Find("ground4"));
		Destroy (GameObject.Find("ground5"));
		Destroy (GameObject.Find("ground6"));
		Destroy (GameObject.Find("ground8"));
		}
		
		if(ground==4)
		{
		Destroy (GameObject.Find("ground2"));
		Destroy (GameObject.Find("ground1"));
		Destroy (GameObject.Find("ground3"));
		Destroy (GameObject.Find("ground5"));
		Destroy (GameObject.Find("ground6"));
		Destroy (GameObject.Find("ground8"));
		}
				
		if(ground==5)
		{
		Destroy (GameObject.Find("ground2"));
		Destroy (GameObject.Find("ground1"));
		Destroy (GameObject.Find("ground3"));
		Destroy (GameObject.Find("ground4"));
		Destroy (GameObject.Find("ground6"));
		Destroy (GameObject.Find("ground8"));
		}
		
		if(ground==6)
		{
		Destroy (GameObject.Find("ground2"));
		Destroy (GameObject.Find("ground1"));
		Destroy (GameObject.Find("ground3"));
		Destroy (GameObject.Find("ground5"));
		Destroy (GameObject.Find("ground4"));
		Destroy (GameObject.Find("ground8"));
		}
		
		// This case keeps ground8, which every other branch removes.
		if(ground>=7)
		{
		Destroy (GameObject.Find("ground2"));
		Destroy (GameObject.Find("ground1"));
		Destroy (GameObject.Find("ground3"));
		Destroy (GameObject.Find("ground5"));
		Destroy (GameObject.Find("ground4"));
		Destroy (GameObject.Find("ground6"));
			       		
		// Scaling the sun to zero hides it without destroying it.
		GameObject.Find("sun").transform.localScale=new Vector3(0,0,0);

		Destroy (GameObject.Find("rainmod"));
			
		// Snow is removed only when the saved weather setting equals 1; otherwise snowmod stays.
		if(PlayerPrefs.GetInt("weather")==1)
		{
		Destroy (GameObject.Find("snowmod"));
		}		
	}

}
}

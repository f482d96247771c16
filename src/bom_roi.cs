using UnityEngine;

public class bom_roi : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	

	}

       

}

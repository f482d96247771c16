using UnityEngine;

public class chimdestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.transform.position.y < -10)Destroy(gameObject); //cham bien mat
	}

}

using UnityEngine;

public class end_mat : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.transform.position.y<-6){
			Destroy(gameObject);
		}
	}
}

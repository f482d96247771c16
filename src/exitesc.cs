/*
 * Swaps the exit and menu panels by scale. Escape, polled every frame, or go_exit shows the exit
 * panel and hides the menu, and go_cont reverses it.
 */
using UnityEngine;

public class exitesc : MonoBehaviour
{

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey (KeyCode.Escape)){
			go_exit();
		}
	}
	public void go_exit(){
		GameObject.Find("exit_panel").transform.localScale=new Vector3(1,1,1);
		GameObject.Find("menu_panel").transform.localScale=new Vector3(0,0,0);
	}
	public void go_cont(){
		GameObject.Find("exit_panel").transform.localScale=new Vector3(0,0,0);
		GameObject.Find("menu_panel").transform.localScale=new Vector3(1,1,1);
	}
}

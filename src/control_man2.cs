/*
 * Sets up a level from the saved "levelnow2" value. Most levels spawn a ready-made layout from
 * man. Levels 11 to 15, 36 to 40 and 61 to 65 instead launch birds from positive and negative x on
 * repeating timers, taking prefab indices from the range a to b that setab sets. Every frame,
 * Update shows an end notice when timer, ten or bom_in_level reports true.
 */
using UnityEngine;
using UnityEngine.UI;

public class control_man2 : MonoBehaviour
{
	public GameObject[] man;
	[SerializeField]
	private GameObject[] bird_phai;				
	[SerializeField]
	private GameObject[] bird_trai;				
	private Vector2 throwForce;
	public int levelnow;
	public int a;
	public int b;

	void Awake ()
	{
		// Invoke timers and physics run on scaled time, so a time scale left at 0 would stall the
		// spawning below.
		Time.timeScale = 1;
		levelnow = PlayerPrefs.GetInt ("levelnow2");
		bom_in_level.dead = false;
		setman ();
	}

	public void setman ()
	{
		if (levelnow <= 10 || (levelnow >= 16 && levelnow <= 35) || (levelnow >= 41 && levelnow <= 60) || (levelnow >= 66)) {
			// This loop acts the same as using man[levelnow] directly for levels 1 to 76. Levels
			// outside that range spawn nothing, and index 0 is never used.
			for (int i =1; i<=76; i++) {
				if (i == levelnow) {
					Instantiate (man [i], new Vector3 (0, 0, 0), Quaternion.identity);
				}
			}
		} else {
			setab ();
			// chim_phai starts at 1 s and repeats every 3 s, chim_trai starts at 2 s every 4 s,
			// and a second chim_phai schedule starts at 2.5 s every 5 s.
			InvokeRepeating ("chim_phai", 1, 3);
			InvokeRepeating ("chim_trai", 2, 4);
			InvokeRepeating ("chim_phai", 2.5f, 5);
			
		}

	}
	public void setab(){
		if (levelnow == 11) {
			a = 7;
			b = 7;
		}
		if (levelnow == 12) {
			a = 8;
			b = 8;
		}
		if (levelnow == 13) {
			a = 9;
			b = 9;
		}
		if (levelnow == 14) {
			a = 10;
			b = 10;
		}
		if (levelnow == 15) {
			a = 7;
			b = 9;
		}
		if (levelnow == 36) {
			a = 9;
			b = 11;
		}
		if (levelnow == 37) {
			a = 7;
			b = 11;
		}
		if (levelnow == 38) {
			a = 0;
			b = 0;
		}
		if (levelnow == 39) {
			a = 1;
			b = 1;
		}
		if (levelnow == 40) {
			a = 0;
			b = 2;
		}
		if (levelnow == 61) {
			a = 2;
			b = 4;
		}
		if (levelnow == 62) {
			a = 4;
			b = 7;
		}
		if (levelnow == 63) {
			a = 2;
			b = 7;
		}
		if (levelnow == 64) {
			a = 2;
			b = 7;
		}
		if (levelnow == 65) {
			a = 0;
			b = 7;
		}
		
	}
	void chim_phai ()
	{
		// With int arguments, Random.Range excludes the upper bound, so Random.Range(1, 2) is
		// always 1 and each call spawns one bird. The same rule makes Random.Range(a, b) pick from
		// a to b - 1, or return a when a equals b. For example, level 15 picks index 7 or 8.
		for (byte i=0; i<Random.Range(1,2); i++) {
			throwForce = new Vector2 (Random.Range (-9f, -12f), Random.Range (4, 8));
			GameObject bird = Instantiate (bird_phai [Random.Range (a, b)], new Vector3 (Random.Range (8, 9), Random.Range (-1, 1), 0), Quaternion.identity) as GameObject;
			bird.rigidbody2D.AddForce (throwForce, ForceMode2D.Impulse);
		}		
	}
	
	void chim_trai ()
	{
		for (byte i=0; i<Random.Range(1,2); i++) {
			throwForce = new Vector2 (Random.Range (9f, 12f), Random.Range (4, 8));
			GameObject bird = Instantiate (bird_trai [Random.Range (a, b)], new Vector3 (Random.Range (-8, -9), Random.Range (-1, 1), 0), Quaternion.identity) as GameObject;
			bird.rigidbody2D.AddForce (throwForce, ForceMode2D.Impulse);
		}		
	}
	void Update ()
	{
		if(timer.hetGio()){
			GameObject.Find("hetgio_noti").GetComponent<Animator>().SetTrigger("on_noti");
		}
		if(ten.hetTen()){
			GameObject.Find("hetten_noti").GetComponent<Animator>().SetTrigger("on_noti");
			GameObject.Find("hetgio_noti").transform.position = new Vector3(50000, 50000, 0);
			GameObject.Find("hetbom_noti").transform.position = new Vector3(50000, 50000, 0);
		}
		if(bom_in_level.isDead()){
			GameObject.Find("hetbom_noti").GetComponent<Animator>().SetTrigger("on_noti");
			GameObject.Find("hetgio_noti").transform.position = new Vector3(50000, 50000, 0);
			GameObject.Find("hetten_noti").transform.position = new Vector3(50000, 50000, 0);
		}
	}
}

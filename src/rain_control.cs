/*
 * Sets rain and its sound from the saved "weather" value: 0 random, 1 none, 2 rain, 3 heavy rain
 * at 3000 particles. Update then keeps the sound in step with pause.
 */
using UnityEngine;

public class rain_control : MonoBehaviour {
	public AudioSource rainsound;
	public int weather;
	void Start () {
		weather = PlayerPrefs.GetInt("weather");
		
		if(weather == 0){
			// Random.Range(0,10) gives 0–9, so rain starts when i is 7–9, a 3-in-10 chance. Heavy
			// rain then needs j of 8–9 out of 1–9.
			int i = Random.Range(0,10);
			
				if(i>=7){
					this.gameObject.SetActive(true);
					rainsound.Play();
					int j = Random.Range(1,10);
					if(j>=8){
						GameObject.Find("FX_Rain").particleEmitter.minEmission = 3000;
						GameObject.Find("FX_Rain").particleEmitter.maxEmission = 3000;
						
					
					}
				}else{
					this.gameObject.SetActive(false);
					rainsound.Stop();
				}
		}
		if(weather == 1){
			this.gameObject.SetActive(false);
			rainsound.Stop();
		}
		if(weather == 2){
			this.gameObject.SetActive(true);
			rainsound.Play();
		}
		if(weather == 3){
			this.gameObject.SetActive(true);
			rainsound.Play();
			GameObject.Find("FX_Rain").particleEmitter.minEmission = 3000;
			GameObject.Find("FX_Rain").particleEmitter.maxEmission = 3000;
		}
	}

	void Update () {
		
		// A timeScale of 0 is treated as paused and stops the sound. At 1 the sound restarts if it
		// is not playing.
		if(Time.timeScale==0)
			rainsound.Stop();
		if(Time.timeScale==1 && !rainsound.isPlaying){
			rainsound.Play();
			
		}
	}
}

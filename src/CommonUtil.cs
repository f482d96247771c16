/*
 * Plays an audio clip once at a world position through a temporary object that destroys itself
 * when the clip ends.
 */
using System;
using UnityEngine;

public class CommonUtil
{
	public CommonUtil ()
	{
	}
	
	// 오디오 클립을 임의의 좌표에서 플레이시킴
	public static void PlayOneShotClipAt(AudioClip audioClip, Vector3 position, float volume)
	{
		// A null clip or zero volume returns without creating any object.
		if(audioClip == null || volume == 0){
			return;
		}
        
		GameObject gameObject = new GameObject("one shot audio");
        gameObject.transform.position = position;
        AudioSource source = gameObject.AddComponent<AudioSource>();
		source.clip = audioClip;
		source.volume = volume;
		source.loop = false;
		source.rolloffMode = AudioRolloffMode.Linear;
		source.Play();
		UnityEngine.Object.Destroy(gameObject, audioClip.length);
	}
}

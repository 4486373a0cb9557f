/*
 * Effect component holding an owner and audio clips; Begin picks audioClip at random from clips
 * when it lists more than one.
 */
using UnityEngine;
using System.Collections.Generic;

public class FxShow : MonoBehaviour {
	public GameObject owner = null;
	public AudioClip audioClip;
	public List<AudioClip> clips;
	
	public void Begin(){
		if(clips!=null&&clips.Count>1){
			if(audioClip!=null&&!clips.Contains(audioClip)){
				clips.Add(audioClip);
			}
			// The current audioClip is added first so it stays a candidate; the integer
			// Random.Range excludes Count, so every index is reachable.
			audioClip = clips[Random.Range(0,clips.Count)];
		}
	}
}

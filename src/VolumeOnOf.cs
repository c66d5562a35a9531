/*
 * Mute toggle. Pause flips a flag, and Update applies it to the player's AudioSource every frame
 * and swaps the button sprite to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeOnOf : MonoBehaviour {
	bool muted=false;
	public Sprite pause1,resume11;
	Image image;
	player play;
	// Use this for initialization
	void Start () {
		// Only the player's own AudioSource is muted; other sources, such as the pickup sounds,
		// keep playing.
		play=FindObjectOfType<player>();
		image=GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		if (muted==true){
			play.GetComponent<AudioSource>().mute=true;
			image.sprite=resume11;
		}else if (muted==false){
			play.GetComponent<AudioSource>().mute=false;
			image.sprite=pause1;
		}
		
	}
	public void Pause(){
		muted=!muted;
	}
}

using UnityEngine;
using UnityEngine.UI;

public class VolumeOnOf : MonoBehaviour {
	bool pau=false;
	public Sprite pause1,resume11;
	Image im;
	player play;
	// Use this for initialization
	void Start () {
		play=FindObjectOfType<player>();
		im=GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		if (pau==true){
			// Mutes only the player's AudioSource; pickup sounds in GhiDiem still play.
			play.GetComponent<AudioSource>().mute=true;
			im.sprite=resume11;
		}else if (pau==false){
			play.GetComponent<AudioSource>().mute=false;
			im.sprite=pause1;
		}
		
	}
	public void Pause(){
		pau=!pau;
	}
}

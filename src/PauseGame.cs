using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class PauseGame : MonoBehaviour {
	bool paused=false;
	public Sprite pause1,resume11;
	Image image;
	// Use this for initialization
	void Start () {
		image=GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		if (paused==true){
			// Zero timeScale freezes physics and Time.deltaTime, so the player's fall timer also
			// stops.
			Time.timeScale=0;
			image.sprite=resume11;
		}else if (paused==false){
			Time.timeScale=1;
			image.sprite=pause1;
		}
		
	}
	public void Pause(){
		paused=!paused;
		
	}
}

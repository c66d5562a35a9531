using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class PauseGame : MonoBehaviour {
	bool pau=false;
	public Sprite pause1,resume11;
	Image im;
	// Use this for initialization
	void Start () {
		im=GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		if (pau==true){
			// Zero timeScale freezes physics and Time.deltaTime, so the player's fall timer also
			// stops.
			Time.timeScale=0;
			im.sprite=resume11;
		}else if (pau==false){
			Time.timeScale=1;
			im.sprite=pause1;
		}
		
	}
	public void Pause(){
		pau=!pau;
		
	}
}

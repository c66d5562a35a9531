/*
 * Button handlers that load the main-menu scene or the replay scene named in the Inspector.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GameOver : MonoBehaviour {
	public string RePlay;
	public string MainMenu;
	public void QuitMain(){
		Application.LoadLevel(MainMenu);
	}
	public void RePlaayerr(){
		Application.LoadLevel(RePlay);
	}
}

/*
 * Menu button handlers that load the named game scene or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Loadgame : MonoBehaviour {
	public string Game;
	public void NewGame(){
		SceneManager.LoadScene(Game);
	}
	public void Quit(){
		 Application.Quit();
	}
}

/*
 * Menu controller that saves a starting score of 0 for Score to read, then loads the game scene or
 * quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class StartGame : MonoBehaviour {
	public string NewGame;
	public int score=0;
	// Use this for initialization
	void Start () {
		score=0;
		PlayerPrefs.SetInt("ScoreBegin",score);
	}
	
	public void NewScene(){
		SceneManager.LoadScene(NewGame);
	}
	public void QuitGame(){
		Application.Quit();
	}
}

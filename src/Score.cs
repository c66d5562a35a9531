/*
 * Holds the run's score in a static field that other scripts change. It starts from the saved
 * ScoreBegin value and is drawn into this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class Score : MonoBehaviour {
	public static int score;
	private Text text;
	
	// Use this for initialization
	void Start () {
		score=PlayerPrefs.GetInt("ScoreBegin");
		text=GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// A negative score is clamped to 0 before it is shown.
		if (score<0){
			score=0;
		}
		text.text=""+score;
	}
	public static void AddPoint(int PointAdd){
		score+=PointAdd;
		if (PlayerPrefs.HasKey("High")){
			// Saving on a tie as well as on a gain keeps High in step; with no High key yet, the
			// current score is stored.
			if (PlayerPrefs.GetInt("High")<=score){
				PlayerPrefs.SetInt("High",score);
			}
		}else {
			PlayerPrefs.SetInt("High",score);
		}
	}
	public static void Reset(){
		score=0;
	}
}

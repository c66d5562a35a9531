using UnityEngine;
using UnityEngine.UI;
public class ScoreGain : MonoBehaviour {
	private Text text;
	private int score;
	// Use this for initialization
	void Start () {
		text =GetComponent<Text>();
		// Read once at Start, so the shown score never changes afterwards.
		score=Score.score;
	}
	
	// Update is called once per frame
	void Update () {
		text.text= "" +score;
	}
}

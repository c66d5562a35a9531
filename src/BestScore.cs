using UnityEngine;
using UnityEngine.UI;
public class BestScore : MonoBehaviour {
	private Text text;
	public static int HighScore=0;

	// Use this for initialization
	void Start () {
		text =GetComponent<Text>();
		// Keeps zero when no best score has been saved yet.
		if (PlayerPrefs.HasKey("High")){
			HighScore=PlayerPrefs.GetInt("High");
		}
	}
	
	// Update is called once per frame
	void Update () {
		text.text = "" +HighScore ;
	}
}

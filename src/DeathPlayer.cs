using UnityEngine;

public class DeathPlayer : MonoBehaviour {
	public player Playerr;
	public GameObject GameOverrScreen;
	// Use this for initialization
	void Start () {
		Playerr=FindObjectOfType<player>();

	}
	
	// Update is called once per frame
	void Update () {
	}
void OnTriggerEnter2D(Collider2D other) {
		// Matches by name, so the player object must be named exactly "player".
		if (other.name == "player") {
			Playerr.gameObject.SetActive(false);
			GameOverrScreen.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}

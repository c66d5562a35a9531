using UnityEngine;

public class GhiDiem : MonoBehaviour {
	public int pointAdd;
	private AudioSource audi;
	// Use this for initialization
	void Start () {
		audi= GetComponent<AudioSource>();
	}
	void OnTriggerEnter2D(Collider2D other){ 
		// Only the player scores; each new touch adds pointAdd again.
		if (other.GetComponent<player>() == null) {
            return;
        }
		Score.AddPoint(pointAdd);
		audi.Play();
	}
}

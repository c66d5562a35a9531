/*
 * When a collider with the player component enters the trigger, this object adds pointAdd to the
 * shared score and plays its sound.
 */
using UnityEngine;

public class GhiDiem : MonoBehaviour {
	public int pointAdd;
	private AudioSource sound;
	// Use this for initialization
	void Start () {
		sound= GetComponent<AudioSource>();
	}
	void OnTriggerEnter2D(Collider2D other){ 
		if (other.GetComponent<player>() == null) {
            return;
        }
		Score.AddPoint(pointAdd);
		sound.Play();
	}
}

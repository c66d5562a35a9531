using UnityEngine;

public class infinitBackground : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Offset grows with game time; at speed 0.1, ten seconds scroll one texture width.
		Vector2 offset = new Vector2(Time.time*speed,0);
		GetComponent<Renderer>().material.mainTextureOffset=offset;	
	}
}

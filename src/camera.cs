using UnityEngine;

public class camera : MonoBehaviour {
public player player;
	// Use this for initialization
	void Start () {
		this.player=FindObjectOfType<player>();
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps the player 4.1 units left of and 1 unit below the view centre.
		this.transform.position=new Vector3(player.transform.position.x+4.1f,player.transform.position.y+1f,transform.position.z);
	}
}

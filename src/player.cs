/*
 * Drives the runner. Every frame it forces the horizontal speed, tests for ground with a circle at
 * the tag point, and sets the animator's ground flag. It ends the run after too long in the air.
 */
using UnityEngine;

public class player : MonoBehaviour {
	private Rigidbody2D myBody;
	public float speed;
	public float jump;
	public bool ground;
	public LayerMask whatisground;
	public float GR;
	public Transform tag;
	public GameObject OverScreen;
	public float TimeCount;
	private Animator myanim;
	// Use this for initialization
	void Start () {
		myBody=GetComponent<Rigidbody2D>();
		myanim=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		ground=Physics2D.OverlapCircle(tag.transform.position,GR,whatisground);
		myBody.velocity=new Vector2(speed,myBody.velocity.y);
		if (ground){
			myanim.SetBool("ground",true);
		}
		else {
			myanim.SetBool("ground",false);
		}
		if (!ground){
			// Air time counts down from the 5 seconds set on the ground, so after 5 seconds
			// without touching ground the game-over screen appears.
			TimeCount-=Time.deltaTime;
		}
		else if(ground){
			TimeCount=5;
		}
		if (TimeCount<=0){
			speed=0;
			gameObject.SetActive(false);
			OverScreen.SetActive(true);
		}
	}
	public void Jump(){
		if (ground){
			// A jump only happens when grounded; it keeps the horizontal velocity and replaces the
			// vertical one with jump.
			myBody.velocity=new Vector2(myBody.velocity.x,jump);
		}
	}
}

/*
 * Lays platforms along the track. In each frame where this object is left of platGenerer, it moves
 * right by a random gap between Min and Max and activates a platform from a randomly chosen pool
 * there.
 */
using UnityEngine;

public class GenerPlat : MonoBehaviour {
	public Transform platGenerer;
	public float distanceBetween;
	public float Min;
	public float Max;
	public ObjectPooler[] theobject;
	 private int platSelect;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.x<platGenerer.transform.position.x){
			distanceBetween=Random.Range(Min,Max);
			platSelect=Random.Range(0,theobject.Length);
			// The move comes before the spawn, so x=10 with a gap of 2.5 puts the platform at
			// 12.5.
			transform.position= new Vector3(transform.position.x+distanceBetween,transform.position.y,transform.position.z);
			GameObject newPlat= theobject[platSelect].GetObjectpool();
			newPlat.transform.position=transform.position;
			newPlat.transform.rotation=transform.rotation;
			newPlat.SetActive(true);
		}
	}
}

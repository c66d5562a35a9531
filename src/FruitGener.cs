/*
 * Spawns pooled fruit ahead of the run. Whenever this spawner is left of the FruitGenerer marker,
 * it moves right by a random 2 to 3 units and activates an object from a randomly chosen pool at
 * its new position.
 */
using UnityEngine;

public class FruitGener : MonoBehaviour {
	public Transform FruitGenerer;
	public float distanceBetween;
	private float Min=2f;
	private float Max=3f;
	public ObjectPooler[] theobject;
	private int fruitSelect;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.x<FruitGenerer.transform.position.x){
			 // The integer overload of Random.Range excludes its upper bound, so the index runs
			 // from 0 to Length-1.
			 fruitSelect=Random.Range(0,theobject.Length);
			distanceBetween=Random.Range(Min,Max);
			// There is one step per frame, so a large lag behind the marker is closed over several
			// frames.
			transform.position= new Vector3(transform.position.x+distanceBetween,transform.position.y,transform.position.z);
			GameObject newFruit= theobject[fruitSelect].GetObjectpool();
			newFruit.transform.position=transform.position;
			newFruit.transform.rotation=transform.rotation;
			newFruit.SetActive(true);
			
		}
	}
}

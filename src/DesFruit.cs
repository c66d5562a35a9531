using UnityEngine;

public class DesFruit : MonoBehaviour {
	public GameObject platDest;
	public GameObject Obj;
	// Use this for initialization
	void Start () {
		platDest=GameObject.Find("taggg");	
		Obj=GameObject.Find("tagg");
	}
	
	// Update is called once per frame
	void Update () {
		// Hides the item once it is level with or above "taggg", or level with or below "tagg".
		if (transform.position.y>=platDest.transform.position.y || transform.position.y<=Obj.transform.position.y){
			gameObject.SetActive(false);
		}
	}
}

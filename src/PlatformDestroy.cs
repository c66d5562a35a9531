using UnityEngine;

public class PlatformDestroy : MonoBehaviour {
	public GameObject platDest;
	// Use this for initialization
	void Start () {
		platDest=GameObject.Find("DeletePlat");	
	}
	
	// Update is called once per frame
	void Update () {
		// Deactivating frees it for ObjectPooler reuse once it is behind DeletePlat.
		if (transform.position.x<platDest.transform.position.x){
			gameObject.SetActive(false);
		}
	}
}

/*
 * Keeps reusable copies of one prefab. Start creates PoolAmount inactive instances. GetObjectpool
 * returns the first inactive one, so a copy becomes free again once it is deactivated.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPooler : MonoBehaviour {
	public GameObject objectPooled;
	public int PoolAmount;
	private List<GameObject> pooledObjects ;
	// Use this for initialization
	void Start () {

		pooledObjects = new List<GameObject>();
		for (int i = 0; i <PoolAmount; i++){
			GameObject obj=Instantiate(objectPooled);
			obj.SetActive(false);
			pooledObjects.Add(obj);
		}
	}
	
	public GameObject GetObjectpool(){
		for (int i=0; i< pooledObjects.Count; i++){
			if (!pooledObjects[i].activeInHierarchy){
				return pooledObjects[i];
			}
		}
		// When every copy is active, the pool grows by one; the copy comes back inactive for the
		// caller to place and activate.
		GameObject obj=Instantiate(objectPooled);
			obj.SetActive(false);
			pooledObjects.Add(obj);
		return obj;
	}

}

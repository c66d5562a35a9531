using System.Collections.Generic;
using UnityEngine;

public class ObjectPooler : MonoBehaviour {
	public GameObject objectPooled;
	public int PoolAmount;
	private List<GameObject> objectPooleds ;
	// Use this for initialization
	void Start () {

		objectPooleds = new List<GameObject>();
		for (int i = 0; i <PoolAmount; i++){
			GameObject obj=Instantiate(objectPooled);
			obj.SetActive(false);
			objectPooleds.Add(obj);
		}
	}
	
	/// <summary>
	/// Returns the first inactive object; if every one is active, the pool grows by one.
	/// </summary>
	public GameObject GetObjectpool(){
		for (int i=0; i< objectPooleds.Count; i++){
			if (!objectPooleds[i].activeInHierarchy){
				return objectPooleds[i];
			}
		}
		GameObject obj=Instantiate(objectPooled);
			obj.SetActive(false);
			objectPooleds.Add(obj);
		return obj;
	}

}

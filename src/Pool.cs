using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Object pool for one prefab (tag "POOL"): shots and hit effects. GetObjectPool finds the pool of a
/// prefab or makes one; GetInstance hands out an inactive pooled copy, made active, or a new copy
/// while the pool is below max_num, else null.
/// </summary>
public class Pool : MonoBehaviour {
	public GameObject prefab;
	public int max_num = 300;
	private List<GameObject> pool_list = new List<GameObject>();

	public static Pool GetObjectPool(GameObject obj) {
		return GetObjectPool(obj, FunctionScript.getPool(), "POOL");
	}

	protected static T GetObjectPool<T>(GameObject obj, T[] pools, string tag) where T : Pool {
		foreach (T pool in pools) {
			if (pool != null && pool.prefab == obj) {
				return pool;
			}
		}
		//なければ作る
		GameObject pool_obj = new GameObject(typeof(T).Name + "(" + obj.name + ")");
		pool_obj.tag = tag;
		T new_pool = pool_obj.AddComponent<T>();
		new_pool.prefab = obj;
		return new_pool;
	}

	public GameObject GetInstance() {
		foreach (GameObject obj in pool_list) {
			if (obj != null && !obj.activeSelf) {
				obj.SetActive(true);
				return obj;
			}
		}
		if (pool_list.Count >= max_num) {
			return null;
		}
		GameObject new_obj = Instantiate(prefab);
		new_obj.transform.parent = this.transform;
		pool_list.Add(new_obj);
		new_obj.SetActive(true);
		return new_obj;
	}
}

using UnityEngine;

/// <summary>
/// Object pool for one prefab (tag "POOLE"): explosions. The same as Pool, found through FunctionScript.getPoolE.
/// </summary>
public class PoolE : Pool {
	public static new PoolE GetObjectPool(GameObject obj) {
		return GetObjectPool(obj, FunctionScript.getPoolE(), "POOLE");
	}
}

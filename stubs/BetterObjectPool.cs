// Stand-in for BetterObjectPool, the pool base class IcosphereObjectPool derives from: only the two
// overridable messages it calls.
using UnityEngine;

public abstract class BetterObjectPool : MonoBehaviour
{
	public virtual void Awake() { }
	public virtual void Update() { }
}

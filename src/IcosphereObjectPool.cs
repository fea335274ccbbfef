using UnityEngine;

public class IcosphereObjectPool : BetterObjectPool {
	
	public static IcosphereObjectPool current;


	public override void Awake()
	{
		base.Awake();
		// The last pool to run Awake becomes current; it is null before any Awake.
		current = this;
	}
	// Update is called once per frame
	public override void Update () {
		base.Update();
	}
}

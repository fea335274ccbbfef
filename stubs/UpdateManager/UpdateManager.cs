// Stand-in for the two UpdateManager libraries (GokUtil, ValvizoUtil) and their shared global
// IUpdatable: objects added get UpdateMe() once a frame from the engine stand-in's loop, after the
// scripts' Update; adding or removing during a frame is safe. Both libraries share one list here.
using System.Collections.Generic;
using UnityEngine;

public interface IUpdatable
{
	void UpdateMe();
}

public abstract class UpdatableList
{
	static readonly List<IUpdatable> items = new List<IUpdatable>();
	static UpdatableList() { Engine.AfterUpdate += Tick; }
	public static void AddUpdatable(IUpdatable u) { if (!items.Contains(u)) items.Add(u); }
	public static void RemoveUpdatable(IUpdatable u) => items.Remove(u);
	static void Tick()
	{
		foreach (IUpdatable u in items.ToArray())
		{
			if (!items.Contains(u) || u is Object o && o == null) continue;
			try { u.UpdateMe(); }
			catch (System.Exception ex) { Engine.LogException(ex); }
		}
	}
}

namespace GokUtil.UpdateManager
{
	public sealed class UpdateManager : UpdatableList { }
}

namespace ValvizoUtil.UpdateManager
{
	public sealed class UpdateManager : UpdatableList { }
}

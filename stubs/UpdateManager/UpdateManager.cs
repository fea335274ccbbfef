// Stand-in for the two UpdateManager libraries (GokUtil, ValvizoUtil) and their shared global
// IUpdatable: objects added get UpdateMe() once a frame from the engine stand-in's loop, after the
// scripts' Update; adding or removing during a frame is safe.
using System.Collections.Generic;
using UnityEngine;

public interface IUpdatable
{
	void UpdateMe();
}

internal sealed class Updatables
{
	readonly List<IUpdatable> items = new List<IUpdatable>();
	internal Updatables() { Engine.AfterUpdate += Tick; }
	internal void Add(IUpdatable u) { if (!items.Contains(u)) items.Add(u); }
	internal void Remove(IUpdatable u) => items.Remove(u);
	void Tick()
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
	public static class UpdateManager
	{
		static readonly Updatables all = new Updatables();
		public static void AddUpdatable(IUpdatable u) => all.Add(u);
		public static void RemoveUpdatable(IUpdatable u) => all.Remove(u);
	}
}

namespace ValvizoUtil.UpdateManager
{
	public static class UpdateManager
	{
		static readonly Updatables all = new Updatables();
		public static void AddUpdatable(IUpdatable u) => all.Add(u);
		public static void RemoveUpdatable(IUpdatable u) => all.Remove(u);
	}
}

using UnityEngine;
using System;

/// <summary>
/// Ad stand-in for the rewarded video service: no ad network is called. The video "plays" at
/// once and reports finished.
/// </summary>
public class MovieAdManager : SingletonMonoBehaviour<MovieAdManager> {

	static MovieAdManager keep;

	void Awake () {
		SceneCotrol.keepOne(this, ref keep);
	}

	public bool CanPlay () {
		return true;
	}

	public void Play (Action onFinished, Action onFailed, Action onSkipped) {
		Engine.Report("video ad", "played");
		if (onFinished != null) {
			onFinished();
		}
	}
}

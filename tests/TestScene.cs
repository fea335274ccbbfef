using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Shared by the screen tests: a fresh save folder, the Title scene, then a screen's scene as the host loads
// them; presses and reads by path as the host does.
public static class TestScene
{
	/// <summary>New save folder and engine, Title loaded, setup applied to its DOS, then the scene loaded.</summary>
	public static DataObjectScript Load(string scene, Action<DataObjectScript> setup = null)
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "scene-tests-" + Guid.NewGuid()));
		return Restart(scene, setup);
	}

	/// <summary>A restart of the host on the same save folder: what was saved is read back.</summary>
	public static DataObjectScript Restart(string scene, Action<DataObjectScript> setup = null)
	{
		Engine.Reset();
		PlayerPrefs.Reload();
		SceneManager.LoadScene("Title");
		Engine.Frame();
		DataObjectScript DOS = UnityEngine.Object.FindObjectOfType<DataObjectScript>();
		setup?.Invoke(DOS);
		if (scene != "Title")
		{
			SceneManager.LoadScene(scene);
			Engine.Frames(2);
		}
		Check();
		return DOS;
	}

	public static GameObject Find(string path) => Engine.Find(path) ?? throw new ArgumentException("no object at " + path);
	public static T Get<T>(string path) where T : Component => Find(path).GetComponent<T>();
	public static string Text(string path) => Get<Text>(path).text;
	public static bool Shown(string path) => Find(path).activeInHierarchy;
	public static string RowText(string list, int i, string child) => Find(list).transform.GetChild(i).Find(child).GetComponent<Text>().text;

	public static void Click(string path, int times = 1)
	{
		for (int i = 0; i < times; i++)
		{
			Get<Button>(path).onClick.Invoke();
			Engine.Frame();
			Check();
		}
	}

	public static void Type(string path, string text)
	{
		Get<InputField>(path).text = text;
		Engine.Frame();
	}

	/// <summary>Fails on what the scripts threw during the frames (the engine logs it and goes on).</summary>
	public static void Check()
	{
		if (Engine.Errors.Count > 0) throw new InvalidOperationException(string.Join("\n", Engine.Errors));
	}
}

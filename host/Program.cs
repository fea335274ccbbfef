// The start: plays the engine's part for the game's scripts. Loads the Title scene, then reads the
// player's input as commands, one a line, running a frame after each, and prints what the screen shows.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static int Main(string[] args)
	{
		Run(Console.In, Console.Out);
		return 0;
	}

	/// <summary>Starts afresh with Title, then runs the commands of input until "quit" or its end.</summary>
	public static void Run(TextReader input, TextWriter output)
	{
		Engine.Reset();
		Do("scene Title", output);
		string line;
		while ((line = input.ReadLine()) != null && line.Trim() != "quit")
			if (line.Trim().Length > 0) Do(line.Trim(), output);
	}

	static void Do(string line, TextWriter output)
	{
		string[] words = line.Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		// a path may hold spaces ("Scroll View"): the value follows the longest start of the line that names an object
		int cut = rest.Length;
		while (cut > 0 && Engine.Find(rest.Substring(0, cut)) == null) cut = rest.LastIndexOf(' ', cut - 1);
		if (cut <= 0) cut = rest.IndexOf(' ') < 0 ? rest.Length : rest.IndexOf(' ');
		string path = rest.Substring(0, cut), value = rest.Substring(cut).Trim();
		try
		{
			switch (words[0])
			{
				case "scene": SceneManager.LoadScene(rest); break;
				case "click":
					Button button = Find<Button>(rest);
					if (!button.interactable) throw new ArgumentException("'" + rest + "' is not interactable");
					button.onClick.Invoke();
					break;
				case "type":
					InputField field = Find<InputField>(path);
					field.text = value;
					field.onEndEdit.Invoke(value);
					break;
				case "slide": Find<Slider>(path).value = float.Parse(value, CultureInfo.InvariantCulture); break;
				case "toggle": Toggle toggle = Find<Toggle>(rest); toggle.isOn = !toggle.isOn; break;
				case "touch":
					string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					if (xy.Length == 2) Input.mousePosition = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					Input.SetMouseButton(0, true); Engine.Frame(); Input.SetMouseButton(0, false); return;
				case "frames": Engine.Frames(int.Parse(rest, CultureInfo.InvariantCulture)); return;
				case "show": Show(output); break;
				default: throw new ArgumentException("unknown command '" + words[0] + "'");
			}
			Engine.Frame();
		}
		catch (Exception e)
		{
			output.WriteLine("error: " + e.Message);
		}
	}

	static T Find<T>(string path) where T : Component
	{
		GameObject go = Engine.Find(path) ?? throw new ArgumentException("no object at '" + path + "'");
		if (!go.activeInHierarchy) throw new ArgumentException("'" + path + "' is not active");
		return go.GetComponent<T>() ?? throw new ArgumentException("'" + path + "' has no " + typeof(T).Name);
	}

	// Each active Text as "path: text", then what the stand-ins report as "[what] state".
	static void Show(TextWriter output)
	{
		foreach (GameObject go in Engine.Live())
			if (go.transform.parent == null) ShowTexts(go.transform, output);
		foreach (string report in Engine.Reports)
		{
			int colon = report.IndexOf(": ");
			output.WriteLine("[" + report.Substring(0, colon) + "] " + report.Substring(colon + 2));
		}
	}
	static void ShowTexts(Transform t, TextWriter output)
	{
		if (!t.gameObject.activeInHierarchy) return;
		Text text = t.GetComponent<Text>();
		if (text != null && text.enabled) output.WriteLine(Engine.PathOf(t.gameObject) + ": " + text.text.Replace("\n", "\\n"));
		foreach (Transform child in t) ShowTexts(child, output);
	}
}

// Stand-in for UnityEngine.PlayerPrefs (a key/value file, prefs.json under Application.persistentDataPath,
// that survives a restart), JsonUtility (System.Text.Json over public fields) and WWW/WWWForm (HttpClient,
// form-urlencoded POST).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static bool dirty;
		static string file => Path.Combine(Application.persistentDataPath, "prefs.json");
		static Dictionary<string, string> All => values ??= File.Exists(file)
			? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)).ToDictionary(p => p.Key, p => p.Value.ToString())
			: new Dictionary<string, string>();

		public static void SetString(string key, string value) { All[key] = value; dirty = true; }
		public static string GetString(string key, string defaultValue = "") => All.TryGetValue(key, out string v) ? v : defaultValue;
		public static bool HasKey(string key) => All.ContainsKey(key);
		public static void DeleteAll() { All.Clear(); dirty = true; }
		public static void Save()
		{
			if (!dirty) return;
			File.WriteAllText(file, JsonSerializer.Serialize(All));
			dirty = false;
		}
		/// <summary>Forgets what was read, so the next access reads the file again (a restart, for tests).</summary>
		public static void Reload() { values = null; dirty = false; }
	}

	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
		public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
		/// <summary>An empty text gives null, as in the engine.</summary>
		public static T FromJson<T>(string json) => string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<T>(json, options);
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
	}

	/// <summary>A form-urlencoded POST. The answer is waited for when first asked about (isDone, text), so a
	/// frame that polls it sees it done; a refused connection or an error status gives an empty text.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> request;
		string body;

		public WWW(string url, WWWForm form) { request = Post(url, form); }
		static async Task<string> Post(string url, WWWForm form)
		{
			using HttpResponseMessage r = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
			return r.IsSuccessStatusCode ? await r.Content.ReadAsStringAsync() : "";
		}
		public bool isDone => text != null;
		public string text
		{
			get
			{
				try { return body ??= request.GetAwaiter().GetResult(); }
				catch (Exception) { return body = ""; }
			}
		}
	}
}

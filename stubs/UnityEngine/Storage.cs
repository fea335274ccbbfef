// Stand-in for UnityEngine.PlayerPrefs (a key/value file, prefs.json under Application.persistentDataPath,
// that survives a restart), JsonUtility (System.Text.Json over public fields) and WWW/WWWForm (HttpClient,
// form-urlencoded POST).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;
		static bool dirty;
		static string file => Path.Combine(Application.persistentDataPath, "prefs.json");
		static Dictionary<string, JsonElement> All => values ??= File.Exists(file)
			? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file))
			: new Dictionary<string, JsonElement>();
		static void Set(string key, object value) { All[key] = JsonSerializer.SerializeToElement(value); dirty = true; }

		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		public static int GetInt(string key, int defaultValue = 0) => All.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int i) ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => All.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;
		public static string GetString(string key, string defaultValue = "") => All.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
		public static bool HasKey(string key) => All.ContainsKey(key);
		public static void DeleteKey(string key) { dirty |= All.Remove(key); }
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
		public static string ToJson(object obj, bool prettyPrint) => JsonSerializer.Serialize(obj, obj.GetType(), new JsonSerializerOptions(options) { WriteIndented = prettyPrint });
		/// <summary>An empty text gives null, as in the engine.</summary>
		public static T FromJson<T>(string json) => string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<T>(json, options);
		public static object FromJson(string json, Type type) => string.IsNullOrEmpty(json) ? null : JsonSerializer.Deserialize(json, type, options);
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
	}

	/// <summary>An HTTP request. The answer is waited for when first asked about (isDone, text, error), so a
	/// frame that polls it sees it done; a refused connection gives an empty text and an error.</summary>
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<string> request;
		string body, problem;
		public string url { get; }

		public WWW(string url) : this(url, (WWWForm)null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			request = form == null ? client.GetStringAsync(url) : Post(url, form);
		}
		static async Task<string> Post(string url, WWWForm form)
		{
			using HttpResponseMessage r = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
			string text = await r.Content.ReadAsStringAsync();
			if (!r.IsSuccessStatusCode) throw new HttpRequestException(((int)r.StatusCode) + " " + r.ReasonPhrase);
			return text;
		}
		void Wait()
		{
			if (body != null || problem != null) return;
			try { body = request.GetAwaiter().GetResult(); }
			catch (Exception ex) { body = ""; problem = ex.Message; }
		}
		public bool isDone { get { Wait(); return true; } }
		public string text { get { Wait(); return body; } }
		public string error { get { Wait(); return problem; } }
		public override bool keepWaiting => !isDone;
		public void Dispose() { }
	}
}

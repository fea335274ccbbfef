// Stand-in for the game's ranking and cloud-save server, which is not part of this project and is not
// rebuilt: a small HTTP server on 127.0.0.1 that answers the endpoints of CommonData in the formats
// EarthCloudScript and ScrollControllerCloud parse. Users live in memory only.
//   dotnet run --project stubs/CloudServer [port]      (default port 8080)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public class CloudServer : IDisposable
{
	class User
	{
		public int id;
		public string name, password, data;
		public int[] points = new int[5];  // point (arena rank), point1 (solo), point2 (dummy), point3 (power), point4 (areas)
		public bool ranked, consumed;
	}

	readonly HttpListener listener = new HttpListener();
	readonly List<User> users = new List<User>();
	int nextId = 1;
	public int Port { get; }

	public CloudServer(int port)
	{
		Port = port;
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public static int Main(string[] args)
	{
		using var server = new CloudServer(args.Length > 0 ? int.Parse(args[0]) : 8080);
		Console.WriteLine("cloud server stand-in on http://127.0.0.1:" + server.Port + "/");
		Thread.Sleep(Timeout.Infinite);
		return 0;
	}

	public void Dispose() { listener.Close(); }

	void Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext ctx;
			try { ctx = listener.GetContext(); } catch { return; }
			string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
			var form = body.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
				.ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
			string endpoint = Path.GetFileNameWithoutExtension(ctx.Request.Url.AbsolutePath.TrimEnd('/'));
			string reply;
			lock (users) reply = Answer(endpoint, form);
			byte[] bytes = Encoding.UTF8.GetBytes(reply);
			ctx.Response.ContentType = "text/plain; charset=utf-8";
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}
	}

	static string Get(Dictionary<string, string> f, string key) => f.TryGetValue(key, out var v) ? v : "";
	static int GetInt(Dictionary<string, string> f, string key) => int.TryParse(Get(f, key), out int v) ? v : 0;
	User ById(Dictionary<string, string> f, string key) => users.FirstOrDefault(u => u.id.ToString() == Get(f, key));

	string Answer(string endpoint, Dictionary<string, string> f)
	{
		string name = Get(f, "user_name");
		User user;
		switch (endpoint)
		{
		case "user_create":
			if (name.Length == 0 || users.Any(u => u.name == name)) return "ERROR";
			user = new User { id = nextId++, name = name };
			users.Add(user);
			Store(user, f);
			return user.id.ToString();
		case "user_update":
		case "data_set":
			user = ById(f, "user_id");
			if (user == null || users.Any(u => u.name == name && u != user)) return "ERROR";
			user.name = name;
			Store(user, f);
			user.ranked |= endpoint == "data_set";
			return "OK";
		case "user_delete":
			user = ById(f, "user_id");
			if (user == null) return "ERROR";
			users.Remove(user);
			return "OK";
		case "user_load_update":
			user = ById(f, "user_id");
			if (user == null || user.name != name) return "ERROR";
			user.consumed = true;
			return "OK";
		case "user_data_get":
			user = ById(f, "send_id");
			if (user == null || user.consumed || user.name != Get(f, "send_name") || user.password != Get(f, "send_password")) return "EOF";
			return user.data + "EOF";
		case "data_get":
			return Ranking(GetInt(f, "mode"), Get(f, "user_id"));
		}
		return "ERROR";
	}

	void Store(User user, Dictionary<string, string> f)
	{
		if (Get(f, "user_password").Length > 0) user.password = Get(f, "user_password");
		for (int i = 0; i < 5; i++) user.points[i] = GetInt(f, i == 0 ? "point" : "point" + i);
		user.data = Get(f, "data");
		user.consumed = false;
	}

	// mode 0: cleared areas (point4), 1: solo clears (point1), 2: dummy-flagship clears (point2)
	string Ranking(int mode, string myId)
	{
		int Score(User u) => u.points[mode == 1 ? 1 : mode == 2 ? 2 : 4];
		var ranked = users.Where(u => u.ranked).OrderByDescending(Score).ToList();
		var sb = new StringBuilder();
		for (int i = 0; i < ranked.Count; i++)
		{
			User u = ranked[i];
			var d = Fields(u.data);
			string[] rec = new string[20];
			for (int k = 0; k < 20; k++) rec[k] = "0";
			rec[0] = (i + 1).ToString();
			rec[1] = u.points[4].ToString();
			rec[3] = u.points[2].ToString();
			rec[4] = u.points[1].ToString();
			rec[5] = u.points[0].ToString();
			rec[6] = u.name;
			rec[7] = d("status_level");
			rec[9] = d("ship_no");
			rec[14] = d("main_weapon_no");
			rec[15] = d("sub_weapon_no");
			rec[16] = d("barrage_weapon_no");
			rec[19] = d("job_id");
			sb.Append(string.Join(",", rec)).Append("<BR>");
		}
		int mine = ranked.FindIndex(u => u.id.ToString() == myId);
		sb.Append("EOF,").Append(mine < 0 ? 0 : mine + 1).Append('/').Append(ranked.Count);
		return sb.ToString();
	}

	// Reads a number from the stored save (CloudDataScript JSON); "0" where it has none.
	static Func<string, string> Fields(string json)
	{
		JsonElement root = default;
		try { root = JsonDocument.Parse(json).RootElement; } catch (Exception) { }
		return key => root.ValueKind == JsonValueKind.Object && root.TryGetProperty(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetRawText() : "0";
	}
}

using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The cloud world (EarthCloudScript, ScrollControllerCloud/2) as the host loads it, against the cloud
// server stand-in started here on a free port for the whole run (CLOUD_SERVER_URL is set before
// CommonData is first read).
public class CloudTests
{
	const string P = "Canvas/EarthCloud/";
	/// <summary>
	/// Static field initializers run before the static constructor, so port and server exist first;
	/// the constructor then points CLOUD_SERVER_URL at that same port.
	/// </summary>
	static readonly int port = FreePort();
	static CloudServer server = new CloudServer(port);

	static CloudTests() { System.Environment.SetEnvironmentVariable("CLOUD_SERVER_URL", "http://127.0.0.1:" + port + "/"); }

	static int FreePort()
	{
		// Port 0 lets the system pick a free loopback port, and the listener is stopped at once so
		// the server can bind it.
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int p = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return p;
	}

	static string Comment(string name = "Comment") => TestScene.Text(P + "CommentLine/" + name);
	static string Cloud(int group, int line) => NameData.CLOUD_COMMENT[group][line];

	// A press that talks to the server: the reply is read over the next frames.
	static void Send(string button)
	{
		TestScene.Click(P + button);
		Engine.Frames(12);
		TestScene.Check();
	}

	/// <summary>
	/// The Cloud scene sends with SendDataButton and any other scene with SendSaveDataButton. A
	/// null pass types no password.
	/// </summary>
	static DataObjectScript Saved(string scene, string name, string pass, System.Action<DataObjectScript> setup = null)
	{
		DataObjectScript DOS = TestScene.Load(scene, d => { d.user_name = name; setup?.Invoke(d); });
		if (pass != null) TestScene.Type(P + "InputPass", pass);
		Send(scene == "Cloud" ? "SendDataButton" : "SendSaveDataButton");
		return DOS;
	}

	[Fact]
	public void RegisterCreatesThenUpdatesMyEntryAndDeleteRemovesIt()
	{
		// A first send with no id registers a new entry and reports the banner; the ID label then
		// reads CLOUD_ID followed by the new id.
		DataObjectScript DOS = Saved("Cloud", "Ace", null);
		Assert.Contains("banner: shown", Engine.Reports);
		Assert.True(DOS.user_id >= 0);
		Assert.Equal(NameData.CLOUD_ID + DOS.user_id, TestScene.Text(P + "EarthCloudID"));
		Assert.Equal(Cloud(1, 3), Comment());
		int id = DOS.user_id;
		// Restart reloads the saved game, which proves the id was stored.
		DOS = TestScene.Restart("Cloud");
		Assert.Equal(id, (int)DOS.user_id);
		Send("SendDataButton");                               // now the update path: same id
		Assert.Equal(Cloud(1, 3), Comment());
		Assert.Equal(id, (int)DOS.user_id);

		// Deleting resets user_id to -1 and leaves the ID label bare; the Title restart shows the
		// -1 was saved too.
		Send("RemoveDataButton");
		Assert.Equal(Cloud(1, 5), Comment());
		Assert.Equal(-1, (int)DOS.user_id);
		Assert.Equal(NameData.CLOUD_ID, TestScene.Text(P + "EarthCloudID"));
		Assert.Equal(-1, (int)TestScene.Restart("Title").user_id);
	}

	[Fact]
	public void RankingListsTheThreeModesWithMyRankAndARowOpensThatPlayer()
	{
		DataObjectScript DOS = TestScene.Load("Cloud", d => {
			d.user_name = "Top";
			d.clear_area_list[1] = 9000;
			d.clear_area_list_solo[1] = "800,0,0,0,0,0";
			d.clear_area_list_damy[1] = "0,700,0,0,0,0";
		});
		Send("SendDataButton");
		string row = P + "infoPanel/Scroll View/Viewport/Content/CloudItem(Clone)/";
		// Each ranking shows its own score for area 1: the area list value, the first solo field
		// and the second damy field.
		string[] label = { NameData.CLOUD_ARRAY[3] + 9000, NameData.CLOUD_ARRAY[9] + 800, NameData.CLOUD_ARRAY[10] + 700 };
		for (int mode = 0; mode < 3; mode++)
		{
			Send(new[] { "DispRankButton", "DispRankSoloButton", "DispRankDamyButton" }[mode]);
			Assert.True(TestScene.Shown(P + "infoPanel"));
			Assert.Equal(label[mode], TestScene.Text(row + "Text3"));
			Assert.Equal(NameData.CLOUD_ARRAY[1] + "Top", TestScene.Text(row + "Text1"));
			Assert.StartsWith(NameData.CLOUD_RANK + "1/", TestScene.Text(P + "infoPanel/RankText"));
		}
		// Clicking the row, whose path is given without the trailing slash, opens that player's
		// status scene.
		TestScene.Click(row.TrimEnd('/'));
		Assert.Equal("CloudStatus", SceneManager.GetActiveScene().name);
		Assert.Equal("Top", DOS.cloud_name);
	}

	[Fact]
	public void SendingIsRefusedForWeightNameAndPasswordWithoutAsking()
	{
		// These are plain clicks, not Send, because a refused send is answered at once. An empty
		// name and a name with a comma get the same refusal.
		DataObjectScript DOS = TestScene.Load("Cloud");
		TestScene.Click(P + "SendDataButton");
		Assert.Equal(Cloud(1, 4), Comment());
		DOS.user_name = "a,b";
		TestScene.Click(P + "SendDataButton");
		Assert.Equal(Cloud(1, 4), Comment());
		DOS.user_name = "Heavy";
		DOS.main_weapon_no = 154; DOS.sub_weapon_no = 111; DOS.barrage_weapon_no = 64;
		TestScene.Click(P + "SendDataButton");
		Assert.StartsWith(Cloud(1, 6) + NameData.TENIOHA[11], Comment());

		TestScene.Load("CloudSave", d => d.user_name = "Pw");
		foreach (var (pass, line) in new[] { ("abcd", 9), ("ab,cde", 10) })
		{
			TestScene.Type(P + "InputPass", pass);
			TestScene.Click(P + "SendSaveDataButton");
			Assert.Equal(Cloud(1, line), Comment("CommentSave"));
		}
		// Twelve frames later user_id is still -1, so none of these presses reached the server.
		Engine.Frames(12);
		Assert.Equal(-1, (int)Object.FindObjectOfType<DataObjectScript>().user_id);
	}

	[Fact]
	public void AnErrorReplyShowsNameTakenOrNoSaveAndAFailedServerCannotConnect()
	{
		new HttpClient().PostAsync(CommonData.server_name + CommonData.server_user_create,
			new FormUrlEncodedContent(new Dictionary<string, string> { ["user_name"] = "Taken" })).Result.EnsureSuccessStatusCode();
		DataObjectScript DOS = Saved("Cloud", "Taken", null);
		Assert.Equal(Cloud(1, 1), Comment());
		Assert.Equal(-1, (int)DOS.user_id);

		server.Dispose();
		try
		{
			DOS.user_name = "Nobody";
			Send("SendDataButton");
			Assert.Equal(Cloud(1, 2), Comment());
			TestScene.Load("CloudLoad");
			foreach (string f in new[] { "InputID", "InputName", "InputPass" }) TestScene.Type(P + f, "1");
			Send("SendLoadDataButton");
			Assert.Equal(Cloud(1, 2), Comment("CommentLoad"));
			using var fake = new HttpListener();                 // a server that answers the look-up with an error text
			fake.Prefixes.Add(CommonData.server_name);
			fake.Start();
			fake.BeginGetContext(r => { var c = fake.EndGetContext(r); c.Response.OutputStream.Write("ERROR"u8); c.Response.Close(); }, null);
			Send("SendLoadDataButton");
			Assert.Equal(Cloud(1, 12), Comment("CommentLoad"));
		}
		finally { server = new CloudServer(port); }
	}

	/// <summary>
	/// Fills the id, name and password fields of the load page and sends the look-up.
	/// </summary>
	static void LookUp(string id, string name, string pass)
	{
		TestScene.Type(P + "InputID", id);
		TestScene.Type(P + "InputName", name);
		TestScene.Type(P + "InputPass", pass);
		Send("SendLoadDataButton");
	}

	[Fact]
	public void CloudSaveLoadsOnceOnAnotherGameAfterTheSecondPress()
	{
		DataObjectScript DOS = Saved("CloudSave", "Saver", "secret", d => d.gold = 777);
		string id = DOS.user_id.ToString();
		Assert.Equal("secret", DOS.user_password);

		DOS = TestScene.Load("CloudLoad");
		LookUp(id, "Saver", "wrong");
		Assert.Equal(Cloud(1, 12), Comment("CommentLoad"));
		LookUp(id, "Saver", "secret");
		Assert.Equal(NameData.GOLD_E + 777, TestScene.Text(P + "EarthCloudGoldName"));
		Assert.Equal(Cloud(1, 13), Comment("CommentLoad"));
		TestScene.Click(P + "LoadYesButton");
		Assert.Equal(Cloud(1, 14), Comment("CommentLoad"));
		Assert.Equal(100, (int)DOS.gold);
		Send("LoadYesButton");
		Assert.Equal(Cloud(1, 15), Comment("CommentLoad"));
		Assert.False(TestScene.Shown(P + "LoadYesButton"));
		// The loaded gold and name survive a restart.
		Assert.Equal(777, (int)TestScene.Restart("CloudLoad").gold);
		Assert.Equal("Saver", Object.FindObjectOfType<DataObjectScript>().user_name);
		LookUp(id, "Saver", "secret");                       // consumed until saved again
		Assert.Equal(Cloud(1, 12), Comment("CommentLoad"));
	}

	[Fact]
	public void ASaveFromANewerVersionIsRefused()
	{
		string id = Saved("CloudSave", "Future", "secret", d => d.float_ver = 2f).user_id.ToString();
		DataObjectScript DOS = TestScene.Load("CloudLoad");
		LookUp(id, "Future", "secret");
		Assert.Equal(Cloud(1, 17), Comment("CommentLoad"));
		Assert.False(TestScene.Shown(P + "LoadYesButton"));
		Assert.Equal(string.Empty, DOS.user_name);
	}

	[Fact]
	public void VideoRewardShowsThePriceThenAddsResourcesUpToTheCapAndSaves()
	{
		// Resources start one below the cap, so adding the area price must stop at resource_max.
		DataObjectScript DOS = TestScene.Load("Cloud", d => d.resource = d.resource_max - 1);
		int price = int.Parse(StageData.area_data[0][8]);
		// The first press shows the price, taken from column 8 of area 0, in brackets. The second
		// plays the ad, adds the resources and saves, as the Title restart shows.
		TestScene.Click(P + "MovieButton");
		Assert.Equal(Cloud(2, 0) + "[" + price + "]", Comment());
		TestScene.Click(P + "MovieButton");
		Assert.Contains("video ad: played", Engine.Reports);
		Assert.Equal(Cloud(2, 1) + price + Cloud(2, 2), Comment());
		Assert.Equal((int)DOS.resource_max, (int)TestScene.Restart("Title").resource);
	}
}

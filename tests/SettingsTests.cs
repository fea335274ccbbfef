/*
 * Drives settings screens 1 and 2 through TestScene and uses Restart on the same save folder to
 * check what was written. Several actions need a second press, and NextComment on the comment line
 * cancels one that is half done.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Settings 1 and 2 (SettingScript1/2) as the host loads them.
public class SettingsTests
{
	const string S1 = "Canvas/Setting1/";
	const string S2 = "Canvas/Setting2/";

	[Fact]
	public void NameIsSavedAndAnEmptyNameKeepsTheOldOne()
	{
		TestScene.Load("Settings1", d => d.user_name = "Old");
		TestScene.Type(S1 + "InputName", "Neo");
		TestScene.Click(S1 + "NameButton");
		Assert.Equal(NameData.HOME_COMMENT[10][0], TestScene.Text(S1 + "CommentLine/Comment"));
		// An empty name is refused with comment 11, and the field goes back to the last saved
		// name.
		TestScene.Type(S1 + "InputName", "");
		TestScene.Click(S1 + "NameButton");
		Assert.Equal(NameData.HOME_COMMENT[11][0], TestScene.Text(S1 + "CommentLine/Comment"));
		Assert.Equal("Neo", TestScene.Text(S1 + "InputName/TextName"));
		Assert.Equal("Neo", TestScene.Restart("Title").user_name);
	}

	[Fact]
	public void SoundIsSavedAndAppliedAndOptionsCycleWithFpsAtOnce()
	{
		DataObjectScript DOS = TestScene.Load("Settings1");
		Assert.Equal("50%", TestScene.Text(S1 + "SoundBGMVT"));
		// Controls are set directly, and one frame lets the screen update the percent labels and
		// apply the values to the sound manager.
		TestScene.Get<Toggle>(S1 + "SoundToggle").isOn = true;
		TestScene.Get<Slider>(S1 + "SoundBGMV").value = 0.25f;
		TestScene.Get<Slider>(S1 + "SoundSEV").value = 0f;
		Engine.Frame();
		Assert.Equal("25%", TestScene.Text(S1 + "SoundBGMVT"));
		Assert.Equal("0%", TestScene.Text(S1 + "SoundSEVT"));
		AudioSource[] sources = Object.FindObjectOfType<SoundManagerScript>().GetComponentsInChildren<AudioSource>();
		// sources[0] takes the music volume and sources[1] takes the effects volume.
		Assert.Equal((true, 0.25f, 0f), (sources[0].mute, sources[0].volume, sources[1].volume));
		DOS = TestScene.Restart("Title");
		Assert.Equal((true, 0.25f, 0f), ((bool)DOS.Mute, (float)DOS.BGM, (float)DOS.SE));

		TestScene.Restart("Settings1");
		TestScene.Click(S1 + "Set3Button");          // default 1 (30 fps) -> 2
		Assert.Equal(NameData.SETTING3[2], TestScene.Text(S1 + "Set3Button/Text"));
		// Setting 3 sets fixedDeltaTime together with the frame rate: 0.09 at 20 fps and 0.03 at
		// 60.
		Assert.Equal((20, 0.09f), (Application.targetFrameRate, Time.fixedDeltaTime));
		TestScene.Click(S1 + "Set3Button");
		Assert.Equal((60, 0.03f), (Application.targetFrameRate, Time.fixedDeltaTime));
		TestScene.Click(S1 + "Set12Button");
		Assert.Equal(NameData.SETTING12[1], TestScene.Text(S1 + "Set12Button/Text"));
		// Every other setting up to 14 has two values; setting 12 already sits at 1, so one press
		// clears it.
		for (int n = 0; n <= 14; n++)
		{
			if (n == 3) continue;
			TestScene.Click(S1 + "Set" + n + "Button", n == 12 ? 1 : 2);
			Assert.Equal(0, DOS.setting_list[n]);
		}
	}

	[Fact]
	public void ReturnToTitleNeedsTwoPressesInARow()
	{
		TestScene.Load("Settings1");
		TestScene.Click(S1 + "toTitleButton");
		Assert.Equal(NameData.HOME_COMMENT[9][0], TestScene.Text(S1 + "CommentLine/Comment"));
		// NextComment cancels the pending confirm, so the next press only asks again.
		TestScene.Click(S1 + "CommentLine/NextComment");
		TestScene.Click(S1 + "toTitleButton");
		Assert.Equal("Settings1", SceneManager.GetActiveScene().name);
		TestScene.Click(S1 + "toTitleButton");
		Engine.Frame();
		Assert.Equal("Title", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void RepairsShowOnlyWhenNeededAndFixOnTheSecondPress()
	{
		// Each seed needs a repair: a negative resource, user_id 1000000000, and exp2 169 at level
		// 5.
		DataObjectScript DOS = TestScene.Load("Settings2", d => { d.resource = -5; d.user_id = 1000000000; d.status_level = 5; d.exp2 = 169; });
		foreach (string b in new[] { "MinusClearButton", "IDInitButton", "EXPInitButton" })
		{
			TestScene.Click(S2 + b);
			Assert.True(TestScene.Shown(S2 + b));
			// The first press keeps the button shown, and the second press repairs and hides it.
			TestScene.Click(S2 + b);
			Assert.False(TestScene.Shown(S2 + b));
		}
		Assert.Equal((0, -1, 171L), ((int)DOS.resource, (int)DOS.user_id, (long)DOS.exp2));
		Assert.Equal(NameData.HOME_COMMENT[25][0], TestScene.Text(S2 + "CommentLine/Comment"));

		// Just inside the bounds, with id 999999999 and exp2 170 at level 5, no repair button
		// shows.
		TestScene.Restart("Settings2", d => { d.user_id = 999999999; d.status_level = 5; d.exp2 = 170; });
		Assert.False(TestScene.Shown(S2 + "MinusClearButton") || TestScene.Shown(S2 + "IDInitButton") || TestScene.Shown(S2 + "EXPInitButton"));
		// A negative population also shows the minus repair, while exp2 0 at level 2 needs no EXP
		// repair.
		TestScene.Restart("Settings2", d => { d.population = -1; d.status_level = 2; d.exp2 = 0; });
		Assert.True(TestScene.Shown(S2 + "MinusClearButton"));
		Assert.False(TestScene.Shown(S2 + "EXPInitButton"));
	}

	[Fact]
	public void WipeTakesTenPressesNextCommentResetsAndARestartStartsANewGame()
	{
		// Gold and name are saved before the scene loads, so the restart below shows that the wipe
		// reached the saved data.
		DataObjectScript DOS = TestScene.Load("Settings2", d => { d.gold = 777; d.user_name = "Old"; d.Save(); });
		TestScene.Click(S2 + "ClearButton", 9);
		Assert.Equal(NameData.SET_DEL + "9/10", TestScene.Text(S2 + "ClearButton/Text"));
		TestScene.Click(S2 + "CommentLine/NextComment");
		Assert.Equal(NameData.SET_DEL + "0/10", TestScene.Text(S2 + "ClearButton/Text"));
		TestScene.Click(S2 + "ClearButton", 9);
		// Nine presses after the reset leave the data alone; only the tenth wipes it and hides the
		// wipe and return buttons.
		Assert.Equal(777, (int)DOS.gold);
		TestScene.Click(S2 + "ClearButton");
		Assert.Equal(NameData.HOME_COMMENT[6][0], TestScene.Text(S2 + "CommentLine/Comment"));
		Assert.False(TestScene.Shown(S2 + "ClearButton") || TestScene.Shown(S2 + "SettigReturn"));
		TestScene.Click(S2 + "ReturnTitleButton");
		Engine.Frame();
		Assert.Equal("Title", SceneManager.GetActiveScene().name);

		DOS = TestScene.Restart("Title");
		// A new game starts with 100 gold and an empty name.
		Assert.Equal((100, ""), ((int)DOS.gold, DOS.user_name));
	}
}

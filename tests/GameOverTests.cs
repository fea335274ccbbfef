/*
 * Loads the game over, ending and help scenes and checks their texts against NameData entries, the
 * data written back, and the ad and audio lines in Engine.Reports. Game over folds the sortie's
 * clear_* totals into distance, date and resource, counts a loss where the case calls for one, and
 * zeroes the totals. The Theory cases cover the title chosen from area_number and
 * game_over_area_id. The interstitial count is parsed from its report line, and help is reached
 * from the Dock scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Game over (GameOverScript with the nend interstitial), ending (Ending1Script) and help (HelpScript).
public class GameOverTests
{
	[Fact]
	public void GameOverShowsTheSortieAddsItUpCountsTheLossSavesAndATouchHidesTheBanner()
	{
		DataObjectScript DOS = TestScene.Load("GameOver", d => { d.clear_defeat_num = 3; d.clear_distance_num = 120; d.clear_days_num = 40; d.clear_resource_num = 30; d.resource = 90; d.resource_max = 100; });
		Assert.Equal(NameData.GAME_OVER, TestScene.Text("Canvas/GameOver/Title"));
		Assert.Equal(NameData.STAGE_CLEAR1 + 3, TestScene.Text("Canvas/GameOver/GetName"));
		Assert.Equal(NameData.STAGE_CLEAR2 + 120, TestScene.Text("Canvas/GameOver/DistName"));
		Assert.Equal(NameData.STAGE_CLEAR3 + 40, TestScene.Text("Canvas/GameOver/DayName"));
		Assert.Equal(NameData.STAGE_RESOURCE + 30, TestScene.Text("Canvas/GameOver/EarthResource"));
		// Distance 120 is added, the date moves to month 2 day 11, resource 90 + 30 is capped at
		// resource_max 100, and one loss is counted.
		Assert.Equal(new[] { 120, 2, 11, 100, 1 }, new[] { (int)DOS.distance, (int)DOS.game_month, (int)DOS.game_date, (int)DOS.resource, (int)DOS.game_over_num });
		Assert.True(DOS.game_over_scene && DOS.clear_defeat_num == 0 && DOS.clear_distance_num == 0 && DOS.clear_days_num == 0 && DOS.clear_resource_num == 0);
		Assert.Contains(Engine.Reports, r => r.StartsWith("interstitial ad: shown"));
		Assert.DoesNotContain("banner: hidden", Engine.Reports);
		// A mouse button held for one frame is the touch that hides the banner.
		Input.SetMouseButton(0, true);
		Engine.Frame();
		Input.SetMouseButton(0, false);
		Assert.Contains("banner: hidden", Engine.Reports);

		DOS = TestScene.Restart("Title");
		// The totals and the loss count survive the reload, so they were saved.
		Assert.Equal(new[] { 120, 100, 1 }, new[] { (int)DOS.distance, (int)DOS.resource, (int)DOS.game_over_num });
	}

	[Fact]
	public void EachGameOverShowsTheInterstitialOnceItHasLoaded()
	{
		TestScene.Load("GameOver");
		int shown = Shown();
		UnityEngine.SceneManagement.SceneManager.LoadScene("GameOver");
		// Two frames let the reloaded scene load and show the interstitial, raising the count in
		// its report by one.
		Engine.Frames(2);
		Assert.Equal(shown + 1, Shown());
	}

	/// <summary>
	/// Takes the fourth space-separated word of the one shown-report line as the number of
	/// showings. Single throws if that line is missing or appears twice.
	/// </summary>
	static int Shown() => int.Parse(Engine.Reports.Single(r => r.StartsWith("interstitial ad: shown")).Split(' ')[3]);

	// area 41 is a bombing range (area kind 6): one-punch counters reset and no loss counted, unless the id-24/31 title wins
	[Theory]
	[InlineData(0, 24, 0, false, 1)]
	[InlineData(0, 31, 1, false, 1)]
	[InlineData(41, -1, 2, true, 0)]
	[InlineData(41, 24, 0, false, 0)]
	public void GameOverTitleByCase(int area, int overArea, int title, bool punchesReset, int losses)
	{
		// The punch counters start non-zero so a reset shows as both being 0. In every case
		// game_over_area_id ends at -1.
		DataObjectScript DOS = TestScene.Load("GameOver", d => { d.area_number = area; d.game_over_area_id = overArea; d.current_one_punche = 5; d.current_one_punche3 = 7; });
		// title 0, 1 and 2 select GAME_OVER2, GAME_OVER3 and GAME_OVER6.
		Assert.Equal(new[] { NameData.GAME_OVER2, NameData.GAME_OVER3, NameData.GAME_OVER6 }[title], TestScene.Text("Canvas/GameOver/Title"));
		Assert.Equal(punchesReset, DOS.current_one_punche == 0 && DOS.current_one_punche3 == 0);
		Assert.Equal(losses, (int)DOS.game_over_num);
		Assert.Equal(-1, (int)DOS.game_over_area_id);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	public void EndingShowsItsTitleDatedTextAndImages(int ending)
	{
		DataObjectScript DOS = TestScene.Load("Ending", d => { d.ending_id = ending; d.game_year = 12; d.game_month = 3; d.game_date = 4; });
		// Ending 2 uses END_TITLE[1], ENDING_COMMENT[0] and Sprite0; ending 3 uses the next entry
		// of each. Only ending 2 shows Ending1Image5.
		Assert.Equal(NameData.END_TITLE[ending - 1], TestScene.Text("Canvas/Ending/ProlTitle"));
		Assert.Equal(NameData.REKI + 12 + NameData.REKI_Y + 3 + NameData.REKI_M + 4 + NameData.REKI_D + NameData.CONMA1 + NameData.ENDING_COMMENT[ending - 2][0],
			TestScene.Text("Canvas/Ending/CommentLine/Comment"));
		Assert.Equal("Sprite" + (ending - 2), TestScene.Get<UnityEngine.UI.Image>("Canvas/Ending/Ending1Image").sprite.name);
		Assert.Equal(ending == 2, TestScene.Shown("Canvas/Ending/Ending1Image5"));
		Assert.Contains(Engine.Reports, r => r.StartsWith("audio BGM: BGM1 "));
	}

	[Fact]
	public void HelpFromTheDockShowsItsTopicAndPagesWithinItsBounds()
	{
		TestScene.Load("Dock");
		// Help opened from the Dock shows topic 3, which has six pages, starting at page 1.
		TestScene.Click("Canvas/HelpButton");
		const string P = "Canvas/Help/HelpPanel/";
		Assert.Equal(NameData.HELP_TITLE[3][0], TestScene.Text(P + "HelpTitle"));
		Assert.Equal("1" + NameData.SRASH + "6", TestScene.Text(P + "HelpNum"));
		// Previous on page 1 stays on page 1, and seven presses of Next stop at page 6, so paging
		// is clamped at both ends.
		TestScene.Click(P + "PrePageButton");
		Assert.Equal("1" + NameData.SRASH + "6", TestScene.Text(P + "HelpNum"));
		TestScene.Click(P + "NextPageButton", 7);
		Assert.Equal("6" + NameData.SRASH + "6", TestScene.Text(P + "HelpNum"));
		Assert.Equal(NameData.HELP_TEXT[3][5], TestScene.Text(P + "HelpText"));
		TestScene.Click(P + "PrePageButton");
		// Going back from page 6 shows HELP_TITLE[3][4], so each page carries its own title.
		Assert.Equal(NameData.HELP_TITLE[3][4], TestScene.Text(P + "HelpTitle"));
	}
}

/*
 * Drives the Earth and Bar scenes through TestScene, whose Load callback edits the
 * DataObjectScript before the scene starts. The tests then read texts, sprites, object counts and
 * Engine.Reports to check what the screens show and what they write back. Day pins year 3 and
 * clears isFirst, so the second comment line is never the first-visit line unless a test asks for
 * it. Rockets counts live EarthItemScript objects with item_code 1. Saving is checked through
 * TestScene.Restart("Title"), whose returned data is compared with the values the scene set.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The Earth hub (EarthScript, EarthItemScript, HumansScript) and the bar (EathOsacoleScript) as the host loads them.
public class EarthTests
{
	const string E = "Canvas/Earth/";
	/// <summary>
	/// The Earth comment lines end with a newline, so every expected value here appends "\n".
	/// </summary>
	static string Line2 => TestScene.Text(E + "CommentLine2/Comment2");
	/// <summary>
	/// Fireworks in flight are the Earth items whose item_code is 1; other items are not counted.
	/// </summary>
	static int Rockets => Object.FindObjectsOfType<EarthItemScript>().Count(i => i.item_code == 1);

	// an ordinary day: no holiday, no intro line
	static void Day(DataObjectScript DOS, int month, int date)
	{
		// Year 3 is the year the YMD text is expected to show. isFirst false keeps the first-visit
		// line from replacing the line under test.
		DOS.game_year = 3; DOS.game_month = month; DOS.game_date = date; DOS.isFirst = false;
	}

	[Fact]
	public void ArrivalShowsCappedStatusFillsSettingsPlaysBgm2AndSaves()
	{
		DataObjectScript DOS = TestScene.Load("Earth", d => {
			Day(d, 5, 7);
			// Population and gold start 5 above their caps, so the status texts must show the
			// caps. A null setting_list makes the scene build a new one.
			d.population = d.people_max + 5; d.gold = d.gold_max + 5; d.setting_list = null;
		});
		Assert.Equal(NameData.POPULASION + FunctionScript.changeNumberToS(DOS.people_max) + NameData.POP_NUM, TestScene.Text(E + "Population"));
		Assert.Equal(NameData.GOLD_E + FunctionScript.changeNumberToS(DOS.gold_max), TestScene.Text(E + "Gold"));
		Assert.Equal(NameData.REKI + "3" + NameData.REKI_Y + "5" + NameData.REKI_M + "7" + NameData.REKI_D, TestScene.Text(E + "YMD"));
		// Of the rebuilt settings only entries 3, 11 and 15 are checked, expecting 1, 0 and 1.
		Assert.Equal(new[] { 1, 0, 1 }, new[] { DOS.setting_list[3], DOS.setting_list[11], DOS.setting_list[15] });
		Assert.Contains(Engine.Reports, r => r.StartsWith("audio") && r.Contains("BGM2"));
		Assert.Equal("Sprite0", TestScene.Get<Image>(E + "EathBack").sprite.name);       // May: spring
		// one person per unit of each digit of 999999999
		Assert.Equal(81, Object.FindObjectsOfType<HumansScript>().Length);
		Assert.False(TestScene.Shown(E + "FireWorksButton"));                               // earth level < 9

		// Two presses on the second line's button land on entry 1 of EARTH_COMMENT group 1.
		TestScene.Click(E + "CommentLine2/NextComment", 2);
		Assert.Equal(NameData.EARTH_COMMENT[1][1] + "\n", Line2);
		TestScene.Click(E + "CommentLine/NextComment");
		// xUnit's Contains(substring, text) form: the shown line only has to be a piece of
		// HOME_COMMENT[2].
		Assert.Contains(TestScene.Text(E + "CommentLine/Comment"), NameData.HOME_COMMENT[2]);

		// Restart reloads from the save, so an equal population proves the capped value was
		// written on arrival.
		Assert.Equal((int)DOS.people_max, (int)TestScene.Restart("Title").population);
	}

	[Fact]
	public void HolidayBringsItsSceneryAndFireworksAndFirstVisitAndWarningLinesShow()
	{
		// December 30 opens its holiday at earth level 1 (see the last test). That switches the
		// background to Sprite4, launches rockets and picks EARTH_COMMENT[0][3].
		TestScene.Load("Earth", d => { Day(d, 12, 30); d.earth_level = 1; });
		Assert.Equal("Sprite4", TestScene.Get<Image>(E + "EathBack").sprite.name);
		Assert.True(Rockets > 0);
		Assert.Equal(NameData.EARTH_COMMENT[0][3] + "\n", Line2);

		// isFirst true picks the first-visit line [0][11], and the scene clears the flag. March 2
		// is no holiday, so no rockets fly.
		DataObjectScript DOS = TestScene.Load("Earth", d => { Day(d, 3, 2); d.isFirst = true; });
		Assert.Equal(NameData.EARTH_COMMENT[0][11] + "\n", Line2);
		Assert.False(DOS.isFirst);
		Assert.Equal(0, Rockets);

		// A warned area that has been cleared puts its name, area_data[4][1], between the two
		// halves of EARTH_COMMENT[3].
		TestScene.Load("Earth", d => { Day(d, 3, 2); d.warn_area = 4; d.clear_area_list[4] = 1; });
		Assert.Equal(NameData.EARTH_COMMENT[3][0] + StageData.area_data[4][1] + NameData.EARTH_COMMENT[3][1] + "\n", Line2);
	}

	[Fact]
	public void FireworkCostsAGoldAllowsFourAloneAndIsRefusedWithoutGold()
	{
		// Level 9 shows the fireworks button. Six gold could pay for six rockets, but only four
		// may be aloft at once.
		DataObjectScript DOS = TestScene.Load("Earth", d => { Day(d, 3, 2); d.earth_level = 9; d.gold = 6; d.population = 100; });
		// Five presses launch four rockets; the fifth is refused without charge, so gold falls
		// from 6 to 2.
		TestScene.Click(E + "FireWorksButton", 5);
		Assert.Equal(4, Rockets);
		Assert.Equal(2, (int)DOS.gold);
		// Population may gain up to 4, so only the range is checked.
		Assert.InRange((int)DOS.population, 100, 104);
		foreach (EarthItemScript r in Object.FindObjectsOfType<EarthItemScript>())   // lift them to their burst: slots free again
			r.transform.position = new Vector3(0, Screen.height, 0);
		// One frame lets the lifted rockets reach their burst and leave, freeing the slots for the
		// next press.
		Engine.Frame();
		Assert.Equal(0, Rockets);
		TestScene.Click(E + "FireWorksButton");
		Assert.Equal(1, (int)DOS.gold);
		// The last gold spent is saved: the reloaded data holds 1.
		Assert.Equal(1, (int)TestScene.Restart("Title").gold);

		// With no gold a press launches nothing, spends nothing and leaves the comment line as it
		// was.
		DOS = TestScene.Load("Earth", d => { Day(d, 3, 2); d.earth_level = 9; d.gold = 0; });
		string line = Line2;
		TestScene.Click(E + "FireWorksButton");
		Assert.Equal(0, Rockets);
		Assert.Equal(0, (int)DOS.gold);
		Assert.Equal(line, Line2);
	}

	[Fact]
	public void APersonWalksFromWhereItStandsTowardItsTarget()
	{
		TestScene.Load("Earth", d => { Day(d, 3, 2); d.population = 1; });
		HumansScript h = Object.FindObjectOfType<HumansScript>();
		// targetPosition is private and is set through reflection. With the person 400 units to
		// its right, the expected heading is straight left.
		typeof(HumansScript).GetField("targetPosition", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(h, new Vector3(100, 300, 0));
		h.transform.position = new Vector3(500, 300, 0);
		Engine.Frame();
		Vector2 v = h.GetComponent<Rigidbody2D>().velocity;
		// Full speed is taken as about 20 units a second, hence the -19.9 bound and the near-zero
		// y.
		Assert.True(v.x < -19.9f && System.Math.Abs(v.y) < 0.1f, v.x + "," + v.y);   // straight left, at full speed
	}

	[Fact]
	public void BarPatronsTalkInTurnAndLateTopicsWaitForTheirArea()
	{
		const string B = "Canvas/Bar/";
		// With max_area 9 patron M06 is shown and M07 is not. The later loads show M07 by max_area
		// 21 and M06 hidden at 8.
		TestScene.Load("Bar", d => d.max_area = 9);
		Assert.Contains("banner: shown", Engine.Reports);
		Assert.True(TestScene.Shown(B + "M06Button"));
		Assert.False(TestScene.Shown(B + "M07Button"));
		TestScene.Click(B + "M04Button", 2);
		Assert.Equal(NameData.OSACOLE_COMMENT[4][1], TestScene.Text(B + "CommentLine/Comment"));
		TestScene.Click(B + "M03Button");
		Assert.Equal(NameData.OSACOLE_COMMENT[3][0], TestScene.Text(B + "CommentLine/Comment"));
		TestScene.Click(B + "M03Button", 2);                 // two lines: wraps to the first
		Assert.Equal(NameData.OSACOLE_COMMENT[3][0], TestScene.Text(B + "CommentLine/Comment"));

		TestScene.Load("Bar", d => d.max_area = 21);
		Assert.True(TestScene.Shown(B + "M07Button"));
		TestScene.Load("Bar", d => d.max_area = 8);
		Assert.False(TestScene.Shown(B + "M06Button"));
	}

	[Fact]
	public void HolidaysFallOnTheirDaysFromTheirEarthLevels()
	{
		DataObjectScript DOS = TestScene.Load("Title");
		// Each tuple holds a month, a date and the lowest earth level that opens that holiday. At
		// that level getHoliday gives 1; one level below it gives -1.
		foreach (var (m, d, lv) in new[] { (1, 1, 1), (4, 1, 15), (8, 1, 20), (12, 1, 25), (12, 30, 1) })
		{
			DOS.game_month = m; DOS.game_date = d;
			DOS.earth_level = lv;
			Assert.Equal(1, FunctionScript.getHoliday(DOS));
			DOS.earth_level = lv - 1;
			Assert.Equal(-1, FunctionScript.getHoliday(DOS));
		}
		// April 2 is no holiday at any level, even 300.
		DOS.game_month = 4; DOS.game_date = 2; DOS.earth_level = 300;
		Assert.Equal(-1, FunctionScript.getHoliday(DOS));
	}
}

/*
 * Checks the HQ promotion and job screens and the culture agency's investment, gifts and music
 * hall. Each scene is loaded with edited data, its buttons are clicked, and the comment line and
 * status texts are read. The HQ expectations embed class, job and remark strings such as 阶级1 and
 * 职业1, and jobs wrap around within the set the class unlocks. Investing trades population and gold
 * for an earth level and hands out ships from a level table. Each accepted change is confirmed by
 * reloading Title.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The HQ (EarthHQ) and the culture agency (EarthCaltureScript) as the host loads them.
public class HQCultureTests
{
	const string H = "Canvas/HQ/", C = "Canvas/Culture/";
	static string HQComment => TestScene.Text(H + "CommentLine/Comment");
	static string CalComment => TestScene.Text(C + "CommentLine/Comment");

	[Fact]
	public void PromotionAddsTheNewJobsAndSavesAndJobsChangeBothWays()
	{
		// Ten defeats are enough for class 1, whose promotion adds jobs 1 to 3 and names each of
		// them in the comment.
		DataObjectScript DOS = TestScene.Load("HQ", d => d.enemy_defeat = 10);
		Assert.Contains("banner: shown", Engine.Reports);
		TestScene.Click(H + "UpButton");
		Assert.Equal(1, (int)DOS.class_id);
		Assert.Equal(new[] { 0, 1, 2, 3 }, DOS.job_list.Keys.OrderBy(k => k));
		Assert.Equal(NameData.HQ_COMMENT1[0] + "阶级1" + NameData.HQ_COMMENT1[1] + NameData.HQ_COMMENT1[4]
			+ string.Concat(new[] { 1, 2, 3 }.Select(j => NameData.TENIOHA[4] + "职业" + j + NameData.TENIOHA[5])), HQComment);
		Assert.Equal(NameData.CLASS_NOW + "阶级1", TestScene.Text(H + "StatusClass"));
		// The next class needs 40 defeats, and the 10 held are shown against that number.
		Assert.Equal(NameData.CLASS_DEFEAT + "10" + NameData.SRASH + "40", TestScene.Text(H + "StatusEXP"));

		TestScene.Click(H + "JobNextButton");
		// The first Next press picks job 1 at +0 and shows HQ_COMMENT2[0].
		Assert.Equal(NameData.JOB_NAME + "职业1" + NameData.PLUS + "0", TestScene.Text(H + "StatusJob"));
		Assert.Equal(NameData.HQ_COMMENT2[0], HQComment);
		TestScene.Click(H + "JobPreButton", 2);               // 1 -> 0 -> wraps to 3
		Assert.Equal(3, (int)DOS.job_id);
		Assert.Equal(NameData.JOB_REMARK + "备注3", TestScene.Text(H + "StatusJobRemark"));

		DOS = TestScene.Restart("Title");
		Assert.Equal(new[] { 1, 3 }, new[] { (int)DOS.class_id, (int)DOS.job_id });
	}

	[Fact]
	public void PromotionIsRefusedForKillsAndRankAndJobsStayAtClassZero()
	{
		DataObjectScript DOS = TestScene.Load("HQ", d => d.enemy_defeat = 9);
		// At class 0 the job button refuses with HQ_COMMENT2[1], and 9 defeats refuse promotion
		// with HQ_COMMENT1[2].
		TestScene.Click(H + "JobNextButton");
		Assert.Equal(NameData.HQ_COMMENT2[1], HQComment);
		TestScene.Click(H + "UpButton");
		Assert.Equal(NameData.HQ_COMMENT1[2], HQComment);
		Assert.Equal(0, (int)DOS.class_id);

		// class_max 2 blocks promotion even with 1000 defeats, giving HQ_COMMENT1[3].
		DOS = TestScene.Load("HQ", d => { d.class_id = 2; d.class_max = 2; d.enemy_defeat = 1000; });
		TestScene.Click(H + "UpButton");
		Assert.Equal(NameData.HQ_COMMENT1[3], HQComment);
		Assert.Equal(2, (int)DOS.class_id);

		DOS = TestScene.Load("HQ", d => { d.class_id = 9; d.enemy_defeat = 100000; });   // the last class
		TestScene.Click(H + "UpButton");
		// At class 9 the next-class text shows CLASS_NEXT alone, and the class stays at 9.
		Assert.Equal(NameData.CLASS_NEXT, TestScene.Text(H + "StatusClassNext"));
		Assert.Equal(9, (int)DOS.class_id);
	}

	[Fact]
	public void InvestingRaisesTheEarthLevelForPopulationAndGoldAndSaves()
	{
		DataObjectScript DOS = TestScene.Load("Culture", d => { d.earth_level = 2; d.population = 75; d.gold = 130; });
		Assert.Contains("banner: shown", Engine.Reports);
		// Population is shown against its requirement: 75 of 75.
		Assert.Equal(NameData.CAL_POP + "75" + NameData.SRASH + "75", TestScene.Text(C + "EarthCPop"));
		TestScene.Click(C + "UpButton");
		// Going from level 2 to level 3 costs 75 population and 125 gold: 130 − 125 = 5.
		Assert.Equal(new[] { 3, 0, 5 }, new[] { (int)DOS.earth_level, (int)DOS.population, (int)DOS.gold });
		Assert.Equal(NameData.CALTURE_COMMENT[7][0] + EarthLevelData.getEarthPoint(3), CalComment);
		Assert.Equal(NameData.CAL_LEVEL + "3", TestScene.Text(C + "EarthCLevel"));
		Assert.Equal(1, DOS.dev_ship_list[42]);                                     // the level 3 gift
		DOS = TestScene.Restart("Title");
		Assert.Equal(new[] { 3, 1 }, new[] { (int)DOS.earth_level, DOS.dev_ship_list[42] });
	}

	[Fact]
	public void InvestmentIsRefusedForPopulationGoldAndTheCapWithNothingSpent()
	{
		// Each case fails one condition: population 74, gold 124, or earth_max 2 at level 2. The
		// value line picks the CALTURE_COMMENT group expected.
		foreach (var (pop, gold, max, line) in new[] { (74, 1000, 300, 5), (1000, 124, 300, 2), (1000, 1000, 2, 4) })
		{
			DataObjectScript DOS = TestScene.Load("Culture", d => { d.earth_level = 2; d.earth_max = max; d.population = pop; d.gold = gold; });
			TestScene.Click(C + "UpButton");
			Assert.Equal(NameData.CALTURE_COMMENT[line][0], CalComment);
			Assert.Equal(new[] { 2, pop, gold }, new[] { (int)DOS.earth_level, (int)DOS.population, (int)DOS.gold });
		}
	}

	[Fact]
	public void GiftsFollowTheLevelTable()
	{
		var table = new[] { (3, 42), (5, 4), (6, 43), (12, 44), (16, 45), (22, 48), (30, 87), (50, 22), (66, 72), (100, 56), (150, 67), (199, 86) };
		DataObjectScript DOS = TestScene.Load("Culture", d => d.earth_level = 30);
		// At level 30 exactly the gifts for levels up to 30 are held, and outPresent at level 199
		// grants all of the rest.
		Assert.All(table, g => Assert.Equal(g.Item1 <= 30, DOS.dev_ship_list.ContainsKey(g.Item2)));
		DOS.earth_level = 199;
		TestScene.Get<EarthCaltureScript>("Canvas/Culture").outPresent();
		Assert.All(table, g => Assert.Equal(1, DOS.dev_ship_list[g.Item2]));
	}

	[Fact]
	public void MusicHallOpensAtLevelFourAndClearingArea21AddsTracks()
	{
		TestScene.Load("Culture", d => d.earth_level = 3);
		// The music hall button appears at earth level 4 and not at 3.
		Assert.False(TestScene.Shown(C + "LV5Button"));
		TestScene.Load("Culture", d => d.earth_level = 4);
		Assert.Equal(NameData.MUSIC_HOUSE, TestScene.Text(C + "LV5Button/TEXT"));
		TestScene.Click(C + "LV5Button");
		Assert.Equal(NameData.CALTURE_COMMENT[6][0] + NameData.BGM + "0", CalComment);
		Assert.Contains(Engine.Reports, r => r.StartsWith("audio") && r.Contains("BGM0"));
		// The first click played BGM0, and n + 1 more clicks (n = normal_sound_count) return to
		// it, so tracks 0..n cycle while area 21 is uncleared.
		TestScene.Click(C + "LV5Button", SoundManagerScript.normal_sound_count + 1);
		Assert.EndsWith(NameData.BGM + "0", CalComment);

		TestScene.Load("Culture", d => { d.earth_level = 4; d.clear_area_list[21] = 1; });
		// From a new load the k-th click plays BGM k−1, so n + 2 clicks reach BGM n+1, which
		// exists once area 21 is cleared.
		TestScene.Click(C + "LV5Button", SoundManagerScript.normal_sound_count + 2);
		Assert.EndsWith(NameData.BGM + (SoundManagerScript.normal_sound_count + 1), CalComment);
		Assert.Contains(Engine.Reports, r => r.StartsWith("audio") && r.Contains("BGM" + (SoundManagerScript.normal_sound_count + 1)));
	}
}

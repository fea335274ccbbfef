/*
 * Drives the home screen through TestScene. Setup callbacks seed the DataObjectScript before the
 * Home scene loads. The tests then press buttons by path and check both the shown texts and the
 * DOS fields that change. Cyclic buttons are pressed until they wrap, and chip caps and costs are
 * traced tap by tap.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The home screen (EarthHomeScript and its three lists) as the host loads it.
public class HomeTests
{
	const string H = "Canvas/EarthHome/";
	const string Chips = H + "infoPanel/Scroll View/Viewport/Content";
	const string Medals = H + "infoPanel2/Scroll View/Viewport/Content";
	const string Sets = H + "infoPanel3/Scroll View/Viewport/Content";

	static string Comment => TestScene.Text(H + "CommentLine/Comment");
	const string Set0 = Sets + "/ChipSetRow(Clone)";   // the first row, preset 0

	/// <summary>
	/// Sets the level, which fixes the total chip cap (level 1 gives 2 and level 25 gives 4 in the
	/// tests below), then writes each chip's count and own cap under its chip number.
	/// </summary>
	static void ChipsOwned(DataObjectScript DOS, int level, params (int no, int count, int max)[] chips)
	{
		DOS.status_level = level;
		foreach (var c in chips) { DOS.chip_list[c.no] = c.count; DOS.chip_list_max[c.no] = c.max; }
	}

	[Fact]
	public void RestAiTargetAndSettingButtonsCycleAndWrap()
	{
		DataObjectScript DOS = TestScene.Load("Home");
		Assert.Contains("banner: shown", Engine.Reports);
		TestScene.Click(H + "RestButton");
		Assert.Equal(NameData.HOME_COMMENT[1][0], Comment);
		TestScene.Click(H + "AIButton");
		Assert.Equal(NameData.HOME_COMMENT[3][0], Comment);

		// From a fresh save, six presses reach this label and a seventh brings target_obj back to
		// 0, so the button has seven states.
		TestScene.Click(H + "TargetButton", 6);
		Assert.Equal("AUTO[BOSS优先/远]", TestScene.Text(H + "TargetButton/Text"));
		TestScene.Click(H + "TargetButton");
		Assert.Equal(0, (int)DOS.target_obj);
		TestScene.Click(H + "Target2Name");
		Assert.Equal(NameData.HOME_TARGET_MODE[1], TestScene.Text(H + "Target2Name"));
		TestScene.Click(H + "Target2Name");
		Assert.Equal(0, (int)DOS.target_update_mode);

		TestScene.Click(H + "Set0Button");
		Assert.Equal("画面倍率 不保存", TestScene.Text(H + "Set0Button/Text"));
		TestScene.Click(H + "Set3Button");          // default 1 (30 fps) -> 2
		// Setting 3 changes the frame rate at once: value 2 gives 20 fps and value 0 gives 60.
		Assert.Equal(20, Application.targetFrameRate);
		TestScene.Click(H + "Set3Button");          // wraps to 0
		Assert.Equal(NameData.SETTING3[0], TestScene.Text(H + "Set3Button/Text"));
		Assert.Equal(60, Application.targetFrameRate);
		// Each of these settings has two values, so two presses bring it back to 0; setting 3 has
		// three values and is checked above.
		foreach (int n in new[] { 1, 2, 4, 5, 6, 7, 8, 9, 10, 12 })
		{
			TestScene.Click(H + "Set" + n + "Button", 2);
			Assert.Equal(0, DOS.setting_list[n]);
		}
	}

	[Fact]
	public void ChipListShowsUnlockedChipsWithCapsAndClearChipRemovesAll()
	{
		DataObjectScript DOS = TestScene.Load("Home", d => ChipsOwned(d, 25, (0, 1, 5), (3, 2, 4)));
		TestScene.Click(H + "ChipButton");
		// Only the two seeded chips get rows, by chip number: row 0 is chip 0 and row 1 is chip 3.
		Assert.Equal(2, TestScene.Find(Chips).transform.childCount);
		Assert.StartsWith(ChipData.getChipData(0)[3], TestScene.RowText(Chips, 0, "Text1"));
		Assert.Contains("1" + NameData.SRASH + "5", TestScene.RowText(Chips, 0, "Text1"));
		Assert.Contains(NameData.EARTH, TestScene.RowText(Chips, 0, "Text1"));
		Assert.Equal(NameData.CHIP_NEED + NameData.CHIP_MAXUP[1], TestScene.RowText(Chips, 0, "Text5")); // at top rank
		Assert.Equal(NameData.CHIP_NEED + 24, TestScene.RowText(Chips, 1, "Text5"));                     // cap 4 x need 6
		Assert.Equal(NameData.CHIP_MAXUP[0], TestScene.RowText(Chips, 1, "Button/Text"));
		// The count is listed chips over the whole chip table, and the cap line adds the owned
		// counts, 1 + 2 = 3, against the level-25 total of 4.
		Assert.Equal(NameData.LIB_NUM + 2 + NameData.SRASH + ChipData.chip_data.Length, TestScene.Text(H + "infoPanel/numText"));
		Assert.Equal(NameData.CHIP_MAX + "3/4", TestScene.Text(H + "infoPanel/maxChipText"));
		// One press from the fresh value gives ×10, as the max-up test relies on, and three
		// presses return to ×1, so the multiplier has three steps.
		TestScene.Click(H + "infoPanel/BaiButton", 3);
		Assert.Equal(NameData.KAKERU + 1, TestScene.Text(H + "infoPanel/BaiButton/Text"));
		TestScene.Click(H + "infoPanel/CloseButton");
		Assert.False(TestScene.Shown(H + "infoPanel"));

		TestScene.Click(H + "ChipUnSetButton");
		Assert.All(DOS.chip_list.Values, v => Assert.Equal(0, v));
		Assert.Equal(NameData.HOME_COMMENT[20][0], Comment);
	}

	[Fact]
	public void MedalsAreAwardedAtTheirThresholdsAndOthersStayHidden()
	{
		DataObjectScript DOS = TestScene.Load("Home", d =>
		{
			d.enemy_defeat = 99; d.game_year = 2; d.clear_area_list[3] = 1; d.clear_area_list4[5] = 0;
			d.max_rank_level = 49; d.earth_level = 10; d.max_one_punche2 = 500;
		});
		TestScene.Click(H + "MedalButton");
		// Medals are kept by number in medal_list; with these seeds exactly these seven are
		// awarded by the time the list is open.
		Assert.Equal(new[] { 0, 1, 6, 14, 18, 60, 61 }, DOS.medal_list.Keys.OrderBy(k => k));
		Assert.Equal(NameData.LIB_NUM + 7 + NameData.SRASH + MedalData.medal_data.Length, TestScene.Text(H + "infoPanel2/numText"));
		// Rows follow medal numbers and unearned medals stay listed: medal 1 shows column 4 of its
		// data, while medal 2 shows HATENA instead.
		Assert.Equal(MedalData.medal_data[1][4], TestScene.RowText(Medals, 1, "Text2"));
		Assert.Equal(NameData.HATENA, TestScene.RowText(Medals, 2, "Text2"));
		Assert.Equal(NameData.HATENA, TestScene.RowText(Medals, 2, "Text4"));
		TestScene.Click(H + "infoPanel2/CloseButton");
		Assert.False(TestScene.Shown(H + "infoPanel2"));
	}

	[Fact]
	public void PresetIsStoredAppliedRenamedAndCleared()
	{
		DataObjectScript DOS = TestScene.Load("Home", d => ChipsOwned(d, 25, (1, 2, 3), (2, 1, 3)));
		TestScene.Click(H + "ChipSetButton");
		// Button3 stores the counts as a comma list indexed by chip number, so chips 1 and 2 give
		// 0,2,1,0,…, and the row summary lists only non-zero chips as name×count.
		TestScene.Click(Set0 + "/Button3");
		Assert.StartsWith("0,2,1,0,", DOS.chip_set_list1[0]);
		Assert.Equal(ChipData.getChipData(1)[3] + "×2" + NameData.CONMA + ChipData.getChipData(2)[3] + "×1", TestScene.RowText(Sets, 0, "Text2"));

		TestScene.Click(H + "ChipUnSetButton");
		TestScene.Click(H + "ChipSetButton");
		TestScene.Click(Set0 + "/Button");
		Assert.Equal(2, DOS.chip_list[1]);
		Assert.Equal(1, DOS.chip_list[2]);
		Assert.Equal(NameData.HOME_COMMENT[21][0], Comment);
		Assert.False(TestScene.Shown(H + "infoPanel3"));

		TestScene.Click(H + "ChipSetButton");
		// Button4 takes two presses: the first opens the name field with the current name SET1,
		// and the second saves the typed text.
		TestScene.Click(Set0 + "/Button4");
		Assert.Equal("SET1", TestScene.RowText(Sets, 0, "InputField/TextName"));
		TestScene.Type(Set0 + "/InputField", "Boss");
		TestScene.Click(Set0 + "/Button4");
		Assert.Equal("Boss", DOS.chip_set_list_name[0]);
		Assert.Equal("Boss", TestScene.RowText(Sets, 0, "Text1"));

		TestScene.Click(Set0 + "/Button2");
		Assert.Equal(string.Empty, DOS.chip_set_list1[0]);
		Assert.Equal(NameData.INFO_OPT_SET1[5], TestScene.RowText(Sets, 0, "Text2"));
	}

	[Fact]
	public void ApplyingAPresetStopsAtEachChipsCapAndTheTotalCapAndAnEmptyStoreIsRefused()
	{
		DataObjectScript DOS = TestScene.Load("Home", d =>
		{
			ChipsOwned(d, 1, (1, 0, 3), (2, 0, 3));  // total cap ceil(0.1)+1 = 2
			d.chip_set_list1[0] = "0,5,5";
		});
		TestScene.Click(H + "ChipSetButton");
		// Chips fill in number order: chip 1 takes the whole total cap of 2, still under its own
		// cap of 3, which leaves none for chip 2.
		TestScene.Click(Set0 + "/Button");
		Assert.Equal((2, 0), (DOS.chip_list[1], DOS.chip_list[2]));
		DOS.status_level = 25;                      // total cap 4
		TestScene.Click(H + "ChipSetButton");
		// With a total cap of 4, chip 1 stops at its own cap of 3 and chip 2 gets the last 1.
		TestScene.Click(Set0 + "/Button");
		Assert.Equal((3, 1), (DOS.chip_list[1], DOS.chip_list[2]));

		TestScene.Click(H + "ChipUnSetButton");
		TestScene.Click(H + "ChipSetButton");
		// With every count at 0, storing is refused and the earlier preset string stays.
		TestScene.Click(Set0 + "/Button3");
		Assert.Equal("0,5,5", DOS.chip_set_list1[0]);
	}
	[Fact]
	public void MaxUpRaisesTheCapForTheShownCostPerTapAndStopsAtTopRankOrShortResource()
	{
		// The cost is cap × need. Resource 60 covers two steps on chip 3, 24 at cap 4 and 30 at
		// cap 5, which leaves 6.
		DataObjectScript DOS = TestScene.Load("Home", d => { ChipsOwned(d, 25, (0, 1, 3), (3, 2, 4)); d.resource = 60; });
		TestScene.Click(H + "ChipButton");
		Assert.Equal(NameData.CHIP_NEED + 24, TestScene.RowText(Chips, 1, "Text5"));
		TestScene.Click(Chips + "/ChipRow(Clone)#1/Button");
		Assert.Equal(NameData.CHIP_NEED + 30, TestScene.RowText(Chips, 1, "Text5"));
		TestScene.Click(Chips + "/ChipRow(Clone)#1/Button");
		Assert.Equal((6, 6), (DOS.chip_list_max[3], (int)DOS.resource));
		TestScene.Click(Chips + "/ChipRow(Clone)#1/Button");   // 36 needed, 6 held
		Assert.Equal((6, 6), (DOS.chip_list_max[3], (int)DOS.resource));

		DOS.resource = 100;
		TestScene.Click(H + "infoPanel/BaiButton");             // x10 on chip 0 (need 1, top rank 5)
		TestScene.Click(Chips + "/ChipRow(Clone)/Button");
		// Under ×10, chip 0 rises from cap 3 only as far as top rank 5, paying 3 then 4, so
		// resource drops from 100 to 93.
		Assert.Equal((5, 100 - 3 - 4), (DOS.chip_list_max[0], (int)DOS.resource));
		Assert.Equal(NameData.CHIP_MAXUP[1], TestScene.RowText(Chips, 0, "Button/Text"));
		TestScene.Click(Chips + "/ChipRow(Clone)/Button");
		Assert.Equal((5, 93), (DOS.chip_list_max[0], (int)DOS.resource));
	}
}

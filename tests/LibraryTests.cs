/*
 * Drives the library screen through TestScene. Each test seeds found counts in the
 * DataObjectScript before the Library scene loads, opens a list with its button, then reads the
 * found-over-total line and the row texts. Rows are children of the Content object, so row i is
 * child i of the page shown. Tests cover how many kills reveal each enemy detail, which clears
 * make an area found, paging by fifty, and the speed steps of the generator list.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The library (EarthLib with ScrollController) as the host loads it.
public class LibraryTests
{
	const string L = "Canvas/EarthLib/";
	const string Rows = L + "infoPanel/Scroll View/Viewport/Content";

	static string Num => TestScene.Text(L + "infoPanel/numText");
	static string Row(int i, string child) => TestScene.RowText(Rows, i, child);
	static int RowCount => TestScene.Find(Rows).transform.childCount;

	[Fact]
	public void HistoryAndEachListShowFoundOverTotal()
	{
		TestScene.Load("Library", DOS => {
			DOS.enemy_list[3] = 1;
			DOS.sub_weapon_list[3] = 7;
			DOS.generator_list[5] = 4;
			DOS.ship_list[1] = 10; DOS.dev_ship_list[1] = 3;
			DOS.ship_type_list[0] = 900;
			DOS.earth_level = 6;
			DOS.clear_area_list2[3] = 5;
		});
		Assert.Contains("banner: shown", Engine.Reports);
		TestScene.Click(L + "HistoryButton");
		Assert.Equal(NameData.LIB_COMMENT[2][0], TestScene.Text(L + "CommentLine/Comment"));

		int weapons = Enumerable.Range(0, 3).Sum(k => WeaponData.getWeaponDataSortList(k).Length);
		// Level rows count as found when their column 1 is at most the seeded earth_level of 6,
		// and area 3 counts through clear_area_list2.
		var lists = new (string button, string num)[] {
			("EnemyButton", "1/" + EnemyData.enemy_data.Length),
			("WeaponButton", "4/" + weapons),                     // main 0, sub 0 and 3, barrage 0
			("GeneButton", "2/" + GeneratorData.generator_data.Length),
			("ShipButton", "2/" + PlayerData.player_data.Length),
			("ShipTypeButton", "1/" + PlayerData.ship_type_data.Length),
			("EarthLevelButton", EarthLevelData.earth_level_data.Count(r => int.Parse(r[1]) <= 6) + "/" + EarthLevelData.earth_level_data.Length),
			("AreaButton", "1/" + StageData.area_data.Length) };
		foreach (var (button, num) in lists)
		{
			TestScene.Click(L + button);
			Assert.Equal(NameData.LIB_NUM + num, Num);
		}
		// The area row lists six clear counts, and the 5 stored in clear_area_list2 shows in the
		// third.
		Assert.Equal(NameData.LIB_CLEARNUM + "一般兵0,熟练兵0,强化兵5,亲卫队0,觉醒者0,光化者0", Row(0, "Text31"));

		TestScene.Click(L + "ShipTypeButton");
		Assert.Equal(NameData.LIB_JUKURENLV + 4, Row(0, "Text6"));   // 1 + 900/300
		TestScene.Click(L + "infoPanel/CloseButton");
		Assert.False(TestScene.Shown(L + "infoPanel"));
	}

	[Fact]
	public void EnemyDetailOpensStepByStepWithTheKillCount()
	{
		// Enemy i gets kills[i] kills and enemy 0 gets none. The name shows at 1 kill, armor at 3,
		// main weapon at 4, sub at 5, barrage at 6, generator at 7, and the design at 30 but not
		// at 29.
		int[] kills = { 0, 1, 2, 3, 4, 5, 6, 7, 29, 30 };
		TestScene.Load("Library", DOS => { for (int i = 1; i < kills.Length; i++) DOS.enemy_list[i] = kills[i]; });
		TestScene.Click(L + "EnemyButton");
		string[] E(int i) => EnemyData.enemy_data[i];
		string H = NameData.HATENA;
		Assert.Equal(H, Row(0, "Text1"));
		Assert.Equal(E(1)[2], Row(1, "Text1"));
		Assert.Equal(NameData.NAME_ARMOR + H, Row(2, "Text2"));            // 2 kills: image only
		Assert.Equal(NameData.NAME_ARMOR + E(3)[5], Row(3, "Text2"));
		Assert.Equal(NameData.NAME_MAIN + H, Row(3, "Text3"));
		Assert.Equal(NameData.NAME_MAIN + WeaponData.getWeaponDataMain(int.Parse(E(4)[10]))[2], Row(4, "Text3"));
		Assert.Equal(NameData.NAME_SUB + H, Row(4, "Text4"));
		Assert.Equal(NameData.NAME_SUB + WeaponData.getWeaponDataSub(int.Parse(E(5)[11]))[2], Row(5, "Text4"));
		Assert.Equal(NameData.NAME_BARRAGE + WeaponData.getWeaponDataBarrage(int.Parse(E(6)[12]))[2], Row(6, "Text5"));
		Assert.Equal(NameData.NAME_GENE + H, Row(6, "Text6"));
		Assert.Equal(NameData.NAME_GENE + GeneratorData.getGeneratorData(int.Parse(E(7)[13]))[1], Row(7, "Text6"));
		Assert.Equal(NameData.LIB_SEKKEI + H, Row(8, "Text7"));
		Assert.Equal(NameData.LIB_SEKKEI + PlayerData.player_data[int.Parse(E(9)[15])][2], Row(9, "Text7"));
		Assert.Equal(NameData.DEFEAT_S + 30, Row(9, "Text8"));
		// Nine enemies, numbers 1 to 9, have kills and count as found.
		Assert.Equal(NameData.LIB_NUM + "9/" + EnemyData.enemy_data.Length, Num);
	}

	[Fact]
	public void AnAreaIsFoundFromAnyOfTheSixClearListsButNotFromSoloClears()
	{
		TestScene.Load("Library", DOS => {
			DOS.clear_area_list5[2] = 1;
			DOS.clear_area_list_solo[4] = "1,0,0,0,0,0";
			DOS.dev_area_list[2] = "0,0,40,0,0,0,0,0,0";
			// warn_area matches area 2, which adds the warning bonus to the development shown for
			// that area.
			DOS.warn_area = 2;
		});
		TestScene.Click(L + "AreaButton");
		// Only area 2 is listed: clear_area_list5 makes it found, while the solo clear for area 4
		// does not.
		Assert.Equal(1, RowCount);
		Assert.StartsWith("2:", Row(0, "Text0"));
		Assert.Equal(NameData.AREA_DEV[7] + 50 + NameData.PER, Row(0, "Text1"));   // 40 + warning bonus 10
	}

	[Fact]
	public void PagesHoldFiftyAndStopAtBothEnds()
	{
		DataObjectScript DOS = TestScene.Load("Library");
		// last is the zero-based index of the final page: with 120 enemies it would be 2, shown as
		// page 3 with 20 rows.
		int n = EnemyData.enemy_data.Length, last = n / 50;
		TestScene.Click(L + "EnemyButton");
		Assert.Equal(50, RowCount);                     // page 1 holds No.0-49
		// Going back from the first page stays there, and the page text is 1-based.
		TestScene.Click(L + "infoPanel/PrePageButton");
		Assert.Equal("1", TestScene.Text(L + "infoPanel/PageText"));
		TestScene.Click(L + "infoPanel/NextPageButton");
		Assert.Equal(50, RowCount);
		Assert.Equal(NameData.NOPOCHI + EnemyData.enemy_data[50][0], Row(0, "Text0"));
		// There are more presses than pages left, so lib_page must stop at last.
		TestScene.Click(L + "infoPanel/NextPageButton", last + 2);
		Assert.Equal(last, (int)DOS.lib_page);
		Assert.Equal((last + 1).ToString(), TestScene.Text(L + "infoPanel/PageText"));
		Assert.Equal(n - 50 * last, RowCount);
		TestScene.Click(L + "infoPanel/CloseButton");
		Assert.Equal(0, (int)DOS.lib_page);
	}

	[Fact]
	public void TheLastStarReactorTierKeepsTheStepOfItsBlock()
	{
		// Generators 77 to 79 end one block, and the last tier must step by the same amount as the
		// tier before it.
		TestScene.Load("Library", DOS => { for (int g = 77; g <= 79; g++) DOS.generator_list[g] = 1; });
		TestScene.Click(L + "GeneButton");
		// Speed is the number that follows the EQUIP_GENE_NAME[3] prefix in Text5.
		int Speed(int row) => int.Parse(Row(row, "Text5").Substring(NameData.EQUIP_GENE_NAME[3].Length));
		Assert.Equal(Speed(2) - Speed(1), Speed(3) - Speed(2));   // rows: generators 2, 77, 78, 79
	}
}

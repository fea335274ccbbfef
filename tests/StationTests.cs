/*
 * Drives the space station screen through TestScene. Fleet seeds unlocked models and gold before
 * the Station scene loads. Tests press row buttons by index and compare gold with Cost, and
 * Restart checks what was saved.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The space station (SpaceBase and its three lists) as the host loads it.
public class StationTests
{
	const string B = "Canvas/SpaceBase/";
	/// <summary>
	/// Row paths end in '#' so the row index can be appended.
	/// </summary>
	const string Rows = B + "infoPanel/Scroll View/Viewport/Content/BaseShipRow(Clone)#";
	const string Sets = B + "infoPanel2/Scroll View/Viewport/Content/BaseSetRow(Clone)#";

	// Models 1, 2 and 5 unlocked, none deployed.
	static void Fleet(DataObjectScript DOS, int gold, int earth_level)
	{
		DOS.consortship_list = new Dictionary<int, int> { { 1, 0 }, { 2, 0 }, { 5, 0 } };
		DOS.dev_ship_list = new Dictionary<int, int> { { 0, 1 }, { 1, 1 }, { 2, 1 }, { 5, 1 } };
		DOS.gold = gold;
		DOS.earth_level = earth_level;
	}

	/// <summary>
	/// Gives the price of one ship of a model from columns 26 and 27 of its row and the earth
	/// level, as the screen shows it.
	/// </summary>
	static int Cost(int ship_no, int earth_level)
	{
		string[] p = PlayerData.getPlayerData(ship_no);
		return FunctionScript.checkNeedGold(int.Parse(p[26]), 1, int.Parse(p[27]), earth_level);
	}

	[Fact]
	public void ShipsAreListedSelectedAddedGroupedRemovedAndSaved()
	{
		DataObjectScript DOS = TestScene.Load("Station", d => Fleet(d, 2000, 2));
		TestScene.Click(B + "ShipButton");
		Assert.Equal(NameData.DOCK_COST + Cost(2, 2), TestScene.Text(Rows + "1/Text3"));
		TestScene.Click(Rows + "1/PlusButton");
		TestScene.Click(Rows + "1/PlusButton");
		// Two ships of model 2 fit at earth level 2; after that the cost line shows ERROR_SHIP_CHK
		// and two costs are gone from gold.
		Assert.Equal(NameData.DOCK_NUM + 2, TestScene.Text(Rows + "1/Text5"));
		Assert.Equal(NameData.ERROR_SHIP_CHK, TestScene.Text(Rows + "1/Text3"));
		Assert.Equal(2000 - 2 * Cost(2, 2), (int)DOS.gold);

		// Selecting a row closes the panel and names the model on ShipButton, and the team and
		// minus buttons then act on that model.
		TestScene.Click(Rows + "1/Button");
		Assert.False(TestScene.Shown(B + "infoPanel"));
		Assert.Equal(NameData.DOCK_NAME + "试作宇宙战斗机X0", TestScene.Text(B + "ShipButton/Text"));
		TestScene.Click(B + "TeamButton");
		Assert.Equal(NameData.DOCK_TEAM + NameData.GROUP[1], TestScene.Text(B + "TeamButton/Text"));
		TestScene.Click(B + "MinusButton");
		Assert.Equal(NameData.DOCK_ALLNUM + 1, TestScene.Text(B + "BaseAllNum"));

		TestScene.Click(B + "OptButton");                      // hide models with no ship deployed
		Assert.Equal(NameData.DOCK_NUM + 1, TestScene.Text(Rows + "0/Text5"));
		// Row 1 is gone, and row 0 is now model 2 with its one ship.
		Assert.Null(Engine.Find(Rows + "1"));

		DOS = TestScene.Restart("Title");
		Assert.Equal((1, 1, 1), (DOS.consortship_list[2], DOS.consortship_group_list[2], (int)DOS.info_opt1));
	}

	[Fact]
	public void AddingIsRefusedAtTheLimitAndWithoutGoldAndRemovingStopsAtZero()
	{
		DataObjectScript DOS = TestScene.Load("Station", d => Fleet(d, Cost(1, 1) + 10, 1));
		TestScene.Click(B + "ShipButton");
		// At earth level 1 the second add is refused with BASE_COMMENT[2], which leaves one ship
		// and 10 gold.
		TestScene.Click(Rows + "0/PlusButton", 2);
		Assert.Equal(NameData.BASE_COMMENT[2][0], TestScene.Text(B + "BaseComment"));
		Assert.Equal((1, 10), (DOS.consortship_list[1], (int)DOS.gold));
		// Model 2 costs more than the 10 left, so BASE_COMMENT[3] refuses it and no gold moves.
		TestScene.Click(Rows + "1/PlusButton");
		Assert.Equal(NameData.BASE_COMMENT[3][0], TestScene.Text(B + "BaseComment"));
		Assert.Equal((0, 10), (DOS.consortship_list[2], (int)DOS.gold));
		TestScene.Click(Rows + "0/MinusButton", 2);
		Assert.Equal(0, DOS.consortship_list[1]);
	}

	[Fact]
	public void PresetStoresCountsAndGroupsAndIsAppliedOverTheFleet()
	{
		DataObjectScript DOS = TestScene.Load("Station", d => {
			Fleet(d, 5000, 5);
			d.consortship_list[1] = 2;
			d.consortship_group_list[1] = 2;
			// Preset 1 holds 3 ships of model 2 in group 1, and both lists are indexed by ship
			// number.
			d.ship_set_list1[1] = "0,0,3";
			d.ship_set_list2[1] = "0,0,1";
		});
		TestScene.Click(B + "SetButton");
		TestScene.Click(Sets + "0/Button3");
		Assert.StartsWith("0,2,0,0,0,0,", DOS.ship_set_list1[0]);
		Assert.StartsWith("0,2,0,0,0,0,", DOS.ship_set_list2[0]);
		Assert.Equal("[" + NameData.GROUP[2] + "]宇宙作业艇D51" + NameData.KAKERU + 2, TestScene.Text(Sets + "0/Text2"));

		TestScene.Click(Sets + "1/Button");
		Assert.False(TestScene.Shown(B + "infoPanel2"));
		// Applying replaces the fleet: model 1 drops to 0 with no gold back, and model 2's three
		// ships cost 3 × Cost(2, 5).
		Assert.Equal((0, 3, 1), (DOS.consortship_list[1], DOS.consortship_list[2], DOS.consortship_group_list[2]));
		Assert.Equal(5000 - 3 * Cost(2, 5), (int)DOS.gold);

		TestScene.Click(B + "SetButton");
		TestScene.Click(Sets + "0/Button2");
		Assert.Equal("", TestScene.Restart("Title").ship_set_list1[0]);
	}

	[Fact]
	public void AModelIsListedAndChosenByItsNumberWhereverItsRowStands()
	{
		string[][] table = PlayerData.player_data;
		try
		{
			// Rows 1 and 2 swap in a copy of the outer array; no row is edited, so reassigning the
			// table in finally restores it.
			PlayerData.player_data = (string[][])table.Clone();
			(PlayerData.player_data[1], PlayerData.player_data[2]) = (table[2], table[1]);
			DataObjectScript DOS = TestScene.Load("Station", d => { Fleet(d, 0, 1); d.consortship_list.Remove(1); });
			TestScene.Click(B + "ShipButton");
			// With model 1 removed, the first row is model 2 even though its data now sits at
			// index 1, so rows go by model number.
			Assert.StartsWith("试作宇宙战斗机X0", TestScene.Text(Rows + "0/Text1"));
			TestScene.Click(Rows + "0/Button");
			Assert.Equal(NameData.DOCK_NAME + "试作宇宙战斗机X0", TestScene.Text(B + "ShipButton/Text"));
		}
		finally { PlayerData.player_data = table; }
	}
}

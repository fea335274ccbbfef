/*
 * Works the space dock through clicks. It chooses hull, main weapon, generator and escort from
 * lists, cycles weapons past type filters, removes a weapon, and stores, names, applies and clears
 * equipment presets. It then checks labels, the weight line and what a Restart reads back from the
 * save. Owned gives every test the same small inventory.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The space dock (SpaceDock with the EquipScript, EquipGene and EquipSubShip panels) as the host loads it.
public class DockTests
{
	const string D = "Canvas/SpaceDock/";
	const string E = "Canvas/EquipObj(Clone)/EquipPanel/";
	const string Content = "/Scroll View/Viewport/Content/";

	// Owns main weapons 0-3 (types 1, 2, 5, 8), hulls 0 and 5, generators 2 and 5, escorts 2 and 7; filters all on.
	static void Owned(DataObjectScript DOS)
	{
		DOS.main_weapon_list = new Dictionary<int, int> { { 0, 1 }, { 1, 2 }, { 2, 1 }, { 3, 1 } };
		DOS.ship_list = new Dictionary<int, int> { { 0, 0 }, { 5, 0 } };
		DOS.generator_list = new Dictionary<int, int> { { 2, 1 }, { 5, 1 } };
		DOS.subship_list = new Dictionary<int, int> { { 2, 1 }, { 7, 1 } };
		// Escort 7's value of 3 is the level the escort panel shows for it in the first test.
		DOS.dev_ship_list = new Dictionary<int, int> { { 0, 1 }, { 2, 1 }, { 5, 1 }, { 7, 3 } };
		for (int i = 0; i < DOS.weapon_type_out_list.Count; i++) DOS.weapon_type_out_list[i] = 1;
	}

	static void CloseEquip(string panel)
	{
		TestScene.Click(panel + "CloseButton");
		Engine.Frame();
	}

	[Fact]
	public void HullWeaponGeneratorAndEscortAreChosenFromTheListsAndSaved()
	{
		DataObjectScript DOS = TestScene.Load("Dock", Owned);
		TestScene.Click(D + "ShipButton");
		// Row 1 of the hull list is hull 5, and picking it closes the list.
		TestScene.Click(D + "infoPanel" + Content + "DockShipRow(Clone)#1/Button");
		Assert.Equal(NameData.DOCK_NAME + "轻巡洋舰", TestScene.Text(D + "ShipButton/Text"));
		Assert.False(TestScene.Shown(D + "infoPanel"));

		TestScene.Click(D + "MainButton");
		TestScene.Click(E + "ListButton");
		// Row 2 is main weapon 2, whose power reads 14+2.
		TestScene.Click(E + "infoPanel" + Content + "EWRow(Clone)#2/Button");
		Assert.Equal(NameData.EQUIP_NAME[4] + "14+2", TestScene.Text(E + "EquipPower"));
		CloseEquip(E);
		Assert.Equal(NameData.NAME_MAIN + "主炮2", TestScene.Text(D + "MainButton/Text"));

		const string G = "Canvas/EquipGeneObj(Clone)/EquipGenePanel/";
		TestScene.Click(D + "GeneButton");
		// One Next press moves from generator 2 to generator 5, the second of the two owned.
		TestScene.Click(G + "NextButton");
		Assert.Equal("2/2", TestScene.Text(G + "EquipGeneNum"));
		CloseEquip(G);
		Assert.Equal(NameData.NAME_GENE + GeneratorData.getGeneratorData(5)[1], TestScene.Text(D + "GeneButton/Text"));

		const string S = "Canvas/EquipSubShipObj(Clone)/EquipSubShipPanel/";
		TestScene.Click(D + "SubShipButton");
		TestScene.Click(S + "ListButton");
		// Row 1 is escort 7, shown at level 3.
		TestScene.Click(S + "infoPanel" + Content + "ESRow(Clone)#1/Button");
		Assert.Equal(NameData.EQUIP_SUBSHIP_NAME[5] + 3, TestScene.Text(S + "EquipSubShipLevel"));
		CloseEquip(S);
		Assert.Equal(NameData.NAME_SUBSHIP_NAME + "宇宙战斗机X1", TestScene.Text(D + "SubShipButton/Text"));

		// The Title restart proves all four choices were saved.
		DOS = TestScene.Restart("Title");
		Assert.Equal((5, 2, 5, 7), ((int)DOS.ship_no, (int)DOS.main_weapon_no, (int)DOS.generator_no, (int)DOS.subship_no));
	}

	[Fact]
	public void CyclingSkipsFilteredTypesAndRemovingEmptiesTheSlot()
	{
		DataObjectScript DOS = TestScene.Load("Dock", d => { Owned(d); d.weapon_type_out_list[2] = 0; d.ship_type_out_list[0] = 1; });
		TestScene.Click(D + "NextShipButton");                  // hull 5 (type 0) is let through
		Assert.Equal(5, (int)DOS.ship_no);
		TestScene.Click(D + "MainButton");
		TestScene.Click(E + "NextButton");                      // weapon 1 is type 2, filtered out
		Assert.Equal(2, (int)DOS.main_weapon_no);
		TestScene.Click(E + "EquipFList");
		TestScene.Click(E + "infoPanel2" + Content + "FWRow(Clone)#3/Button");   // type 8 off
		TestScene.Click(E + "NextButton");
		Assert.Equal(-1, (int)DOS.main_weapon_no);              // weapon 3 skipped, wraps to the empty slot
		TestScene.Click(E + "infoPanel2/AllButton");            // all types on
		// Going back from the empty slot wraps to the last owned weapon, 3, now that type 8 is on
		// again.
		TestScene.Click(E + "PreButton");
		Assert.Equal(3, (int)DOS.main_weapon_no);

		// Removing empties the main slot, the equip title and the dock label, and the empty slot
		// is saved.
		TestScene.Click(E + "EquipRemoveButton");
		Assert.Equal(-1, (int)DOS.main_weapon_no);
		Assert.Equal(NameData.EQUIP_NAME[0] + NameData.NAME_NOTTHING, TestScene.Text(E + "EquipTilte"));
		CloseEquip(E);
		Assert.Equal(NameData.NAME_MAIN + NameData.NAME_NOTTHING, TestScene.Text(D + "MainButton/Text"));
		Assert.Equal(-1, (int)TestScene.Restart("Title").main_weapon_no);
	}

	[Fact]
	public void PresetIsStoredRenamedAppliedAndClearedAndTheWeightFollows()
	{
		DataObjectScript DOS = TestScene.Load("Dock", d => {
			Owned(d);
			d.chip_list[41] = 250;                               // main weapon weight -25 %, rounded up
			d.equip_set_list1[1] = "1,0,-1,-1,2,-1";                // D51: main weapon over its capacity 6
		});
		const string P = D + "infoPanel2" + Content;
		TestScene.Click(D + "SetButton");
		// Button3 stores the current equipment into preset 0, in the order ship, main, sub,
		// barrage, generator and a last field.
		TestScene.Click(P + "DockSetRow(Clone)#0/Button3");
		Assert.Equal("0,0,0,0,2,-1", DOS.equip_set_list1[0]);
		// Button4 opens the name field, and a second press keeps the typed name.
		TestScene.Click(P + "DockSetRow(Clone)#0/Button4");
		TestScene.Type(P + "DockSetRow(Clone)#0/InputField", "Fleet A");
		TestScene.Click(P + "DockSetRow(Clone)#0/Button4");
		Assert.Equal("Fleet A", TestScene.Text(P + "DockSetRow(Clone)#0/Text1"));

		// Preset 0 is overwritten directly; then its Button applies it and closes the list.
		DOS.equip_set_list1[0] = "5,1,-1,0,5,-1";
		TestScene.Click(P + "DockSetRow(Clone)#0/Button");
		Assert.False(TestScene.Shown(D + "infoPanel2"));
		Assert.Equal((5, 1, -1, 0, 5), ((int)DOS.ship_no, (int)DOS.main_weapon_no, (int)DOS.sub_weapon_no, (int)DOS.barrage_weapon_no, (int)DOS.generator_no));
		int weight = 7 + 4 + int.Parse(GeneratorData.getGeneratorData(5)[5]);   // main 1: 10 - 3; barrage 0: 4
		// Against the limit of 60 the load fits, and the dock comment is group 0's first line.
		Assert.Equal(NameData.NAME_MAX_WEIGHT + weight + "/60", TestScene.Text(D + "DockWeight"));
		Assert.Equal(NameData.DOCK_COMMENT[0][0], TestScene.Text(D + "DockComment"));

		TestScene.Click(D + "SetButton");
		// Preset 1 swaps to hull 1. Main 0's 7 plus generator 2's weight is shown against that
		// hull's limit of 6, and the comment moves to group 1.
		TestScene.Click(P + "DockSetRow(Clone)#1/Button");
		Assert.Equal(NameData.NAME_MAX_WEIGHT + (7 + int.Parse(GeneratorData.getGeneratorData(2)[5])) + "/6", TestScene.Text(D + "DockWeight"));
		Assert.Equal(NameData.DOCK_COMMENT[1][0], TestScene.Text(D + "DockComment"));

		TestScene.Click(D + "SetButton");
		// Button2 clears preset 0's equipment but keeps its name. The save keeps hull 1 from the
		// last applied preset.
		TestScene.Click(P + "DockSetRow(Clone)#0/Button2");
		DOS = TestScene.Restart("Title");
		Assert.Equal(("", "Fleet A", 1), (DOS.equip_set_list1[0], DOS.equip_set_list_name[0], (int)DOS.ship_no));
	}

	[Fact]
	public void ASavedSetListOfTenOrFewerIsFilledUpToTwentySlots()
	{
		// Runs once with an empty list and once with ten entries; opening the preset list must pad
		// both to 20 stored strings and 20 rows.
		foreach (int n in new[] { 0, 10 })
		{
			DataObjectScript DOS = TestScene.Load("Dock", d => { Owned(d); d.equip_set_list1.RemoveRange(n, 20 - n); });
			TestScene.Click(D + "SetButton");
			Assert.Equal(20, DOS.equip_set_list1.Count);
			Assert.Equal(20, TestScene.Find(D + "infoPanel2/Scroll View/Viewport/Content").transform.childCount);
		}
	}
}

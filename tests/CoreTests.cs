/*
 * Checks the weight sums and the save round trip on the Title scene's data object.
 */
using Xunit;

public class CoreTests
{
	[Fact]
	public void WeightCountsEquippedPartsLessTheChipCutsAndMaxWeightAddsProficiency()
	{
		DataObjectScript DOS = TestScene.Load("Title");
		DOS.ship_no = 0;
		DOS.main_weapon_no = 20;     // weight 12
		DOS.sub_weapon_no = 0;       // weight 6
		DOS.barrage_weapon_no = -1;  // not equipped: nothing
		DOS.generator_no = 2;        // weight 1
		DOS.subship_no = 1;          // weight 10, no chip cut
		DOS.chip_list[41] = 300;     // 12 - ceil(3.6) = 8
		DOS.chip_list[42] = 500;     // 6 - 3 = 3
		DOS.chip_list[43] = 500;     // no barrage: no effect
		DOS.chip_list[49] = 1000;    // 1 - 1 = 0
		// After the cuts, main 8, sub 3, generator 0 and sub ship 10 add up to 21.
		Assert.Equal(21, FunctionScript.getWeight(DOS));

		DOS.status_list[19] = 50;
		DOS.ship_type_list[25] = 300 * 104; // proficiency level 105: +6
		// status_list[19] gives 50 and the proficiency bonus gives 6, so 56.
		Assert.Equal(56, FunctionScript.getMaxWeight(DOS));
	}

	[Fact]
	public void SavedGameIsReadBackByAFreshDataObject()
	{
		DataObjectScript DOS = TestScene.Load("Title");
		DOS.gold = 12345;
		DOS.main_weapon_list[7] = 3;
		DOS.equip_set_list1[4] = "0,7,0,0,2,-1";
		// Restart builds a new data object, which must read back the gold, the weapon count and
		// the preset string, with the preset list at its full 20 slots.
		DOS.Save();

		DataObjectScript loaded = TestScene.Restart("Title");
		Assert.NotSame(DOS, loaded);
		Assert.Equal(12345, (int)loaded.gold);
		Assert.Equal(3, loaded.main_weapon_list[7]);
		Assert.Equal("0,7,0,0,2,-1", loaded.equip_set_list1[4]);
		Assert.Equal(20, loaded.equip_set_list1.Count);
	}
}

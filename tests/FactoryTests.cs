/*
 * Exercises the factory screen through its tab buttons and the scrolled rows it spawns as
 * FactoryItem(Clone). Expected gold and resource costs are recomputed from PlayerData, WeaponData
 * and GeneratorData columns, so they follow the tables. After a row's button is pressed, the tests
 * check the DataObjectScript lists, the labels and, through a Title restart, what was saved. The
 * last test edits table rows in place and restores them in finally, so other tests see the
 * original data.
 */
using UnityEngine;
using Xunit;

// The weapons factory (EarthFactryScript with ScrollControllerFactory and its row script) as the host loads it.
public class FactoryTests
{
	const string F = "Canvas/EarthFactry/";
	const string Rows = F + "infoPanel/Scroll View/Viewport/Content";

	/// <summary>
	/// Reads the named child of the i-th spawned row under the scroll content.
	/// </summary>
	static string Row(int i, string child) => TestScene.RowText(Rows, i, child);
	/// <summary>
	/// The rows are clones with one name; the #row suffix selects which clone's button is pressed.
	/// </summary>
	static void Press(int row) => TestScene.Click(Rows + "/FactoryItem(Clone)#" + row + "/Button");
	/// <summary>
	/// Table rows hold numbers as strings, so each cost column is parsed where it is used.
	/// </summary>
	static int Cost(string[] row, int col) => int.Parse(row[col]);

	[Fact]
	public void BuildAShipFromItsBlueprintThenEnhanceAnOwnedOneAndBothAreSaved()
	{
		DataObjectScript DOS = TestScene.Load("Factory", D => {
			D.gold = 100000; D.resource = 100000;
			D.dev_ship_list[1] = 3; D.ship_list[1] = 10;   // owned, level 3, proficiency 10
			D.dev_ship_list[2] = 5;                        // blueprint only
		});
		Assert.Contains("banner: shown", Engine.Reports);
		TestScene.Click(F + "ShipButton");
		Assert.Equal(NameData.FACT_B[7], Row(0, "Button/Text"));   // ship 0 is never enhanced
		// Owned ship 1 shows the enhance label FACT_B[5]; blueprint-only ship 2 shows the build
		// label FACT_B[1].
		Assert.Equal(NameData.FACT_B[5], Row(1, "Button/Text"));
		Assert.Equal(NameData.FACT_B[1], Row(2, "Button/Text"));

		string[] s2 = PlayerData.player_data[2];
		// The build price is checkGold over columns 26 and 27 of ship 2's row, with the blueprint
		// level 5.
		int build = FunctionScript.checkGold(Cost(s2, 26), 5, Cost(s2, 27));
		Press(2);
		Assert.Equal(100000 - build, (int)DOS.gold);
		// Building sets the ship's proficiency entry to 1, adds one subship and leaves the consort
		// count at 0.
		Assert.Equal(1, DOS.ship_list[2]);
		Assert.Equal(1, DOS.subship_list[2]);
		Assert.Equal(0, DOS.consortship_list[2]);

		// enhance: gold base*lv/4 and resource base*lv²/10 rounded up, each less half the proficiency in percent
		string[] s1 = PlayerData.player_data[1];
		// Level 3 with proficiency 10 gives gold = ceil(ceil(base·3/4)·0.95) and resource =
		// ceil(ceil(base·9/10)·0.95); 0.95 is 100% less 10/2 percent.
		int gold = Mathf.CeilToInt(Mathf.CeilToInt(Cost(s1, 26) * 3 / 4f) * 0.95f), res = Mathf.CeilToInt(Mathf.CeilToInt(Cost(s1, 20) * 9 / 10f) * 0.95f);
		Assert.Equal(NameData.NAME_EGOLD + FunctionScript.changeNumberToS(gold), Row(1, "Text5"));
		Press(1);
		Assert.Equal(100000 - build - gold, (int)DOS.gold);
		Assert.Equal(100000 - res, (int)DOS.resource);
		Assert.Equal(4, DOS.dev_ship_list[1]);
		// Enhancing raises the development level from 3 to 4 and resets proficiency to 0.
		Assert.Equal(0, DOS.ship_list[1]);
		Assert.Equal(NameData.GOLD_S + FunctionScript.changeNumberToS(100000 - build - gold), TestScene.Text(F + "infoPanel/goldText"));

		// After the reload the enhance, the build and the remaining gold are all still present.
		DataObjectScript again = TestScene.Restart("Title");
		Assert.Equal(4, again.dev_ship_list[1]);
		Assert.Equal(1, again.ship_list[2]);
		Assert.Equal(100000 - build - gold, (int)again.gold);
	}

	[Fact]
	public void TimesTenDevelopsUntilGoldRunsOutAndConsumesThePrerequisite()
	{
		string[] w1 = WeaponData.getWeaponDataMain(1);
		int need = Cost(w1, 25), pre = Cost(w1, 23), preLv = Cost(w1, 24);
		// Gold covers three and a half development prices, and the prerequisite weapon stands at
		// 50.
		DataObjectScript DOS = TestScene.Load("Factory", D => { D.gold = need * 3 + need / 2; D.main_weapon_list[pre] = 50; });
		TestScene.Click(F + "MainButton");
		// In times-ten mode one press develops as often as gold allows, here three times. Each
		// time consumes preLv from the prerequisite and leaves half a price in gold.
		TestScene.Click(F + "infoPanel/BaiButton");
		Assert.Equal(NameData.KAKERU + 10, TestScene.Text(F + "infoPanel/BaiButton/Text"));
		Press(1);
		Assert.Equal(3, DOS.main_weapon_list[1]);
		Assert.Equal(50 - 3 * preLv, DOS.main_weapon_list[pre]);
		Assert.Equal(need / 2, (int)DOS.gold);
		// With gold now short, the row shows FACT_B[3], the same label a one-gold shortfall
		// produces below.
		Assert.Equal(NameData.FACT_B[3], Row(1, "Button/Text"));
		// After four clicks in all, bai_factory holds 1.
		TestScene.Click(F + "infoPanel/BaiButton", 3);
		Assert.Equal(1, (int)DOS.bai_factory);
	}

	[Fact]
	public void DevelopmentIsRefusedForGoldForPrerequisiteLevelAndAtMaxLevel()
	{
		string[] w2 = WeaponData.getWeaponDataMain(2), g = GeneratorData.getGeneratorData(3);
		DataObjectScript DOS = TestScene.Load("Factory", D => {
			D.gold = 1000000;
			D.main_weapon_list[Cost(w2, 23)] = Cost(w2, 24) - 1;   // main 2 lacks its prerequisite level
			// Weapon 0 already sits at weapon_level_max, so developing it must be refused.
			D.main_weapon_list[0] = D.weapon_level_max;
			// Generator 3's prerequisite is met at exactly its required level, which leaves gold
			// as the only limit.
			D.generator_list[Cost(g, 7)] = Cost(g, 8);
		});
		TestScene.Click(F + "MainButton");
		// FACT_B[4] marks the row whose prerequisite level is too low.
		Assert.Equal(NameData.FACT_B[4], Row(2, "Button/Text"));
		Press(2);
		Press(0);
		// Neither press changed anything: weapon 2 has no entry, weapon 0 stays at the max and
		// gold is untouched.
		Assert.False(DOS.main_weapon_list.ContainsKey(2));
		Assert.Equal((int)DOS.weapon_level_max, DOS.main_weapon_list[0]);
		Assert.Equal(1000000, (int)DOS.gold);

		// One gold short of generator 3's price in column 9 is refused; the exact price is
		// accepted and spends all of it.
		DOS.gold = Cost(g, 9) - 1;
		TestScene.Click(F + "GeneButton");
		Assert.Equal(NameData.FACT_B[3], Row(0, "Button/Text"));
		Press(0);
		Assert.False(DOS.generator_list.ContainsKey(3));
		DOS.gold = Cost(g, 9);
		Press(0);
		Assert.Equal(1, DOS.generator_list[3]);
		Assert.Equal(0, (int)DOS.gold);

		TestScene.Click(F + "BreakButton");   // display only: every owned weapon, no action
		Assert.Equal(NameData.FACT_B[0], Row(0, "Button/Text"));
		TestScene.Click(F + "infoPanel/CloseButton");
		Assert.False(TestScene.Shown(F + "infoPanel"));
	}

	[Fact]
	public void AnOwnedShipWithNoDevelopmentLevelIsEnhancedToLevelOne()
	{
		DataObjectScript DOS = TestScene.Load("Factory", D => D.ship_list[5] = 1);   // picked up in battle, never developed
		TestScene.Click(F + "ShipButton");
		// Get returns the first row. Its devAction and CreateShip are called directly for ship 5,
		// which is owned but has no dev_ship_list entry.
		ScrollControllerFactory2 row = TestScene.Get<ScrollControllerFactory2>(Rows + "/FactoryItem(Clone)");
		row.devAction();   // ship 0 is never enhanced
		row.CreateShip(5);
		Engine.Frame();
		Assert.Equal(1, DOS.dev_ship_list[5]);
		// Row 1's Text1 ends with the level marker TENIOHA[8] followed by 1.
		Assert.EndsWith(NameData.TENIOHA[8] + 1, Row(1, "Text1"));
	}

	[Fact]
	public void APrerequisiteFromTheOtherTableIsReadAndConsumedThere()
	{
		string[] gene1 = GeneratorData.generator_data[1], main1 = WeaponData.weapon_data_main[1];
		try
		{
			GeneratorData.generator_data[1] = new[] { "1", gene1[1], "2", "1", "1", "1", "0", "0", "1", "100" };   // needs main weapon 0 at Lv1
			DataObjectScript DOS = TestScene.Load("Factory");
			TestScene.Click(F + "GeneButton");
			// The requirement text names main weapon 0 from the weapon table, so the generator
			// row's prerequisite was looked up in the other table.
			Assert.Equal(NameData.FACT_DEV_GENE[1] + WeaponData.getWeaponDataMain(0)[2] + NameData.FACT_DEV_GENE[2] + 1 + NameData.FACT_DEV_GENE[5] + 1 + NameData.FACT_DEV_GENE[6], Row(0, "Text3"));
			Assert.Equal(NameData.FACT_B[1], Row(0, "Button/Text"));
			Press(0);
			// Development leaves generator 1 at 1, main weapon 0 consumed down to 0 and no gold.
			Assert.Equal((1, 0, 0), (DOS.generator_list[1], DOS.main_weapon_list[0], (int)DOS.gold));

			// The row is cloned before editing so that finally can put the untouched array back.
			WeaponData.weapon_data_main[1] = (string[])main1.Clone();
			WeaponData.weapon_data_main[1][22] = "3";   // needs generator 2 at Lv1
			WeaponData.weapon_data_main[1][23] = "2";
			// The tuple below expects all 200 gold spent, weapon 1 at 1 and generator 2 consumed
			// to 0.
			DOS.gold = 200;
			TestScene.Click(F + "MainButton");
			Assert.Equal(NameData.FACT_DEV_WEAPON[1] + GeneratorData.getGeneratorData(2)[1] + NameData.FACT_DEV_WEAPON[2] + 1 + NameData.FACT_DEV_WEAPON[5] + 1 + NameData.FACT_DEV_WEAPON[6], Row(1, "Text3"));
			Assert.Equal(NameData.FACT_B[1], Row(1, "Button/Text"));
			Press(1);
			Assert.Equal((1, 0, 0), (DOS.main_weapon_list[1], DOS.generator_list[2], (int)DOS.gold));
		}
		finally { GeneratorData.generator_data[1] = gene1; WeaponData.weapon_data_main[1] = main1; }
	}
}

/*
 * Calls FunctionScript and BattleRankDataScript helpers directly, with no screen involved, on the
 * data object that loading Title creates. Each test sets only the fields a helper reads, then
 * checks its return value or the fields it rewrites. The areas covered are the calendar and daily
 * income, difficulty scaling, clear records, area warnings, fleet counts, bombing-range payouts
 * and number formatting. Results that depend on Random are pinned by ranges, by equality between
 * fields, or by sampling until both outcomes appear.
 */
using System.Collections.Generic;
using Xunit;

// The FunctionScript / BattleRankDataScript calls no screen in src makes, each on the DOS the Title scene creates.
public class FunctionScriptTests
{
	static DataObjectScript NewGame()
	{
		TestScene.Load("Title");
		// getDOS hands back the data object the Title load just made, so each test starts from a
		// new game.
		return FunctionScript.getDOS();
	}

	[Fact]
	public void CalendarRollsThirtyDayMonthsAndGrowsByDifficultyAfterAClearAndOnHolidays()
	{
		DataObjectScript DOS = NewGame();
		DOS.game_year = 1; DOS.game_month = 12; DOS.game_date = 29;
		DOS.population = 100; DOS.gold = 100; DOS.earth_level = 1; // Random.Range(0, 1): no random population
		DOS.status_list[11] = 3;            // +3 population a day
		DOS.class_id = 1;                   // class income 10 + earth level 1 = 11 gold a day
		DOS.stage_clear = true; DOS.enemy_level = 2; // cleared at difficulty 2: both doubled
		// Each day gives +3 population and 11 gold, doubled for the clear and doubled again for
		// difficulty 2: 3·2·2 = 12 and 11·2·2 = 44 over two days.
		Assert.Equal(new[] { 12, 44 }, FunctionScript.DateAdd(2, DOS));
		// Months have thirty days, so December 29 plus 2 is January 1 of year 2, a holiday at
		// earth level 1.
		Assert.Equal(new[] { 2, 1, 1 }, new[] { (int)DOS.game_year, (int)DOS.game_month, (int)DOS.game_date });
		Assert.Equal(114, (int)DOS.population);  // 112, then +1% on the New Year holiday, rounded up
		Assert.Equal(146, (int)DOS.gold);        // 144 * 1.01

		// DateAddOnly moves only the calendar: 31 days from January 1 is February 2, and gold is
		// unchanged.
		FunctionScript.DateAddOnly(31, DOS);
		Assert.Equal(new[] { 2, 2, 2 }, new[] { (int)DOS.game_year, (int)DOS.game_month, (int)DOS.game_date });
		Assert.Equal(146, (int)DOS.gold);
		// getIntYYYYMMDD packs year·10000 + month·100 + date, so 12,3,5 gives 120305 and year 0
		// gives 305. Month 0 gives -1.
		Assert.Equal(120305, FunctionScript.getIntYYYYMMDD(12, 3, 5));
		Assert.Equal(305, FunctionScript.getIntYYYYMMDD(0, 3, 5));
		Assert.Equal(-1, FunctionScript.getIntYYYYMMDD(1, 0, 5));
	}

	[Fact]
	public void DifficultyScalesEnemyLevelSpawnPowerArmorAndPoints()
	{
		NewGame();
		// Difficulty 0 gives level 0 and difficulty 2 a random level in 11..30. With the flag set,
		// 3 and 5 give the fixed levels 101 and 2000.
		Assert.Equal(0, FunctionScript.getEnemyLevel(0, false));
		Assert.InRange(FunctionScript.getEnemyLevel(2, false), 11, 30);
		Assert.Equal(101, FunctionScript.getEnemyLevel(3, true));
		Assert.Equal(2000, FunctionScript.getEnemyLevel(5, true));
		Assert.Equal(7f, FunctionScript.getEnemySpornTime(10f, 3), 3);
		Assert.Equal(10f, FunctionScript.getEnemySpornTime(10f, 9), 3);
		// Power 10 doubles at difficulty 4, armor 100 gains half at 3, and points 50 are unchanged
		// at 10.
		Assert.Equal(20, FunctionScript.getEnemyPlusPower(10, 4));
		Assert.Equal(150, FunctionScript.getEnemyArmorPlus(100, 3));
		Assert.Equal(50, FunctionScript.getEnemyPointPlus(50, 10));
	}

	[Fact]
	public void ClearRecordsCountPerDifficultyAndWarningsGrowOnClearedAreasOnly()
	{
		DataObjectScript DOS = NewGame();
		// Two clears of area 5 at difficulty 2 count 2 in slot 2 of the comma list. The update
		// call then writes 7 straight into slot 0.
		FunctionScript.setSoloClearPoint(DOS, 5, 2);
		FunctionScript.setSoloClearPoint(DOS, 5, 2);
		FunctionScript.setSoloClearPointUpdate(DOS, 5, 0, 7);
		Assert.Equal("7,0,2,0,0,0", DOS.clear_area_list_solo[5]);
		// The damy record gets 1 in slot 5, and its update writes 3 into slot 1.
		FunctionScript.setDamyClearPoint(DOS, 6, 5);
		FunctionScript.setDamyClearPointUpdate(DOS, 6, 1, 3);
		Assert.Equal("0,3,0,0,0,1", DOS.clear_area_list_damy[6]);

		DOS.clear_area_list3[5] = 4;
		// clear_area_list3 is read only when difficulty 3 is asked for.
		Assert.Equal(4, FunctionScript.getAreaDefeatNum(DOS, 5, 3));
		Assert.Equal(0, FunctionScript.getAreaDefeatNum(DOS, 5, 2));
		Assert.Equal(4, FunctionScript.getAreaMaxEnemyLevel(DOS, 5)); // list3 reports 4
		// checkClearStage reports area 5 cleared only once clear_area_list[5] is 0.
		Assert.False(FunctionScript.checkClearStage(DOS, 5));
		DOS.clear_area_list[5] = 0;
		Assert.True(FunctionScript.checkClearStage(DOS, 5));

		DOS.warn_area = 7;
		// getWarningArea matches only the id held in warn_area.
		Assert.True(FunctionScript.getWarningArea(DOS, 7));
		Assert.False(FunctionScript.getWarningArea(DOS, 5));
		DOS.dev_area_list[5] = "1,1,999,10,10,1,1,1,1";   // cleared: fields 2-4 grow by one roll, capped at 999
		DOS.dev_area_list[6] = "1,1,10,10,10,1,1,1,1";    // not cleared: unchanged
		DOS.dev_area_list[7] = "1,1,10,10,10,1,1,1,1";    // omitted: reset
		FunctionScript.plusAreaWarnLevels(DOS, 7, 2);
		string[] f = DOS.dev_area_list[5].Split(',');
		Assert.Equal("999", f[2]);
		// Fields 3 and 4 grow by the same roll of 0 or 1, so they stay equal.
		Assert.Contains(f[3], new[] { "10", "11" });
		Assert.Equal(f[3], f[4]);
		Assert.Equal("1,1,10,10,10,1,1,1,1", DOS.dev_area_list[6]);
		Assert.Equal("0,0,0,0,0,0,0,0,0", DOS.dev_area_list[7]);

		// checkSolerEnemy needs all nine of these ids marked; unmarking one of them makes it
		// false.
		foreach (int id in new[] { 249, 262, 263, 264, 265, 282, 294, 297, 301 }) DOS.enemy_list[id] = 1;
		Assert.True(FunctionScript.checkSolerEnemy(DOS));
		DOS.enemy_list[294] = 0;
		Assert.False(FunctionScript.checkSolerEnemy(DOS));
	}

	[Fact]
	public void FleetChecksCountHeldShipsByTypeHeightAndFilter()
	{
		DataObjectScript DOS = NewGame();
		// ship 1: type 5, 10 m; ship 7: type 4, 12 m; ship 5 (type 0) held at 0 counts nowhere
		DOS.consortship_list = new Dictionary<int, int> { { 1, 2 }, { 7, 1 }, { 5, 0 } };
		// The count adds the held numbers: 2 + 1 + 0 = 3.
		Assert.Equal(3, FunctionScript.getConsrtShipCount(DOS));
		Assert.False(FunctionScript.getConsortShipTypeSameCheck(DOS, 5));
		Assert.True(FunctionScript.getConsortShipTypeSameCheckS(DOS, new[] { 4, 5 }));
		// The height check is false at 10 and becomes true at 12, ship 7's height.
		Assert.False(FunctionScript.getConsortShipHeightCheckS(DOS, 10));
		Assert.True(FunctionScript.getConsortShipHeightCheckS(DOS, 12));
		Assert.Equal(2, FunctionScript.getNumConsortShipHaveList(DOS, 5));
		Assert.False(FunctionScript.chkFranchise());   // no franchise tier saved in a new game

		// getShipType returns type names with counts and the total against the class limit, and it
		// also fills consortshiptype_array (2 for type 5 here).
		string fleet = FunctionScript.getShipType(DOS);
		Assert.Contains("战斗机×1", fleet);
		Assert.Contains("小型艇×2", fleet);
		Assert.Contains("3/3", fleet);                  // total against class 0's limit
		Assert.Equal(2, DOS.consortshiptype_array[5]);

		DOS.subship_no = -1;
		Assert.Equal(0, FunctionScript.getSubShipCount(DOS));
		Assert.True(FunctionScript.getSubShipTypeSameCheckS(DOS, new[] { 4 }));
		// With ship and subship both 3 the subship count becomes 4, and the check for type 4 turns
		// false.
		DOS.ship_no = 3; DOS.subship_no = 3;           // ship 3 (type 2) carries 4
		Assert.Equal(4, FunctionScript.getSubShipCount(DOS));
		Assert.False(FunctionScript.getSubShipTypeSameCheckS(DOS, new[] { 4 }));

		// the lists keep the current ship and the ships of a type flagged 1
		for (int i = 0; i < DOS.ship_type_out_list.Count; i++) DOS.ship_type_out_list[i] = i == 4 ? 1 : 0;
		DOS.consortship_no = 5;
		// Ship 5 stays as the current consort ship, and ship 7 stays through its flagged type 4;
		// ship 1, type 5, drops out.
		Assert.Equal(new[] { 7, 5 }, FunctionScript.getConsortShipHaveList(DOS).Keys);
		DOS.ship_list = new Dictionary<int, int> { { 0, 1 }, { 3, 1 }, { 7, 1 } };
		// Ship 0 is left out of the held list, while 3 and 7 remain.
		Assert.Equal(new[] { 3, 7 }, FunctionScript.getShipHaveList(DOS).Keys);
	}

	[Fact]
	public void BombingRangePayoutsStatusPointsJobBonusAndResistances()
	{
		DataObjectScript DOS = NewGame();
		DOS.current_one_punche = 100; DOS.current_one_punche2 = 0; DOS.current_one_punche3 = 800;
		// The three one-punch counters pay out separately: 100 gives 130, 0 gives 1, and 800 gives
		// 999.
		Assert.Equal(130, FunctionScript.getOnePuncheOutNum(DOS));
		Assert.Equal(1, FunctionScript.getOnePuncheOutNum2(DOS));
		Assert.Equal(999, FunctionScript.getOnePuncheOutNum3(DOS));

		// every job's status counts, whatever its id, plus one per medal (a new game holds medal 0)
		DOS.status_list = new Dictionary<int, int> { { 0, 3 }, { 5, 4 } };
		// The status counts add up with the medal: 3 + 4 + 1 for medal 0 = 8.
		Assert.Equal(8, FunctionScript.getStatusPoint(DOS));

		Assert.Equal(30f, FunctionScript.getJobBonusF(20, 100f, 10), 3); // exp 20 is job level 2
		DOS.chip_list[1] = 7; DOS.chip_list[2] = 0;
		// Chip 1 at 7 gives heat resistance 7; chip 2 at 0 gives no electric resistance.
		Assert.Equal(7, FunctionScript.getAntiHeat(DOS));
		Assert.Equal(0, FunctionScript.getAntiElectro(DOS));
	}

	[Fact]
	public void ArenaOpponentComesFromTheRankTableOrTheBracketsSpecialEncounter()
	{
		DataObjectScript DOS = NewGame();
		// Without the flag the rank table row comes back unchanged. An index one past the table
		// gives three -1s.
		Assert.Equal(BattleRankDataScript.rank_enemy_list[0], BattleRankDataScript.getRankEnemy(0, DOS, false));
		Assert.Equal(new[] { -1, -1, -1 }, BattleRankDataScript.getRankEnemy(BattleRankDataScript.rank_enemy_list.Length, DOS, false));
		DOS.isDEBUG = true;   // debug without chip 22: never the special encounter
		for (int i = 0; i < 50; i++)
			Assert.Equal(BattleRankDataScript.rank_enemy_list[150], BattleRankDataScript.getRankEnemy(150, DOS, true));
		DOS.chip_list[22] = 1;   // debug with the chip: a coin flip
		var seen = new HashSet<int>();
		for (int i = 0; i < 100; i++) seen.Add(BattleRankDataScript.getRankEnemy(150, DOS, true)[0]);
		// Both first ids must appear in 100 draws; a fair flip misses one with chance 2 in 2^100.
		Assert.Equal(new HashSet<int> { BattleRankDataScript.rank_enemy_list[150][0], BattleRankDataScript.random_enemy_list[1][0] }, seen);
	}

	[Fact]
	public void NumbersGetThousandsSeparatorsAndSubstringsAreCounted()
	{
		NewGame();
		// Groups of three digits get commas and 999 gets none; the long variant handles values
		// past the int range.
		Assert.Equal("1,234,567", FunctionScript.changeNumberToS(1234567));
		Assert.Equal("999", FunctionScript.changeNumberToS(999));
		Assert.Equal("12,345,678,901", FunctionScript.changeLongNumberToS(12345678901L));
		// getStringValueNum counts the separators: two commas in "1,2,3" and none in "123".
		Assert.Equal(2, FunctionScript.getStringValueNum("1,2,3", ","));
		Assert.Equal(0, FunctionScript.getStringValueNum("123", ","));
	}
}

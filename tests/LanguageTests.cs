/*
 * Switches the shared data tables to English, checks which cells change, then puts saved copies
 * back so later tests see the original text. Test parallelization is off for the whole assembly,
 * since these static tables and the save-folder variable are shared by the whole process.
 */
using System;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LanguageTests
{
	/// <summary>
	/// Each row array is cloned, since the English switch writes into the existing rows and a copy
	/// of the outer array alone would share them.
	/// </summary>
	static string[][] Copy(string[][] table) => table.Select(r => (string[])r.Clone()).ToArray();

	[Fact]
	public void EnglishSwitchRewritesNamesInPlaceAndKeepsRowsPastTheEnglishTable()
	{
		// the tables are shared by every test: put the original text back afterwards
		var ships = Copy(PlayerData.player_data); var types = Copy(PlayerData.ship_type_data);
		var chips = Copy(ChipData.chip_data); var genes = Copy(GeneratorData.generator_data); var levels = Copy(EarthLevelData.earth_level_data);
		try
		{
			string ship137 = PlayerData.getPlayerData(137)[2];
			PlayerData.setEngPlayerData();
			ChipData.setEngChipData();
			GeneratorData.setEngGeneratorData();
			EarthLevelData.setEngEarthLevelData();
			Assert.Equal(PlayerData.player_data_eng[0][0], PlayerData.getPlayerData(0)[2]);
			Assert.Equal("Auto targeting", ChipData.getChipData(0)[3]);
			Assert.Equal(GeneratorData.generator_data_eng[0][1], GeneratorData.getGeneratorData(0)[1]);
			// The English level name lands in column 2 of the level table.
			Assert.Equal(EarthLevelData.earth_level_data_eng[0][0], EarthLevelData.earth_level_data[0][2]);
			foreach (var (level, title) in new[] { (17, "Weapon test field"), (18, "Formation:Stop"), (28, "Difficulty:Jupiter"), (80, "Difficulty:Orpheus"), (274, "Difficulty:Sazu") })
				Assert.Contains(NameData.TENIOHA[4] + title + NameData.TENIOHA[5], EarthLevelData.getEarthPoint(level));   // each reward in its own words
			// the English tables are shorter: ship rows from 137 and chip rows from 41 keep their text
			Assert.Equal(ship137, PlayerData.getPlayerData(137)[2]);
			Assert.Equal("主炮轻量化", ChipData.getChipData(41)[3]);
		}
		finally
		{
			// Assigning the copies back restores every table even when an assertion throws.
			PlayerData.player_data = ships; PlayerData.ship_type_data = types;
			ChipData.chip_data = chips; GeneratorData.generator_data = genes; EarthLevelData.earth_level_data = levels;
		}
	}
}

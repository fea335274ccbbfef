using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LanguageTests
{
	[Fact]
	public void EnglishSwitchRewritesNamesInPlaceAndKeepsRowsPastTheEnglishTable()
	{
		ChipData.setEngChipData();
		GeneratorData.setEngGeneratorData();
		EarthLevelData.setEngEarthLevelData();
		Assert.Equal("Auto targeting", ChipData.getChipData(0)[3]);
		Assert.Equal(GeneratorData.generator_data_eng[0][1], GeneratorData.getGeneratorData(0)[1]);
		Assert.Equal(EarthLevelData.earth_level_data_eng[0][0], EarthLevelData.earth_level_data[0][2]);
		// chip_data_eng covers rows 0-40 only
		Assert.Equal("主炮轻量化", ChipData.getChipData(41)[3]);
	}
}

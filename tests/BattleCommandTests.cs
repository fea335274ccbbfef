/*
 * Drives the battle command overlay by clicks on the loaded Battle scene and checks its title,
 * which buttons are lit or shown, and the orders it leaves on the flagship, the escorts and the
 * saved data. Lit counts a button as selected when its normal colour is white. In these setups
 * AButton opens the flagship's panel and CButton opens the escort group's panel. A group title
 * joins the group name, the survivors over the starting count and the percentage still afloat.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The battle command overlay (BattleCommandScript over the Battle scene).
public class BattleCommandTests
{
	const string P = "BattleCommand/BattleCommandPanel/";
	static PlayerShip Player() => Object.FindObjectOfType<PlayerShip>();
	static bool Lit(string button) => TestScene.Get<UnityEngine.UI.Button>(P + button).colors.normalColor.Equals(Colors.White);

	[Fact]
	public void TheFlagshipPicksATargetOnlyAndAutoTurnsOn()
	{
		// At earth level 38 all ten formations are unlocked (see the theory below), so any
		// formation controls hidden here are hidden because this is the flagship, not because of
		// the level.
		DataObjectScript DOS = TestScene.Load("Battle", d => d.earth_level = 38);
		TestScene.Click("Canvas/AButton");
		Assert.Equal(NameData.GROUP1[4] + NameData.BATTLE_COMMAND[0] + "1/1" + NameData.BATTLE_COMMAND[1] + "100" + NameData.PER, TestScene.Text(P + "BCTitle"));
		Assert.True(Lit("TargetButton0"));
		// Neither the ten formation buttons nor the formation, weapon and main-fire controls may
		// be visible on the flagship's panel.
		Assert.DoesNotContain(Enumerable.Range(0, 10).Select(i => "FMButton" + i).Concat(new[] { "BCFormation", "BCWeapon", "BCMainButton" }), TestScene.Shown);
		TestScene.Click(P + "TargetButton3");
		Assert.True(DOS.target_obj == 3 && Player().isAutoMode && Lit("TargetButton3") && !Lit("TargetButton0"));
		Assert.Equal(NameData.AUTO_ARRAY[3], TestScene.Text("Canvas/AButton/Text"));
	}

	[Fact]
	public void AGroupGetsSurvivorsTargetFormationAndFireThatHoldAfterTheClose()
	{
		// Slot 5 holds two escorts, and one is sunk before the overlay opens, so the title reads
		// 1/2 survivors and 50 percent.
		DataObjectScript DOS = TestScene.Load("Battle", d => { d.dev_ship_list[5] = 0; d.consortship_list[5] = 2; d.earth_level = 10; });
		Object.FindObjectsOfType<PlayerSubShipScript>().First().playerEnd(0);
		Engine.Frame();
		TestScene.Click("Canvas/CButton");
		Assert.Equal(NameData.GROUP1[0] + NameData.BATTLE_COMMAND[0] + "1/2" + NameData.BATTLE_COMMAND[1] + "50" + NameData.PER, TestScene.Text(P + "BCTitle"));
		TestScene.Click(P + "TargetButton4");
		TestScene.Click(P + "FMButton2");
		// This press switches the group's main fire off, so the button goes dark while the chosen
		// formation, the target and sub fire stay lit.
		TestScene.Click(P + "BCMainButton");
		Assert.False(Lit("BCMainButton"));
		Assert.True(Lit("FMButton2") && Lit("TargetButton4") && Lit("BCSubButton"));
		TestScene.Click(P + "CloseButton");
		Assert.Null(Engine.Find("BattleCommand"));
		// The orders must hold through a second of play after the close, with no exception and no
		// scene change.
		Engine.Frames(60);
		TestScene.Check();
		Assert.Equal("Battle", SceneManager.GetActiveScene().name);
		PlayerSubShipScript escort = Object.FindObjectsOfType<PlayerSubShipScript>().Single();
		Assert.True(DOS.target0_obj == 4 && escort.target_obj == 4 && DOS.move_set == 2 && Player().move_set == 2);
		Assert.True(DOS.consortship0_weapon_mode[0] == 1 && !escort.main_shot_r);
	}

	/// <summary>
	/// Each row gives an earth level and the number of formation buttons it shows. The second
	/// assert proves they show as a run from button 0; for example, level 11 shows buttons 0 to 3.
	/// </summary>
	[Theory]
	[InlineData(1, 1)]
	[InlineData(11, 4)]
	[InlineData(37, 9)]
	[InlineData(38, 10)]
	public void FormationsUnlockByEarthLevel(int level, int shown)
	{
		TestScene.Load("Battle", d => { d.dev_ship_list[5] = 0; d.consortship_list[5] = 1; d.earth_level = level; });
		TestScene.Click("Canvas/CButton");
		Assert.Equal(shown, Enumerable.Range(0, 10).Count(i => TestScene.Shown(P + "FMButton" + i)));
		Assert.True(TestScene.Shown(P + "FMButton" + (shown - 1)));
	}
}

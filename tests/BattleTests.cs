/*
 * Plays the Battle scene frame by frame and checks firing, stage clear and the return to Earth,
 * retreat, escorts launching and sinking, damage to shield, armour and barrier, follow-up shots,
 * fleet orders, camera and auto controls, and touch aiming. Damage is built directly: Sink fires a
 * pooled enemy shot onto the flagship, Blast sets off pooled explosions at a ship, and Touch taps
 * the mouse for one frame. Frame counts read as sixty a second, since the five-second wreck timer
 * falls between frames 295 and 305.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The battle: the jobs of the battle screen through the Battle scene as the host loads it.
public class BattleTests
{
	static PlayerShip Player() => Object.FindObjectOfType<PlayerShip>();
	static PlayerSubShipScript[] Escorts() => Object.FindObjectsOfType<PlayerSubShipScript>();

	[Fact]
	public void FiringKillsTheEnemiesCollectsTheDropsAndTheClearTakesTheSortieToEarthAndNotToTheNextGameOver()
	{
		DataObjectScript DOS = TestScene.Load("Battle", d => d.clear_days_num = 30);   // a month already sailed
		int gold = DOS.gold;
		// The three presses switch main, sub and barrage fire on.
		TestScene.Click("Canvas/MButton");
		TestScene.Click("Canvas/SButton");
		TestScene.Click("Canvas/BButton");
		Assert.True(Player().main_shot_r && Player().sub_shot_r && Player().barrage_shot_r);
		StageCotrolScript SCS = FunctionScript.getSCS();
		// Runs at most 900 frames and stops early once the stage reports its end.
		for (int i = 0; i < 900 && !SCS.isStageEnd; i++) Engine.Frame();
		TestScene.Check();
		Assert.Equal(3, (int)DOS.clear_defeat_num);
		Assert.True(DOS.enemy_list[0] == 1 && DOS.stage_clear);
		// After 240 more frames the clear has handed over to Earth, and the month already sailed
		// rolls the date to month 2, day 1.
		Engine.Frames(240);
		Assert.Equal("Earth", SceneManager.GetActiveScene().name);
		Assert.Equal((2, 1), ((int)DOS.game_month, (int)DOS.game_date));
		Assert.True(DOS.gold > gold && DOS.distance > 0 && DOS.resource > 0);
		int distance = DOS.distance;

		// A second sortie that ends in a sinking. Its game-over screen must show 0 gained and only
		// this sortie's distance, not the first sortie's rewards.
		SceneManager.LoadScene("Battle");
		Engine.Frames(2);
		Sink(Player());
		// 305 frames covers the five-second wreck timer seen in the barrier test.
		Engine.Frames(305);
		Assert.Equal(NameData.STAGE_CLEAR1 + 0, TestScene.Text("Canvas/GameOver/GetName"));
		Assert.Equal(NameData.STAGE_CLEAR2 + (DOS.distance - distance), TestScene.Text("Canvas/GameOver/DistName"));
		Assert.Equal(string.Empty, TestScene.Text("Canvas/GameOver/EarthResource"));
	}

	/// <summary>
	/// Fires a pooled enemy-mode shot with power 1000 at the flagship's own position and runs one
	/// frame so it lands. The barrier test expects this to take both barrier and armour to zero.
	/// </summary>
	static void Sink(PlayerShip player)
	{
		GameObject shot = Pool.GetObjectPool(Object.FindObjectOfType<EnemyShip>().GetComponent<SpaceShip>().shot).GetInstance();
		shot.transform.position = player.transform.position;
		shot.GetComponent<Shot1>().ShotStart(0, WeaponData.EnemyShotMode, 0, 0, 1000, 0f, 0, 0f, 0, true, false, false, false, 0, 0f, 0);
		Engine.Frame();
	}

	[Fact]
	public void RetreatLeavesForEarthAfterTheRunTimer()
	{
		// The comment line shows BATTLE_COMMENT[1] at the press and [2] after 300 frames. The move
		// to Earth comes within the next 200 frames, and the stage is not marked clear.
		DataObjectScript DOS = TestScene.Load("Battle", d => d.dev_ship_list[0] = 1000);
		TestScene.Click("Canvas/SpaceToEarth");
		Assert.Equal(NameData.BATTLE_COMMENT[1], TestScene.Text("Canvas/CommentLine/Comment"));
		Engine.Frames(300);
		Assert.Equal(NameData.BATTLE_COMMENT[2], TestScene.Text("Canvas/CommentLine/Comment"));
		Engine.Frames(200);
		Assert.Equal("Earth", SceneManager.GetActiveScene().name);
		Assert.False(DOS.stage_clear);
	}

	[Fact]
	public void EscortsLaunchFightAndAPartnerLostIsGoneFromTheFleet()
	{
		// The flagship carries sub ship 1 plus two type-5 escorts in group 1. So the start has two
		// escort objects, init_subship_num counts both at index 1, and each escort runs in mode 2.
		DataObjectScript DOS = TestScene.Load("Battle", d => { d.subship_no = 1; d.dev_ship_list[1] = 0; d.dev_ship_list[5] = 0; d.consortship_list[5] = 2; d.consortship_group_list[5] = 1; });
		Assert.Equal(2, Escorts().Length);
		Assert.Equal(new[] { 0, 2, 0 }, Player().init_subship_num);
		Assert.All(Escorts(), e => Assert.Equal(2, e.subship_mode));
		// HButton launches the sub ship. 200 frames later it is a third escort object, and
		// current_sub_ship_out reads 1.
		TestScene.Click("Canvas/HButton");
		Engine.Frames(200);
		Assert.Equal(3, Escorts().Length);
		Assert.Equal(1, Player().current_sub_ship_out);

		StageCotrolScript SCS = FunctionScript.getSCS();
		// Sinking the partner escort takes one from the saved type-5 count and one from the
		// stage's live escort count. A recount then leaves one at group index 1.
		Escorts().First(e => e.isPartnerShip == 1).playerEnd(0);
		Engine.Frame();
		Assert.Equal(1, DOS.consortship_list[5]);
		Assert.Equal(1, SCS.coship_num);
		Player().countSubship(false);
		Assert.Equal(1, Player().current_subship_num[1]);
	}

	[Fact]
	public void AnEscortsArmourTakesOnlyWhatAnExplosionHasBeyondTheShieldAndTwoHitsThatSinkItCountOnce()
	{
		DataObjectScript DOS = TestScene.Load("Battle", d => { d.dev_ship_list[5] = 0; d.consortship_list[5] = 2; d.battle_bar_id = 1; });
		PlayerSubShipScript[] escorts = Escorts();
		// Moving the second escort 5 units up keeps it apart from the blast aimed at the first.
		escorts[1].transform.position += new Vector3(0f, 5f, 0f);
		Bar[] bars = escorts[0].GetComponentsInChildren<Bar>(), bars1 = escorts[1].GetComponentsInChildren<Bar>();   // armour, shield
		float armor = bars[0].point;
		// Each power is taken from the target's shield bar. Six beyond the shield empties it and
		// takes 6 off the armour, while exactly the shield empties it and spares the armour; for a
		// shield of 20, the powers are 26 and 20.
		Blast(escorts[0], (int)bars[1].point + 6);
		Blast(escorts[1], (int)bars1[1].point);
		Assert.Equal((armor - 6, 0f, armor, 0f), (bars[0].point, bars[1].point, bars1[0].point, bars1[1].point));

		StageCotrolScript SCS = FunctionScript.getSCS();
		// Holds the stage's escort count before the double hit, so the assert can check it fell by
		// exactly one.
		int coships = SCS.coship_num;
		Blast(escorts[0], 1000, 2);                 // two hits in one step sink it once
		Assert.Equal((1, coships - 1), (DOS.consortship_list[5], SCS.coship_num));
	}

	[Fact]
	public void AFollowUpShotOfAnEnemyShotTurnedByHomingFliesAtItsTarget()
	{
		TestScene.Load("Battle");
		// Edits the shared barrage table in place; the finally block writes column 27 back to -1
		// whatever the test's outcome.
		string[] row = WeaponData.weapon_data_barrage[0];
		row[27] = "0,0";                            // barrage 0 (homing) fires main 0 as it ends
		try
		{
			GameObject obj = Pool.GetObjectPool(Object.FindObjectOfType<EnemyShip>().GetComponent<SpaceShip>().shot).GetInstance();
			// The enemy shot starts 8 units right of the flagship at the same height, so a
			// follow-up aimed at the flagship must head left.
			float x = Player().transform.position.x + 8f;
			obj.transform.position = new Vector3(x, Player().transform.position.y, 0f);
			Shot1 shot = obj.GetComponent<Shot1>();
			shot.ShotStart(0, WeaponData.EnemyShotMode, 2, 0, 0, 0f, 0, 0f, 0, true, false, false, true, 0, 0f, 0);
			// The short life ends the parent shot, and its end is what fires the follow-up.
			shot.lifeTime = 0.1f;
			Engine.Frame();
			// The follow-up must be the only main-0 shot within one unit of the start, and an x
			// velocity below -7 shows it flying left at the flagship.
			Shot1 child = Object.FindObjectsOfType<Shot1>().Single(s => s.weapon_code == 0 && Mathf.Abs(s.transform.position.x - x) < 1f);
			Assert.True(child.rd2.velocity.x < -7f);
		}
		finally { row[27] = "-1"; }
	}

	/// <summary>
	/// Sets off n pooled copies of the enemy shot's explosion at the ship's position with the given
	/// power, then runs a single frame. With n above 1, all the hits land in the same step.
	/// </summary>
	static void Blast(Component at, int power, int n = 1)
	{
		GameObject prefab = Object.FindObjectOfType<EnemyShip>().GetComponent<SpaceShip>().shot.GetComponent<Shot1>().explosion;
		for (int i = 0; i < n; i++)
		{
			GameObject blast = PoolE.GetObjectPool(prefab).GetInstance();
			blast.transform.position = at.transform.position;
			blast.GetComponent<Explosion>().setSpriteTime(5, 2, power, true);
		}
		Engine.Frame();
	}

	[Fact]
	public void OrdersReachTheEscortGroups()
	{
		// With setting_list[6] set, the CButton press is expected to give move_set 1 to the
		// flagship, the escort and the saved data alike.
		DataObjectScript DOS = TestScene.Load("Battle", d => { d.dev_ship_list[5] = 0; d.consortship_list[5] = 1; d.earth_level = 10; d.setting_list[6] = 1; });
		PlayerSubShipScript escort = Escorts().Single();
		TestScene.Click("Canvas/CButton");
		Assert.True(Player().move_set == 1 && escort.move_set == 1 && DOS.move_set == 1);
		TestScene.Click("Canvas/StopButton");
		Assert.True(Player().move_set == 5 && escort.move_set == 5);
		// The saved weapon mode is written first; setWeaponSubship(0, 0) must then pass it on so
		// the escort's main fire goes off.
		DOS.consortship0_weapon_mode[0] = 1;
		Player().setWeaponSubship(0, 0);
		Assert.False(escort.main_shot_r);
		Player().setTargetSubship(0, 3);
		Assert.True(escort.target_obj == 3 && DOS.target0_obj == 3);
	}

	[Fact]
	public void AutoTargetSpeedLockCameraZoomAndOwnKeypad()
	{
		// With setting_list[14] and chip_list[12] set, the AButton press is expected to put the
		// flagship in auto mode aimed at the Boss.
		DataObjectScript DOS = TestScene.Load("Battle", d => { d.setting_list[14] = 1; d.chip_list[12] = 1; });
		TestScene.Click("Canvas/AButton");
		Assert.True(Player().isAutoMode);
		Assert.Equal(NameData.AUTO_ARRAY[1], TestScene.Text("Canvas/AButton/Text"));
		Assert.Equal("Boss", Player().targetShip.name);
		TestScene.Click("Canvas/SpeedButton");
		Assert.Equal(1.2f, Time.timeScale);
		TestScene.Click("Canvas/LButton");
		Assert.True(Object.FindObjectOfType<MouseDrag2>().isLock);
		TestScene.Click("Canvas/OwnCameraButton");
		Assert.Equal(Player().transform.position.x, Object.FindObjectOfType<MouseDrag2>().transform.position.x);
		// Zooming in lowers the orthographic size by one and stores the new size in the saved
		// data.
		float size = TestScene.Get<Camera>("MainCamera").orthographicSize;
		TestScene.Click("Canvas/ZoomInButton");
		Assert.True(TestScene.Get<Camera>("MainCamera").orthographicSize == size - 1f && DOS.cameraSize == size - 1f);
		// Three presses step move_set_own to 3; then the up key must move the flagship upward over
		// 30 frames.
		TestScene.Click("Canvas/OwnButton", 3);
		Assert.Equal(3, Player().move_set_own);
		TestScene.Click("Canvas/MoveUpKey");
		float y = Player().transform.position.y;
		Engine.Frames(30);
		Assert.True(Player().transform.position.y > y);
	}

	[Fact]
	public void BarrierTakesAHitBeforeArmorAndTheWreckGoesToGameOverAfterFiveSeconds()
	{
		DataObjectScript DOS = TestScene.Load("Battle");
		PlayerShip player = Player();
		int armor = player.armor;
		GameObject shot = Pool.GetObjectPool(Object.FindObjectOfType<EnemyShip>().GetComponent<SpaceShip>().shot).GetInstance();
		shot.transform.position = player.transform.position;
		// This weaker shot is taken by the barrier, which drops to 2 while the armour stays as it
		// was.
		shot.GetComponent<Shot1>().ShotStart(0, WeaponData.EnemyShotMode, 0, 0, 3 - 10, 0f, 0, 0f, 0, true, false, false, false, 0, 0f, 0);
		Engine.Frame();
		Assert.Equal(2, player.barrier);
		Assert.Equal(armor, player.armor);
		Sink(player);
		Assert.True(player.barrier == 0 && player.armor == 0);
		GeneralFullCotroller end = Object.FindObjectOfType<GeneralFullCotroller>();
		Assert.True(end.gameOver);
		// The wreck leaves for GameOver between frames 295 and 305, that is, after five seconds at
		// sixty frames.
		Engine.Frames(295);
		Assert.Equal("Battle", SceneManager.GetActiveScene().name);
		Engine.Frames(10);
		Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
		Assert.Equal(NameData.GAME_OVER, TestScene.Text("Canvas/GameOver/Title"));
		Assert.True(DOS.distance > 0);
	}
	[Fact]
	public void ATouchOnTheFieldMovesTheAimAndTheFlagshipTargetsTheEnemyNearestItButATouchRightAfterAButtonDoesNot()
	{
		TestScene.Load("Battle");
		Transform aim = FunctionScript.getAIM().transform;
		Camera camera = TestScene.Get<Camera>("MainCamera");
		// World units per screen pixel, since the orthographic size is half the view height. With
		// size 5 and a 600-pixel screen, unit is 1/60.
		float unit = camera.orthographicSize * 2f / Screen.height;
		// Inverts that mapping so the pointer sits over world point (12, 0) wherever the camera
		// is; the y term cancels the camera's own y.
		Input.mousePosition = new Vector3(Screen.width / 2f + (12f - camera.transform.position.x) / unit, Screen.height / 2f - camera.transform.position.y / unit);
		Assert.Equal("Enemy1", Player().targetShip.name);
		TestScene.Click("Canvas/MButton");
		// A touch right after the MButton press is ignored, so the aim stays at x 4.
		Touch();
		Assert.Equal(4f, aim.position.x);
		Engine.Frames(10);
		// Ten frames later, a touch moves the aim onto the pointer's world point.
		Touch();
		Assert.Equal((12f, 0f), (aim.position.x, aim.position.y));
		Engine.Frames(60);                          // targets are renewed once a second
		Assert.Equal("Boss", Player().targetShip.name);
	}

	/// <summary>
	/// Holds mouse button 0 down for one frame, then releases it, so each call is a single tap.
	/// </summary>
	static void Touch()
	{
		Input.SetMouseButton(0, true);
		Engine.Frame();
		Input.SetMouseButton(0, false);
	}
}

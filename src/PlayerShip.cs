/*
 * Runs the flagship through UpdateManager. Start reads its PlayerData row and the equipment in
 * DataObjectScript, sets armor, barrier and the three weapon slots, then launches one partner ship
 * for each count in consortship_list and records the group sizes. Each UpdateMe first waits for
 * GameSceneScript to be ready before setting up the buttons, then, until the stage ends, refreshes
 * targets, fires the weapons switched on, launches aircraft, counts down a retreat and moves. The
 * battle buttons toggle the flags UpdateMe reads, and the escort-group methods write each choice
 * into DataObjectScript and pass it to every ship of that group.
 */
using UnityEngine;
using GokUtil.UpdateManager;
using System.Collections.Generic;

/// <summary>
/// The flagship (tag "PlayerShip"), the counterpart of PlayerSubShipScript: built from
/// PlayerData[DOS.ship_no] with the equipped weapons and generator. It fires the weapons the player
/// switches on, picks targets for itself and for the escorts, launches the allied fleet and its
/// carrier aircraft, passes orders to the escort groups, takes hits (barrier first, then armor),
/// collects items, and at armor 0 explodes and starts the game over. The list screens use the same
/// class as the holder of the ship pictures.
/// </summary>
public class PlayerShip : MonoBehaviour, IUpdatable
{
	public Sprite[] PlayerSpriteArray;
	public Sprite geneImage;
	public GameObject subShip;

	private SpaceShip spaceship;
	private DataObjectScript DOS;
	private StageCotrolScript SCS;
	private GameSceneScript GSS;
	private Aim aim;
	private Transform shot_transform;

	private string[] player_data = new string[99];
	private string[] generator_data = new string[99];
	public int ship_no;
	public int ship_type;
	private int huge;
	/// <summary>
	/// 3 by default and 4 from size code 64; the flagship never takes the 8 an enemy can.
	/// </summary>
	private int explosion_no = 3;

	public int armor = 1;
	public int max_armor = 1;
	public int max_armor_plus = 0;
	public int barrier = 0;
	public int max_barrier = 0;
	private int barrier_regene = 0;
	public float speed = 0.3f;

	// 0 main 1 sub 2 barrage
	private int[] weapon_no = new int[]{ -1, -1, -1 };
	private int[] shot_num = new int[3];
	private int[] power_plus = new int[3];

	public bool main_shot_r = false;
	public bool sub_shot_r = false;
	public bool barrage_shot_r = false;
	public bool sub_ship_r = false;
	public bool run_ship_r = false;
	/// <summary>
	/// Each *_shot_time is the running state that SpaceShip.countTime keeps, paired with its *_ini
	/// period in seconds.
	/// </summary>
	public float main_shot_time;
	public float main_shot_time_ini = 1f;
	public float sub_shot_time;
	public float sub_shot_time_ini = 1f;
	public float barrage_shot_time;
	public float barrage_shot_time_ini = 1f;
	public float sub_ship_time;
	public float sub_ship_time_ini = 3f;
	public float run_ship_time;
	public float run_ship_time_ini = 5f;

	/// <summary>
	/// targetShip is the flagship's own target; targetShip1 to 6 hold one candidate per target mode
	/// and are refilled by Targetting.
	/// </summary>
	public SpaceShip targetShip;
	public SpaceShip targetShip1;
	public SpaceShip targetShip2;
	public SpaceShip targetShip3;
	public SpaceShip targetShip4;
	public SpaceShip targetShip5;
	public SpaceShip targetShip6;
	public bool isAutoMode = false;
	private float target_update_time = 0f;
	public float target_update_time_ini = 1f;

	public int move_set = 0;
	public int b_move_set = 0;
	public int c_move_set = 0;
	public int move_set_3 = 0;
	public int move_set_own = 0;
	/// <summary>
	/// -1 means no direction is held; otherwise it is a clock position read by ownMove.
	/// </summary>
	public int move_plus = -1;
	private int move_value_own = 1;
	public bool isCameraOn = false;
	public bool isOne = false;
	private bool isInitButton = false;

	/// <summary>
	/// Partner ships alive per group 0 to 2, at launch (init) and at the last count.
	/// </summary>
	public int[] init_subship_num = new int[3];
	public int[] current_subship_num = new int[3];
	/// <summary>
	/// max_sub_ship_out comes from FunctionScript.getSubShipCount, current_sub_ship_have starts
	/// equal to it, and current_sub_ship_out counts launches.
	/// </summary>
	public int max_sub_ship_out = 0;
	public int current_sub_ship_have = 0;
	public int current_sub_ship_out = 0;
	public int rege_kansaiki = 0;

	public float item_speed = 3f;
	public bool stage_clear = false;
	private bool isStageEnd = false;
	private bool isEnd = false;

	//隊形の解放 地球レベル（BattleCommandScript と同じ）
	private static int[] formation_level = new int[]{ 0, 2, 8, 11, 13, 18, 23, 28, 33, 38 };

	private void OnEnable()
	{
		UpdateManager.AddUpdatable(this);
	}

	private void OnDisable()
	{
		UpdateManager.RemoveUpdatable(this);
	}

	void Start()
	{
		DOS = FunctionScript.getDOS ();
		SCS = FunctionScript.getSCS ();
		GSS = FindObjectOfType<GameSceneScript> ();
		spaceship = GetComponent<SpaceShip> ();
		spaceship.ship_mode = 0;
		spaceship.bar_mode = 0;
		FunctionScript.getShipType (DOS);

		ship_no = (int)DOS.ship_no;
		player_data = PlayerData.getPlayerData (ship_no);
		ship_type = int.Parse (player_data [21]);
		GetComponent<SpriteRenderer> ().sprite = PlayerSpriteArray [int.Parse (player_data [1])];
		// A column value of 3 gives speed 1.
		speed = float.Parse (player_data [4]) / 3f;

		max_armor = int.Parse (player_data [5]);
		if (DOS.dev_ship_list.ContainsKey (ship_no)) {
			// In a new game ship 0 has dev_ship_list {0: 1}, so armor starts at column 5 plus 1.
			max_armor_plus = DOS.dev_ship_list [ship_no];
		}
		armor = max_armor + max_armor_plus;
		generator_data = GeneratorData.getGeneratorData ((int)DOS.generator_no);
		if (generator_data [2] != null) {
			max_barrier = int.Parse (generator_data [2]);
			if (DOS.generator_list.ContainsKey ((int)DOS.generator_no)) {
				// The generator's level in generator_list is added on top; the default generator 2
				// at level 1 adds 1.
				max_barrier += DOS.generator_list [(int)DOS.generator_no];
			}
			barrier_regene = int.Parse (generator_data [3]);
		}
		barrier = max_barrier;

		//武器
		weapon_no [0] = (int)DOS.main_weapon_no;
		weapon_no [1] = (int)DOS.sub_weapon_no;
		weapon_no [2] = (int)DOS.barrage_weapon_no;
		for (int i = 0; i < 3; i++) {
			// A weapon is fitted only if one is equipped and the ship's column 7, 8 or 9 is above
			// -2; otherwise the slot is set to -1, so its button and shots stay off.
			if (weapon_no [i] >= 0 && int.Parse (player_data [7 + i]) > -2) {
				string[] weapon_data = SpaceShip.getWeaponData (i, weapon_no [i]);
				float time_ini = float.Parse (weapon_data [9]);
				shot_num [i] = int.Parse (weapon_data [11]);
				Dictionary<int, int> weapon_list = (i == 0) ? DOS.main_weapon_list : (i == 1) ? DOS.sub_weapon_list : DOS.barrage_weapon_list;
				if (weapon_list.ContainsKey (weapon_no [i])) {
					// Bonus power applies only to weapons present in the matching list; otherwise
					// power_plus stays 0.
					power_plus [i] = FunctionScript.getPlusPower (int.Parse (weapon_data [6]), weapon_list [weapon_no [i]]);
				}
				if (i == 0) {
					main_shot_time_ini = time_ini;
				} else if (i == 1) {
					sub_shot_time_ini = time_ini;
				} else {
					barrage_shot_time_ini = time_ini;
				}
			} else {
				weapon_no [i] = -1;
			}
		}

		huge = int.Parse (player_data [3]);
		// Same size rule as EnemyShip: code 64 gives 0.74, a 0.74 by 0.37 collider.
		float size = 0.1f + (huge % 1000) / 100f;
		if (huge >= 64) {
			explosion_no = 4;
		}
		GetComponent<BoxCollider2D> ().size = new Vector2 (size, size / 2f);
		spaceship.armorDisplay (this.transform, huge);
		spaceship.barrierDisplay (this.transform, huge);
		shot_transform = this.transform.GetChild (0);

		//艦載機
		max_sub_ship_out = FunctionScript.getSubShipCount (DOS);
		current_sub_ship_have = max_sub_ship_out;

		//友艦の出撃
		int[] keys = new int[DOS.consortship_list.Count];
		// Iterates over a copy of the keys, so the dictionary itself is not enumerated while ships
		// are created.
		DOS.consortship_list.Keys.CopyTo (keys, 0);
		foreach (int key in keys) {
			for (int n = 0; n < DOS.consortship_list [key]; n++) {
				// Ships of one type line up behind the flagship: the n-th sits 1 + 0.5n units to
				// the left, e.g. n = 2 at x - 2, at a random height within 1.5.
				PlayerSubShipScript partner = launchShip (key, 1, new Vector3 (transform.position.x - 1f - n * 0.5f, transform.position.y + Random.Range (-1.5f, 1.5f), transform.position.z));
				SCS.coship_num++;
				// Each partner takes the target mode stored for its own group.
				partner.targetSet (getGroupTarget (partner.subship_mode));
			}
		}
		// Counted once with isInit so that init_subship_num records the launched sizes.
		countSubship (true);
		// isOne holds only when no partner was launched and no aircraft can be.
		isOne = (SCS.coship_num == 0 && max_sub_ship_out == 0);
		Targetting ();
	}

	private PlayerSubShipScript launchShip (int no, int isPartnerShip, Vector3 pos)
	{
		GameObject obj = Instantiate (subShip, pos, Quaternion.identity);
		obj.SetActive (true);
		PlayerSubShipScript ship = obj.GetComponent<PlayerSubShipScript> ();
		ship.isPartnerShip = isPartnerShip;
		ship.createShip (no);
		return ship;
	}

	public void UpdateMe()
	{
		if (isEnd) {
			return;
		}
		//ボタンの初期表示（GameSceneScript の準備後）
		if (!isInitButton && GSS != null && GSS.isStarted) {
			isInitButton = true;
			move_set_own = (int)DOS.move_set_own_keep;
			isCameraOn = DOS.isCameraOn_keep;
			GSS.ownInitButton ();
			GSS.ownCameraInitButton ();
			GSS.setIsOneButton ();
			GSS.setImageButton ();
		}
		if (isStageEnd) {
			return;
		}
		//ターゲット更新
		target_update_time -= Time.deltaTime;
		// Retargets every target_update_time_ini seconds (1 by default), or at once when the
		// target is gone.
		if (target_update_time <= 0f || targetShip == null) {
			target_update_time = target_update_time_ini;
			Targetting ();
		}
		//射撃
		if (main_shot_r && SpaceShip.countTime (ref main_shot_time, main_shot_time_ini)) {
			shotAttack (0);
		}
		if (sub_shot_r && SpaceShip.countTime (ref sub_shot_time, sub_shot_time_ini)) {
			shotAttack (1);
		}
		if (barrage_shot_r && SpaceShip.countTime (ref barrage_shot_time, barrage_shot_time_ini)) {
			shotAttack (2);
		}
		//艦載機の発艦
		if (sub_ship_r && SpaceShip.countTime (ref sub_ship_time, sub_ship_time_ini)) {
			// One craft per period (3 s by default), and only while fewer are out than both the
			// current and the maximum counts.
			if (current_sub_ship_out < current_sub_ship_have && current_sub_ship_out < max_sub_ship_out) {
				PlayerSubShipScript craft = launchShip ((int)DOS.subship_no, 0, transform.position);
				// Aircraft take group 1's target mode.
				craft.targetSet ((int)DOS.target1_obj);
				current_sub_ship_out++;
			}
		}
		//撤退
		if (run_ship_r) {
			// Counts up rather than down; once it reaches run_ship_time_ini (5 s) it is clamped
			// there and SCS.stageEnd(false) is called.
			run_ship_time += Time.deltaTime;
			if (run_ship_time >= run_ship_time_ini) {
				run_ship_time = run_ship_time_ini;
				SCS.stageEnd (false);
			}
		}
		spaceship.BarrierRegene (ref barrier, max_barrier, barrier_regene);
		ownMove ();
	}

	//自艦の移動 0 停止 1 ターゲット正面 2 ターゲット周回 3 十字キー
	private void ownMove ()
	{
		if (move_set_own == 1 && targetShip != null) {
			// Mode 1 heads for a point 3 units left of the target, at the target's height.
			Vector3 front = new Vector3 (targetShip.transform.position.x - 3f, targetShip.transform.position.y, transform.position.z);
			spaceship.MoveSetOne (front, 0, speed);
		} else if (move_set_own == 2 && targetShip != null) {
			// Mode 2 returns a value that is fed back on the next frame to keep the circling
			// going.
			move_value_own = spaceship.MoveSetRound (targetShip.transform.position, move_value_own, speed);
		} else if (move_set_own == 3 && move_plus >= 0) {
			// move_plus is a clock position: 0 up, 3 right, 6 down, 9 left, and the diagonals between.
			float x = 0f;
			float y = 0f;
			// Example: move_plus 4 gives x 1 and y -1, normalised to about (0.71, -0.71), down and
			// right; 0 gives straight up.
			if (move_plus == 1 || move_plus == 3 || move_plus == 4) {
				x = 1f;
			} else if (move_plus == 7 || move_plus == 9 || move_plus == 10) {
				x = -1f;
			}
			if (move_plus == 0 || move_plus == 1 || move_plus == 10) {
				y = 1f;
			} else if (move_plus == 4 || move_plus == 6 || move_plus == 7) {
				y = -1f;
			}
			spaceship.MoveSubShip (new Vector3 (x, y, 0f).normalized, speed, 0f);
		} else {
			// Any other mode, modes 1 and 2 with no target, and mode 3 with no direction all stop
			// the ship.
			spaceship.Stop ();
		}
	}

	private void shotAttack (int weapon_code)
	{
		if (weapon_no [weapon_code] < 0) {
			return;
		}
		// Turns the muzzle before the salvo, so every shot of it leaves at that angle.
		GetAim ();
		for (int i = 0; i < shot_num [weapon_code]; i++) {
			spaceship.WeaponShot (shot_transform, weapon_code, weapon_no [weapon_code], WeaponData.PlayerShotMode, power_plus [weapon_code]);
		}
	}

	public void GetAim ()
	{
		if (aim == null) {
			aim = FunctionScript.getAIM ();
		}
		// Aims at the target first, else at the Aim object; with neither, the muzzle keeps its
		// last rotation.
		if (targetShip != null) {
			Vector3 diff1 = (targetShip.transform.position - this.transform.position).normalized;
			shot_transform.rotation = Quaternion.FromToRotation (this.transform.right, diff1);
		} else if (aim != null) {
			Vector3 diff2 = (aim.transform.position - this.transform.position).normalized;
			shot_transform.rotation = Quaternion.FromToRotation (this.transform.right, diff2);
		}
	}

//button-----------------------------------------------------------------
	public bool mainButton ()
	{
		// Each weapon button toggles only when its slot holds a weapon, and returns the resulting
		// state for the button's display.
		if (weapon_no [0] >= 0) {
			main_shot_r = !main_shot_r;
		}
		return main_shot_r;
	}
	public bool subButton ()
	{
		if (weapon_no [1] >= 0) {
			sub_shot_r = !sub_shot_r;
		}
		return sub_shot_r;
	}
	public bool barrageButton ()
	{
		if (weapon_no [2] >= 0) {
			barrage_shot_r = !barrage_shot_r;
		}
		return barrage_shot_r;
	}
	//艦載機 発艦／帰還
	public bool subshipButton ()
	{
		// Nothing changes without aircraft; switching off calls back every own craft
		// (isPartnerShip 0) and leaves partner ships in place.
		if (max_sub_ship_out > 0) {
			sub_ship_r = !sub_ship_r;
			if (!sub_ship_r) {
				foreach (PlayerSubShipScript ship in FunctionScript.getPlayerSubship ()) {
					if (ship != null && ship.isPartnerShip == 0) {
						ship.returnParent ();
					}
				}
			}
		}
		return sub_ship_r;
	}
	//撤退 run_ship_time_ini 秒で宙域を離脱
	public bool runShipButton ()
	{
		run_ship_r = !run_ship_r;
		// Toggling either way restarts the count, so a cancelled retreat starts over from 0.
		run_ship_time = 0f;
		if (run_ship_r) {
			SCS.dispComment (1, string.Empty, string.Empty);
		}
		return run_ship_r;
	}

//target-----------------------------------------------------------------
	/// <summary>
	/// Fills targetShip1..6 by DOS.target_obj's modes (1 last appeared, 2 first appeared, 3 nearest,
	/// 4 farthest, 5 boss or nearest, 6 boss or farthest); the flagship's own target is the one of
	/// its mode in auto, else the enemy nearest the aim.
	/// </summary>
	public void Targetting ()
	{
		EnemyShip[] enemys = FunctionScript.getEnemyship ();
		targetShip = null;
		targetShip1 = null;
		targetShip2 = null;
		targetShip3 = null;
		targetShip4 = null;
		targetShip5 = null;
		targetShip6 = null;
		if (enemys.Length == 0) {
			return;
		}
		// Mode 1 takes the last ship getEnemyship returns, and mode 2 the first.
		targetShip1 = enemys [enemys.Length - 1].GetComponent<SpaceShip> ();
		targetShip2 = enemys [0].GetComponent<SpaceShip> ();
		targetShip3 = getDistanceTarget (enemys, this.transform.position, false, false);
		targetShip4 = getDistanceTarget (enemys, this.transform.position, true, false);
		targetShip5 = getDistanceTarget (enemys, this.transform.position, false, true);
		targetShip6 = getDistanceTarget (enemys, this.transform.position, true, true);
		// With no boss on the field the boss modes fall back to nearest and farthest.
		if (targetShip5 == null) {
			targetShip5 = targetShip3;
		}
		if (targetShip6 == null) {
			targetShip6 = targetShip4;
		}
		// Slot 0 is null so DOS.target_obj indexes the array directly; mode 0 or an out-of-range
		// value uses the aim instead.
		SpaceShip[] targets = new SpaceShip[]{ null, targetShip1, targetShip2, targetShip3, targetShip4, targetShip5, targetShip6 };
		if (isAutoMode && (int)DOS.target_obj > 0 && (int)DOS.target_obj < targets.Length) {
			targetShip = targets [(int)DOS.target_obj];
		} else {
			if (aim == null) {
				aim = FunctionScript.getAIM ();
			}
			// Manual mode measures from the Aim object, not from the flagship.
			targetShip = getDistanceTarget (enemys, aim.transform.position, false, false);
		}
	}

	private SpaceShip getDistanceTarget (EnemyShip[] enemys, Vector3 from, bool isFar, bool isBossOnly)
	{
		EnemyShip found = null;
		float found_dis = 0f;
		foreach (EnemyShip enemy in enemys) {
			if (enemy == null || (isBossOnly && !enemy.isBoss)) {
				continue;
			}
			// Compares squared distances; on equal distance the first enemy found is kept. Null
			// entries and, for boss-only, non-bosses are skipped, so the result can be null.
			float dis = Vector3.SqrMagnitude (enemy.transform.position - from);
			if (found == null || (isFar && dis > found_dis) || (!isFar && dis < found_dis)) {
				found = enemy;
				found_dis = dis;
			}
		}
		if (found == null) {
			return null;
		}
		return found.GetComponent<SpaceShip> ();
	}

	/// <summary>
	/// mode 0 (battle screen button) steps DOS.target_obj through the target modes; mode 1 (command
	/// screen) keeps the one just chosen. Auto is on for any mode but 0 (OFF).
	/// </summary>
	public void autoButton (int mode)
	{
		if (mode == 0) {
			// Steps to the next mode and wraps to 0 (OFF) at NameData.AUTO_ARRAY.Length.
			DOS.target_obj = (int)DOS.target_obj + 1;
			if ((int)DOS.target_obj >= NameData.AUTO_ARRAY.Length) {
				DOS.target_obj = 0;
			}
		}
		isAutoMode = ((int)DOS.target_obj != 0);
		// Retargets at once so the new mode takes effect without waiting for the timer.
		Targetting ();
	}

//escort groups-----------------------------------------------------------------
	//group = subship_mode = command_id: 0 第一部隊 1 艦載機 2 第二部隊 3 第三部隊
	private int getGroupTarget (int group)
	{
		// Any group other than 0 to 2 gets group 3's value.
		if (group == 0) {
			return (int)DOS.target0_obj;
		} else if (group == 1) {
			return (int)DOS.target1_obj;
		} else if (group == 2) {
			return (int)DOS.target2_obj;
		}
		return (int)DOS.target3_obj;
	}

	private int[] getGroupWeaponMode (int group)
	{
		if (group == 0) {
			return DOS.consortship0_weapon_mode;
		} else if (group == 1) {
			return DOS.consortship1_weapon_mode;
		} else if (group == 2) {
			return DOS.consortship2_weapon_mode;
		}
		return DOS.consortship3_weapon_mode;
	}

	private List<PlayerSubShipScript> getGroupShips (int group)
	{
		List<PlayerSubShipScript> ships = new List<PlayerSubShipScript> ();
		foreach (PlayerSubShipScript ship in FunctionScript.getPlayerSubship ()) {
			// Partner ships and aircraft alike are matched by subship_mode.
			if (ship != null && ship.subship_mode == group) {
				ships.Add (ship);
			}
		}
		return ships;
	}

	public void setTargetSubship (int group, int target)
	{
		if (group == 0) {
			DOS.target0_obj = target;
		} else if (group == 1) {
			DOS.target1_obj = target;
		} else if (group == 2) {
			DOS.target2_obj = target;
		} else if (group == 3) {
			DOS.target3_obj = target;
		}
		// Stored first, so ships launched later read it from DOS, then applied to the ships
		// already out.
		foreach (PlayerSubShipScript ship in getGroupShips (group)) {
			ship.targetSet (target);
		}
	}

	public void setFormationSubship (int group, int formation)
	{
		// Group 1 goes into c_move_set and group 2 into b_move_set; setMove reads them in that
		// same order.
		if (group == 0) {
			move_set = formation;
			DOS.move_set = formation;
		} else if (group == 1) {
			c_move_set = formation;
			DOS.c_move_set = formation;
		} else if (group == 2) {
			b_move_set = formation;
			DOS.b_move_set = formation;
		} else if (group == 3) {
			move_set_3 = formation;
			DOS.move_set_3 = formation;
		}
		foreach (PlayerSubShipScript ship in getGroupShips (group)) {
			ship.moveSet (formation);
		}
	}

	public void setWeaponSubship (int group, int weapon_mode)
	{
		// A 0 in the group's stored entry for this slot turns firing on; weapon_mode 0 is main, 1
		// sub and 2 barrage, and the value goes to every ship of the group.
		bool isShot = (getGroupWeaponMode (group) [weapon_mode] == 0);
		foreach (PlayerSubShipScript ship in getGroupShips (group)) {
			if (weapon_mode == 0) {
				ship.main_shot_r = isShot;
			} else if (weapon_mode == 1) {
				ship.sub_shot_r = isShot;
			} else if (weapon_mode == 2) {
				ship.barrage_shot_r = isShot;
			}
		}
	}

	/// <summary>
	/// move 0..3 steps that group's formation to the next one the earth level has unlocked; 9 steps
	/// the flagship's own move mode 0..3.
	/// </summary>
	public void setMove (int move)
	{
		// Expects 0 to 3 or 9; 9 also clears the held direction.
		if (move == 9) {
			move_set_own = (move_set_own + 1) % 4;
			move_plus = -1;
			return;
		}
		int[] formations = new int[]{ move_set, c_move_set, b_move_set, move_set_3 };
		int next = formations [move];
		// Steps at least once, skipping formations the earth level has not reached. Example: earth
		// level 10 at formation 2 passes over 3 to 9 (levels 11 to 38) and wraps to 0.
		do {
			next = (next + 1) % formation_level.Length;
		} while (DOS.earth_level < formation_level [next]);
		setFormationSubship (move, next);
	}

	//mode 0 全部隊停止（停止固定）、それ以外 ターゲット正面に戻す
	public void setStopSubship (int mode)
	{
		// Only these fields change here; unlike setFormationSubship, the DOS copies keep their
		// values.
		int formation = (mode == 0) ? 5 : 0;
		move_set = formation;
		c_move_set = formation;
		b_move_set = formation;
		move_set_3 = formation;
		foreach (PlayerSubShipScript ship in FunctionScript.getPlayerSubship ()) {
			if (ship != null) {
				ship.moveSet (formation);
			}
		}
		if (mode == 0) {
			SCS.dispComment (22, string.Empty, string.Empty);
		}
	}

	//生存数 isInit で出撃時の数にも
	public void countSubship (bool isInit)
	{
		// A fresh array on each call, so ships destroyed since the last count drop out.
		current_subship_num = new int[3];
		foreach (PlayerSubShipScript ship in FunctionScript.getPlayerSubship ()) {
			// Only partner ships in groups 0 to 2 are counted; aircraft are not.
			if (ship != null && ship.isPartnerShip == 1 && ship.group >= 0 && ship.group < 3) {
				current_subship_num [ship.group]++;
			}
		}
		if (isInit) {
			// Cloned so that later counts do not change the launch sizes.
			init_subship_num = (int[])current_subship_num.Clone ();
		}
	}

	//友艦に指定の船種がいるか
	public int getSubShipType (int type)
	{
		// Returns 0 for a null array or a type past its end.
		if (DOS.consortshiptype_array == null || type >= DOS.consortshiptype_array.Length) {
			return 0;
		}
		return DOS.consortshiptype_array [type];
	}

//hit-----------------------------------------------------------------
	void OnTriggerEnter2D (Collider2D c)
	{
		if (isEnd) {
			return;
		}
		string collider_tag = LayerMask.LayerToName (c.gameObject.layer);
		// Any collider carrying Shot1 counts as an enemy shot, whatever its layer, and is checked
		// before explosions and items.
		Shot1 enemyshot = c.transform.GetComponent<Shot1> ();
		if (enemyshot != null) {
			// Passes DOS.damage_max (999999 in a new game) to ShotHit.
			spaceship.ShotHit (this.transform, enemyshot, (int)DOS.damage_max, ref armor, max_armor + max_armor_plus, ref barrier, max_barrier);
		} else if (collider_tag == "Explosion(Enemy)") {
			spaceship.ExplosionHit (c.transform.GetComponent<Explosion> ().power, ref armor, max_armor + max_armor_plus, ref barrier, max_barrier);
		} else if (collider_tag == "ItemBox") {
			ItemBoxScript itembox = c.transform.GetComponent<ItemBoxScript> ();
			// The item is applied first, then its box is destroyed.
			getItem (itembox.item_race, itembox.item_no);
			Destroy (itembox.gameObject);
		}
		if (armor <= 0) {
			playerEnd ();
		}
	}

	//撃沈 GeneralFullCotroller が5秒後にゲームオーバーへ
	public void playerEnd ()
	{
		// Set first so that later triggers and UpdateMe do nothing.
		isEnd = true;
		armor = 0;
		spaceship.Explosion (this.transform, explosion_no, true);
		// Records the area of the current stage, from column 1 of its stage_data row.
		DOS.game_over_area_id = int.Parse (StageData.stage_data [DOS.stage_number] [1]);
		SCS.dispComment (5, string.Empty, string.Empty);
		FindObjectOfType<GeneralFullCotroller> ().gameOver = true;
		SoundManagerScript.Instance.PlaySE (12);
		Destroy (this.gameObject);
	}

	//クリア true ／撤退 false：友艦と艦載機は離脱、クリア時はアイテムを回収
	public void stageEnd (bool isClear)
	{
		// Stops targeting, shooting, launching and moving in UpdateMe, and switches the weapons
		// off.
		isStageEnd = true;
		stage_clear = isClear;
		main_shot_r = false;
		sub_shot_r = false;
		barrage_shot_r = false;
		foreach (PlayerSubShipScript ship in FunctionScript.getPlayerSubship ()) {
			if (ship == null) {
				continue;
			}
			if (isClear) {
				// On a clear the escorts move right at 3 and the flagship halts; on a retreat they
				// move left and the flagship flies along -right at 5.
				ship.moveRight (3f);
			} else {
				ship.moveLeft ();
			}
		}
		if (isClear) {
			spaceship.Stop ();
		} else {
			spaceship.MoveSubShip (this.transform.right * -1, 5f, 0f);
		}
	}

//item-----------------------------------------------------------------
	/// <summary>
	/// Item races (NameData.ITEM_RACE): 0-2 a main/sub/barrage weapon (one more level), 3 a
	/// generator, 4 gold, 5 rescued people, 6 a blueprint, 7 armor repair in percent, 8 armor points,
	/// 9 barrier in percent, 10 ammo (reloads every weapon), 11 resource for Earth.
	/// </summary>
	public void getItem (int item_race, int item_no)
	{
		if (item_race == 0) {
			addLevel (DOS.main_weapon_list, item_no);
		} else if (item_race == 1) {
			addLevel (DOS.sub_weapon_list, item_no);
		} else if (item_race == 2) {
			addLevel (DOS.barrage_weapon_list, item_no);
		} else if (item_race == 3) {
			addLevel (DOS.generator_list, item_no);
		} else if (item_race == 4) {
			// Gold and population are clamped to their maximums.
			DOS.gold = (int)DOS.gold + item_no;
			if ((int)DOS.gold > (int)DOS.gold_max) {
				DOS.gold = (int)DOS.gold_max;
			}
		} else if (item_race == 5) {
			DOS.population = (int)DOS.population + item_no;
			if ((int)DOS.population > (int)DOS.people_max) {
				DOS.population = (int)DOS.people_max;
			}
			SCS.dispComment (4, string.Empty, string.Empty);
		} else if (item_race == 6) {
			if (DOS.ship_list.ContainsKey (item_no)) {
				DOS.ship_list [item_no] = DOS.ship_list [item_no] + 1;
			} else {
				DOS.ship_list [item_no] = 1;
			}
		} else if (item_race == 7) {
			// A percentage of total max armor, at least 1: 15 on 200 gives 30, and 1 on 50 gives
			// 0, raised to 1.
			armor += Mathf.Max (1, Mathf.FloorToInt ((max_armor + max_armor_plus) * item_no / 100f));
		} else if (item_race == 8) {
			armor += item_no;
		} else if (item_race == 9) {
			barrier += Mathf.Max (1, Mathf.FloorToInt (max_barrier * item_no / 100f));
		} else if (item_race == 10) {
			main_shot_time = main_shot_time_ini;
			sub_shot_time = sub_shot_time_ini;
			barrage_shot_time = barrage_shot_time_ini;
		} else if (item_race == 11) {
			// Resource is tallied for the sortie here, not added to DOS.resource.
			DOS.clear_resource_num = (int)DOS.clear_resource_num + item_no;
		}
		// Clamping after the branches covers both repair races and the barrier race.
		if (armor > max_armor + max_armor_plus) {
			armor = max_armor + max_armor_plus;
		}
		if (barrier > max_barrier) {
			barrier = max_barrier;
		}
		// Only weapon, generator and blueprint pickups show a comment naming the item race.
		if (item_race <= 3 || item_race == 6) {
			SCS.dispComment (3, NameData.ITEM_RACE [item_race], string.Empty);
		}
	}

	private void addLevel (Dictionary<int, int> list, int no)
	{
		// A first pickup adds the item at level 0; each later one adds a level up to
		// weapon_level_max (99 by default), where it stops.
		if (!list.ContainsKey (no)) {
			list [no] = 0;
		} else if (list [no] < (int)DOS.weapon_level_max) {
			list [no] = list [no] + 1;
		}
	}
}

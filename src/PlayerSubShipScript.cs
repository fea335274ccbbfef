/*
 * Drives one allied escort ship under the player: it loads the ship's stats, weapons and bonuses,
 * then moves, fires and takes damage on its own each frame. createShip reads the ship's rows from
 * PlayerData, GeneratorData and WeaponData plus the saved settings in DOS, sizes the collider,
 * starts the firing and regeneration coroutines and ends with setModify. UpdateManager then calls
 * UpdateMe every frame to pick targets, burn fuel, fly back to the player ship, run the chosen
 * movement pattern and tick heat and electro effects. OnTriggerEnter2D applies hits to the barrier
 * first, then to armor, and playerEnd removes the ship once armor is gone. Most members read DOS,
 * spaceship and playerShip, which only createShip assigns, so it has to run before the ship takes
 * part in play.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GokUtil.UpdateManager;
using System.Collections.Generic;

/// <summary>
/// Implements IUpdatable so that UpdateManager, not Unity's own Update, calls UpdateMe while the
/// component is enabled.
/// </summary>
public class PlayerSubShipScript : MonoBehaviour, IUpdatable
{
	/// <summary>
	/// The SpaceShip component on the same object; movement, shots, bars, explosions and item drops
	/// all go through it.
	/// </summary>
	private SpaceShip spaceship;
	public int ship_no;
	
	private string ship_name = string.Empty;
	/// <summary>
	/// Base armor from the ship data; every cap check uses max_armor + max_armor_plus.
	/// </summary>
	private int max_armor = 2;
	public int max_armor_plus = 0;
	/// <summary>
	/// Base barrier from the generator data; the cap used everywhere is max_barrier +
	/// max_barrier_plus.
	/// </summary>
	private int max_barrier = 2;
	public int max_barrier_plus = 0;
	private int armor = 2;
	private int barrier = 2;
	/// <summary>
	/// Barrier points that barrierRegene adds once per second.
	/// </summary>
	private int barrier_regene;
	/// <summary>
	/// Current movement speed; UpdateMe resets it to speed_init whenever the target is lost and the
	/// ship is not returning.
	/// </summary>
	public float speed = 0.3f;
	public float speed_init = 0.3f;
	/// <summary>
	/// Multiplier on the data speed, applied only when it is above zero.
	/// </summary>
	public float speed_per = 0f;
	public int ship_type;
	private int people = 1;
	private float evasion = 0f;
	
	/// <summary>
	/// When 1, UpdateMe redraws the armor and barrier bars every frame.
	/// </summary>
	private int outBar = 1;
	
	/// <summary>
	/// Each array is replaced by a data lookup in createShip; fields are read by fixed index and
	/// parsed.
	/// </summary>
	private string[] player_data = new string[99];
	private string[] main_weapon_data = new string[99];
	private string[] sub_weapon_data = new string[99];
	private string[] barrage_weapon_data = new string[99];
	private string[] generator_data = new string[99];
	
	public int main_weapon_no = 1;
	public int sub_weapon_no = 1;
	public int barrage_weapon_no = 1;
	public int generator_no = 4;
	
	private int explosion_no = 7;
	private int huge;
	
	public int move_mode;
	public int move_mode_init;
	
	/// <summary>
	/// Direction and pattern state handed to the SpaceShip movement methods and stored from their
	/// return values; moveSet resets it to -1 or 1.
	/// </summary>
	public int move_value = 1;
	public int move_set = 0;
	
	/// <summary>
	/// Half the width and height of the box around the player ship that counts as arriving back
	/// home.
	/// </summary>
	private float base_range = 0.5f;
	
	/// <summary>
	/// Decremented once per UpdateMe call, that is per frame, not per second.
	/// </summary>
	public int fuel = 500;
	
	/// <summary>
	/// Passed to the enemy's setTargeted and removeTargeted, so both calls must see the same value.
	/// </summary>
	public int subship_mode = 0;
	/// <summary>
	/// Must be set before createShip: 1 makes the ship a partner, which changes its bars, starting
	/// move, return behavior and what happens on loss.
	/// </summary>
	public int isPartnerShip = 0;
	public int group = 0;
	
	private int main_power_plus = 0;
	private int sub_power_plus = 0;
	private int barrage_power_plus = 0;
	private float main_time_plus = 0f;
	private float sub_time_plus = 0f;
	private float barrage_time_plus = 0f;
	private int main_speed_plus = 0;
	private int sub_speed_plus = 0;
	private int barrage_speed_plus = 0;
	/// <summary>
	/// Spread passed with main and sub shots; the barrage uses barrage_sanpu_per instead.
	/// </summary>
	private float sanpu_per = 0f;
	private float barrage_sanpu_per;
	private int anti_damage = 0;
	private int main_pene_plus = 0;
	private int sub_pene_plus = 0;
	private int barrage_pene_plus = 0;
	
	private int main_shot_num_plus = 0;
	private int sub_shot_num_plus = 0;
	private int barrage_shot_num_plus = 0;
	
	private int main_abs_power = 0;
	private int sub_abs_power = 0;
	private int barrage_abs_power = 0;
	
	private float main_hit_rate_plus = 0f;
	private float sub_hit_rate_plus = 0f;
	private float barrage_hit_rate_plus = 0f;
	
	private int main_break_shot_plus = 0;
	private int sub_break_shot_plus = 0;
	private int barrage_break_shot_plus = 0;
	
	private int reduce_penetrate = 0;
	
	private int target_no = 0;
	private Aim aim;
	private Transform shot_transform;
	private Transform sub_transform;

	/// <summary>
	/// Set once the ship reaches its starting station; the movement patterns only run while it is
	/// true.
	/// </summary>
	public bool isRange = false;
	/// <summary>
	/// Seconds between volleys; the firing coroutines wait on these values, re-read on every loop.
	/// </summary>
	public float main_shot_time_ini = 0.0f;
	public float sub_shot_time_ini = 0.0f;
	public float barrage_shot_time_ini = 0.0f;
	public float main_shot_time;
	public float sub_shot_time;
	public float barrage_shot_time;
	public int main_shot_num;
	public int sub_shot_num;
	public int barrage_shot_num;
	
	public int anti_heat = 0;
	public int anti_electro = 0;
	
	/// <summary>
	/// Seconds of heat left; heat_time_1 counts down the current second so one tick fires per
	/// second.
	/// </summary>
	public float heat_time;
	public float electro_time;
	public float heat_time_ini = 10f;
	public float electro_time_ini = 10f;
	public float heat_time_1 = 1f;
	public float electro_time_1 = 1f;
	
	/// <summary>
	/// Percent and seconds for the periodic repair-item drop; rege_ammo_* works the same for ammo
	/// items.
	/// </summary>
	public int rege_point = 0;
	public float rege_time_ini = 0f;
	public int rege_ammo_point = 0;
	public float rege_ammo_time_ini = 0f;
	private int fortress_point = 0;
	
	private float sanpu = 2f;
	
	/// <summary>
	/// Copied from StageData when the component is created.
	/// </summary>
	public float topPosition = StageData.topPosition;
	public float bottomPosition = StageData.bottomPosition;
	
	/// <summary>
	/// Display and sound switches from the battle settings, passed with every shot and explosion.
	/// </summary>
	private bool isMainOut = true;
	private bool isMainSEOut = true;
	private bool isSubOut = true;
	private bool isSubSEOut = true;
	private bool isBarrageOut = true;
	private bool isBarrageSEOut = true;
	private bool isExplosionOut = true;
	private bool isHorming = true;
	
	/// <summary>
	/// Absolute x and y of the starting station; UpdateMe compares absolute positions against them.
	/// </summary>
	private float stop_x;
	private float stop_y;
	
	/// <summary>
	/// 0 follows the player's main target; 1 to 6 follow the player's targetShip1 to targetShip6.
	/// </summary>
	public int target_obj = 0;

	private DataObjectScript DOS;
	private StageCotrolScript SCS;
	private SpriteRenderer MainSpriteRenderer;
	private PlayerShip playerShip;
	private SpaceShip targetShip;
	
	/// <summary>
	/// 0 shows damage numbers on hits; it comes from setting_list[1].
	/// </summary>
	private int damage_out = 0;
	/// <summary>
	/// isClear and isBack stop the movement patterns; isEnd keeps playerEnd from running twice.
	/// </summary>
	private bool isClear = false;
	private bool isBack = false;
	private bool isEnd = false;
	
	/// <summary>
	/// Countdown after which the current target is dropped and picked again, every
	/// auto_update_time_ini seconds.
	/// </summary>
	public float auto_update_time;
	public float auto_update_time_ini = 3f;
	
	/// <summary>
	/// Percent chance of a people drop in playerEnd; values above 100 also raise the minimum
	/// dropped.
	/// </summary>
	private float out_pod_rate = 0f;
	
	/// <summary>
	/// Per-weapon firing switches, flipped by the button methods and checked before every volley.
	/// </summary>
	public bool main_shot_r = false;
	public bool sub_shot_r = false;
	public bool barrage_shot_r = false;
	
	/// <summary>
	/// Size class of the heat and electro effect sprites, chosen from huge.
	/// </summary>
	private int effect_sprite_no = 0;
	
	/// <summary>
	/// Armor points added about once per second in UpdateMe; setModify rebuilds it from zero.
	/// </summary>
	private int armor_regene = 0;
	private float armor_rege_time = 0f;
	private float armor_rege_time_base = 1f;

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
	}
	
//createShip-----------------------------------------------------------------
	public void createShip(int ship_no_parm)
	{
		// The order below matters: group and partner status choose ship_mode, bar_mode and
		// move_set before the ship data is read, weapons then read chip bonuses, coroutines start,
		// the first move is issued and setModify adds its bonuses last.
		DOS = FunctionScript.getDOS ();
		// Kept if an earlier call already found it.
		if (playerShip == null) {
			playerShip = FunctionScript.getPlayerShip ();
		}
		spaceship = this.GetComponent<SpaceShip> ();
		spaceship.ship_mode = 1;
		spaceship.bar_mode = 1;
		subship_mode = 1;
		
		move_set = DOS.c_move_set;
		damage_out = DOS.setting_list [1];
		
		// A weapon mode of 0 turns that weapon on by default; the partner branches below clear all
		// three switches and reapply them from their own group's modes.
		if(DOS.consortship1_weapon_mode[0] == 0) {
			main_shot_r = true;
		}
		if(DOS.consortship1_weapon_mode[1] == 0) {
			sub_shot_r = true;
		}
		if(DOS.consortship1_weapon_mode[2] == 0) {
			barrage_shot_r = true;
		}
		
		//グループ判定
		if (DOS.consortship_group_list.ContainsKey (ship_no_parm)) {
			group = DOS.consortship_group_list [ship_no_parm];
		}
		
//パートナー
		if (isPartnerShip == 1 && group == 0) {
			spaceship.ship_mode = 2;
			spaceship.bar_mode = 2;
			move_set = DOS.move_set;
			subship_mode = 0;
			
			main_shot_r = false;
			sub_shot_r = false;
			barrage_shot_r = false;
			if(DOS.consortship0_weapon_mode[0] == 0) {
				main_shot_r = true;
			}
			if(DOS.consortship0_weapon_mode[1] == 0) {
				sub_shot_r = true;
			}
			if(DOS.consortship0_weapon_mode[2] == 0) {
				barrage_shot_r = true;
			}
		}
//グループ２
		if (isPartnerShip == 1 && group == 1) {
			spaceship.ship_mode = 2;
			spaceship.bar_mode = 4;
			move_set = DOS.b_move_set;
			subship_mode = 2;
			
			main_shot_r = false;
			sub_shot_r = false;
			barrage_shot_r = false;
			if(DOS.consortship2_weapon_mode[0] == 0) {
				main_shot_r = true;
			}
			if(DOS.consortship2_weapon_mode[1] == 0) {
				sub_shot_r = true;
			}
			if(DOS.consortship2_weapon_mode[2] == 0) {
				barrage_shot_r = true;
			}
		}
//グループ３
		if (isPartnerShip == 1 && group == 2) {
			spaceship.ship_mode = 2;
			spaceship.bar_mode = 5;
			move_set = DOS.move_set_3;
			subship_mode = 3;
			
			main_shot_r = false;
			sub_shot_r = false;
			barrage_shot_r = false;
			if(DOS.consortship3_weapon_mode[0] == 0) {
				main_shot_r = true;
			}
			if(DOS.consortship3_weapon_mode[1] == 0) {
				sub_shot_r = true;
			}
			if(DOS.consortship3_weapon_mode[2] == 0) {
				barrage_shot_r = true;
			}
		}
		//戦術logic 固定
		if (DOS.setting_list [2] == 1) {
			move_set = 0;
		}

		ship_no = ship_no_parm;
		// Indices used below: 1 sprite, 2 name, 3 size class, 4 speed, 5 armor, 7 to 10 weapons
		// and generator, 15 move mode, 21 type, 24 and 25 resistances, 28 people, 29 evasion, 30
		// fuel.
		player_data = PlayerData.getPlayerData(ship_no);
		ship_name = player_data[2];
		ship_type = int.Parse(player_data[21]);
		
		//母艦ボーナス
		//20 海賊船
		if (ship_type == 6) {
			rege_time_ini = 30f;
			rege_point = 15;
		}
		//21 補給船
		if (ship_type == 7) {
			rege_ammo_time_ini = 35f;
			rege_ammo_point = 15;
		}
		//11 小型船
		if (ship_type == 11) {
			evasion = float.Parse(player_data[29]);
		}
		
		//画像指定
		MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
		MainSpriteRenderer.sprite = playerShip.PlayerSpriteArray[int.Parse(player_data[1])];
//-----------------------------------------------------		
		generator_no = int.Parse(player_data[10]);
		generator_data = GeneratorData.getGeneratorData(generator_no);
		
//-----------------------------------------------------		
		max_armor = int.Parse(player_data[5]);
		max_armor_plus = DOS.dev_ship_list[ship_no];
		
		max_barrier = int.Parse(generator_data[2]);
		if (DOS.generator_list.ContainsKey (generator_no)) {
			max_barrier_plus = DOS.generator_list [generator_no];
		}
		
		// Armor and barrier start full.
		armor = max_armor + max_armor_plus;
		barrier = max_barrier + max_barrier_plus;
		barrier_regene = int.Parse(generator_data[3]);
		
		fuel = int.Parse(player_data[30]);
		
		anti_heat = int.Parse(player_data[24]);
		anti_electro = int.Parse(player_data[25]);
		
		people = int.Parse(player_data[28]);
		
		move_mode = int.Parse(player_data[15]);
		move_mode_init = move_mode;
		
		outBar = DOS.battle_bar_id;
		
		// Data speed is divided by 3, so 6 gives 2; chip 47 replaces the result with 0.01 per
		// level, so level 50 gives 0.5.
		speed = float.Parse(player_data[4]) / 3f;
		if(speed_per > 0f) {
			speed = speed * speed_per;
		}
		
		if (DOS.chip_list.ContainsKey (47)) {
			if(DOS.chip_list[47] > 0) {
				speed = 0.01f * DOS.chip_list[47];
			}
		}
		// Saved so UpdateMe can restore the speed after a target is lost or during a return.
		speed_init = speed;
		
		// Turn rate grows with speed in bands: speed 2 gets 1.8, speed 2.5 falls into the next
		// band and gets 2.8.
		if(speed <= 1f) {
			spaceship._rotSpeed = 1.2f;
		}else if(speed <= 2f) {
			spaceship._rotSpeed = 1.8f;
		}else if(speed <= 3f) {
			spaceship._rotSpeed = 2.8f;
		}else if(speed <= 4f) {
			spaceship._rotSpeed = 4.5f;
		}else {
			spaceship._rotSpeed = 6f;
		}
		//チップ-移動キビキビ
		if (DOS.chip_list.ContainsKey (17)) {
			if(DOS.chip_list[17] > 0) {
				// Adds 0.1 turn rate per chip level.
				spaceship._rotSpeed = spaceship._rotSpeed + (0.1f * DOS.chip_list[17]);
			}
		}

		//チップ-急戦
		if (DOS.chip_list.ContainsKey (18)) {
			if(DOS.chip_list[18] > 0) {
				// The barrage spread becomes the negative chip level, so level 3 gives -3.
				barrage_sanpu_per = DOS.chip_list[18];
				barrage_sanpu_per = barrage_sanpu_per * -1f;
			}
		}
		
		//戦闘.非表示
		if(DOS.setting_list[7] == 1) {
			isMainOut = false;
		}
		if(DOS.setting_list[8] == 1) {
			isMainSEOut = false;
		}
		if(DOS.setting_list[9] == 1) {
			isSubOut = false;
		}
		if(DOS.setting_list[10] == 1) {
			isSubSEOut = false;
		}
		if(DOS.setting_list[4] == 1) {
			isBarrageOut = false;
		}
		if(DOS.setting_list[5] == 1) {
			isBarrageSEOut = false;
		}
		if(DOS.setting_list[12] == 1) {
			isExplosionOut = false;
		}
		if(DOS.setting_list[13] == 1) {
			isHorming = false;
		}
		
		
		// The size class picks collider size, explosion and effect sprite, and for the largest
		// classes the scale; any value not listed leaves the box at 0 by 0 and keeps explosion_no
		// 7 and effect sprite 0.
		huge = int.Parse(player_data[3]);
		BoxCollider2D boxCollider = this.gameObject.GetComponent<BoxCollider2D>();
		float box_x = 0f;
		float box_y = 0f;
		if(huge == 8) {
			box_x = 0.08f;
			box_y = 0.03f;
			explosion_no = 2;
			effect_sprite_no = 0;
		}else if(huge == 13) {
			explosion_no = 1;
			box_x = 0.1f;
			box_y = 0.05f;
			effect_sprite_no = 0;
		}else if(huge == 16) {
			box_x = 0.15f;
			box_y = 0.1f;
			explosion_no = 2;
			effect_sprite_no = 1;
		}else if(huge == 161) {
			box_x = 0.15f;
			box_y = 0.11f;
			explosion_no = 2;
			effect_sprite_no = 1;
		}else if(huge == 32) {
			box_x = 0.31f;
			box_y = 0.14f;
			explosion_no = 3;
			effect_sprite_no = 2;
		}else if(huge == 48) {
			box_x = 0.45f;
			box_y = 0.45f;
			explosion_no = 3;
			effect_sprite_no = 2;
		}else if(huge == 64) {
			box_x = 0.59f;
			box_y = 0.19f;
			explosion_no = 4;
			effect_sprite_no = 3;
		}else if(huge == 64128) {
			box_x = 0.59f;
			box_y = 1f;
			explosion_no = 6;
			effect_sprite_no = 3;
		}else if(huge == 128) {
			box_x = 1f;
			box_y = 0.19f;
			explosion_no = 7;
			effect_sprite_no = 4;
		}else if(huge == 192) {
			box_x = 1.6f;
			box_y = 1.6f;
			explosion_no = 8;
			effect_sprite_no = 4;
		}else if(huge == 256) {
			box_x = 1f;
			box_y = 0.19f;
			explosion_no = 8;
			effect_sprite_no = 4;
			// The collider size is in local units, so on scaled ships the world-space box grows
			// with the scale.
			transform.localScale = new Vector3(2f, 2f, 1f);
		}else if(huge == 384) {
			box_x = 1.6f;
			box_y = 1.6f;
			explosion_no = 8;
			effect_sprite_no = 4;
			transform.localScale = new Vector3(2f, 2f, 1f);
		}else if(huge == 512) {
			box_x = 1.6f;
			box_y = 1.6f;
			explosion_no = 10;
			effect_sprite_no = 5;
			transform.localScale = new Vector3(2f, 2f, 1f);
		}else if(huge == 576) {
			box_x = 1.6f;
			box_y = 0.8f;
			explosion_no = 8;
			effect_sprite_no = 5;
			transform.localScale = new Vector3(3f, 3f, 1f);
		}else if(huge == 768) {
			box_x = 1.6f;
			box_y = 1.6f;
			explosion_no = 10;
			effect_sprite_no = 5;
			transform.localScale = new Vector3(4f, 4f, 1f);
		}else if(huge == 960) {
			box_x = 1.6f;
			box_y = 0.8f;
			explosion_no = 10;
			effect_sprite_no = 5;
			transform.localScale = new Vector3(5f, 5f, 1f);
		}else if(huge == 1152) {
			box_x = 1.5f;
			box_y = 1.5f;
			explosion_no = 10;
			effect_sprite_no = 5;
			transform.localScale = new Vector3(6f, 6f, 1f);
		}else if(huge == 1344) {
			box_x = 1.4f;
			box_y = 0.5f;
			explosion_no = 10;
			effect_sprite_no = 5;
			transform.localScale = new Vector3(7f, 5f, 1f);
		}

		// The Vector3 is converted to the collider's Vector2, dropping z.
		boxCollider.size = new Vector3(box_x, box_y, 0f);
		
		//バー
		spaceship.armorDisplay(this.transform, huge);
		spaceship.barrierDisplay(this.transform, huge);
//-----------------------------------------------------
		shot_transform = this.transform.GetChild(0);
		shot_transform.position = this.transform.position;
		
//-----------------------------------------------------
		//main weapon設定
		main_weapon_no = int.Parse(player_data[7]);
		if(main_weapon_no >= 0) {
			main_weapon_data = WeaponData.getWeaponDataMain(main_weapon_no);
			main_shot_time_ini = float.Parse(main_weapon_data[9]);
			//チップ-滑腔
			if (DOS.chip_list.ContainsKey (39)) {
				if(DOS.chip_list[39] > 0) {
					// Chip 39 cuts the interval by its level in thousandths: 2.0 s at level 100
					// becomes 2.0 - 0.2 = 1.8 s, never below 0.1.
					main_shot_time_ini = main_shot_time_ini - (main_shot_time_ini * DOS.chip_list[39] / 1000);
					if(main_shot_time_ini <= 0.1f) {
						main_shot_time_ini = 0.1f;
					}
				}
			}
			main_shot_time = main_shot_time_ini;
			main_shot_num = int.Parse(main_weapon_data[11]);
			main_shot_num += main_shot_num_plus;
			
			if (DOS.main_weapon_list.ContainsKey (main_weapon_no)) {
				// Upgrade power comes only for weapons in the owned list, from the base power at
				// field 6 and the upgrade level; ship type 11 adds its level bonus on top.
				main_power_plus = FunctionScript.getPlusPower(int.Parse(main_weapon_data[6]), DOS.main_weapon_list[main_weapon_no]);
				//つよいたま号でアタック++
				if (DOS.ship_type_list.ContainsKey (11)) {
					main_power_plus += FunctionScript.getJukuLv(DOS, DOS.ship_type_list[11]);
				}
			}
			
			// Started by name; like all coroutines they stop when the object is disabled or
			// destroyed.
			StartCoroutine("mainShotAttack");
		}
		
		//sub weapon設定
		sub_weapon_no = int.Parse(player_data[8]);
		if(sub_weapon_no >= 0) {
			sub_weapon_data = WeaponData.getWeaponDataSub(sub_weapon_no);
			sub_shot_time_ini = float.Parse(sub_weapon_data[9]);
			//チップ-滑腔
			if (DOS.chip_list.ContainsKey (48)) {
				if(DOS.chip_list[48] > 0) {
					sub_shot_time_ini = sub_shot_time_ini - (sub_shot_time_ini * DOS.chip_list[48] / 1000);
					if(sub_shot_time_ini <= 0.1f) {
						sub_shot_time_ini = 0.1f;
					}
				}
			}
			sub_shot_time = sub_shot_time_ini;
			sub_shot_num = int.Parse(sub_weapon_data[11]);
			sub_shot_num += sub_shot_num_plus;
			
			if (DOS.sub_weapon_list.ContainsKey (sub_weapon_no)) {
				sub_power_plus = FunctionScript.getPlusPower(int.Parse(sub_weapon_data[6]), DOS.sub_weapon_list[sub_weapon_no]);
			}
			
			StartCoroutine("subShotAttack");
		}
		
		//barrage weapon設定
		barrage_weapon_no = int.Parse(player_data[9]);
		if(barrage_weapon_no >= 0) {
			barrage_weapon_data = WeaponData.getWeaponDataBarrage(barrage_weapon_no);
			barrage_shot_time_ini = float.Parse(barrage_weapon_data[9]);
			// The barrage interval gets no chip reduction.
			barrage_shot_time = barrage_shot_time_ini;
			barrage_shot_num = int.Parse(barrage_weapon_data[11]);
			barrage_shot_num += barrage_shot_num_plus;
			
			if (DOS.barrage_weapon_list.ContainsKey (barrage_weapon_no)) {
				barrage_power_plus = FunctionScript.getPlusPower(int.Parse(barrage_weapon_data[6]), DOS.barrage_weapon_list[barrage_weapon_no]);
			}
			
			StartCoroutine("barrageShotAttack");
		}
		
		// Barrier regeneration runs for every ship; the drop coroutines only run when the ship
		// type set their intervals.
		StartCoroutine("barrierRegene");
		if (rege_time_ini > 0f) {
			StartCoroutine("outRegeItem");
		}
		if (rege_ammo_time_ini > 0f) {
			StartCoroutine("outRegeAmmoItem");
		}
		
		// GetAim runs first so that aim is set before the starting move reads its position.
		GetAim();
		// A plain escort flies toward the aim point at 30% speed, but only with move_set 0 or 8;
		// any other move set makes UpdateMe mark it in range at once, since isRange is set
		// whenever move_set is not 0.
		if (isPartnerShip == 0) {
			if (move_set == 0 || move_set == 8) {
				spaceship.MoveSubShip(aim.transform.position, this.speed * 0.3f, this.sanpu);
				stop_x = Mathf.Abs(aim.transform.position.x);
				stop_y = Mathf.Abs(aim.transform.position.y);
			}
		} else if (isPartnerShip == 1) {
			// A partner heads to 3 units to the right of the player ship.
			float pos_x = playerShip.transform.position.x  + 3f;
			float pos_y = playerShip.transform.position.y;
			spaceship.MoveSubShip(new Vector3(pos_x, pos_y, this.transform.position.z), this.speed, this.sanpu);
			stop_x = Mathf.Abs(pos_x);
			stop_y = Mathf.Abs(pos_y);
		}
		
		// Runs last because it adds to the power bonuses computed above.
		setModify ();
	}
	
	/// <summary>
	/// armor_regene, anti_damage and out_pod_rate are rebuilt from zero here, but anti_heat,
	/// anti_electro, the three power bonuses and the weapon-59 shot count are added to, so every
	/// extra call raises them again.
	/// </summary>
	public void setModify() {
		//チップセットで変化する能力と加護
		armor_regene = 0;

		//加護-身躱し
		if (DOS.status_list.ContainsKey (16)) {
			// Both resistances are capped at 99, where heatAttack and electroAttack can no longer
			// succeed because their roll never exceeds 99.
			anti_heat += DOS.status_list [16];
			if (anti_heat > 99) {
				anti_heat = 99;
			}
			anti_electro += DOS.status_list [16];
			if (anti_electro > 99) {
				anti_electro = 99;
			}
		}
		
		//加護-破界
		if (DOS.status_list.ContainsKey (17)) {
			barrage_power_plus += FunctionScript.getWeaponStatusLv (DOS.status_list [17]);
			sub_power_plus += FunctionScript.getWeaponStatusLv (DOS.status_list [17]);
			main_power_plus += FunctionScript.getWeaponStatusLv (DOS.status_list [17]);
		}
		
		if (main_weapon_no >= 0) {
			if (DOS.main_weapon_list.ContainsKey (main_weapon_no)) {
				// Upgrade power is capped at base power times 10000, so base 12 allows at most
				// 120000; a value below -999999999 is also reset to that cap.
				int main_power_max = int.Parse(main_weapon_data[6]) * 10000;
				if(main_power_plus > main_power_max || main_power_plus < -999999999) {
					main_power_plus = main_power_max;
				}
			}
		}
		if (sub_weapon_no >= 0) {
			if (DOS.sub_weapon_list.ContainsKey (sub_weapon_no)) {
				int sub_power_max = int.Parse(sub_weapon_data[6]) * 10000;
				if(sub_power_plus > sub_power_max || sub_power_plus < -999999999) {
					sub_power_plus = sub_power_max;
				}
			}
		}
		if (barrage_weapon_no >= 0) {
			if (DOS.barrage_weapon_list.ContainsKey (barrage_weapon_no)) {
				int barrage_power_max = int.Parse(barrage_weapon_data[6]) * 10000;
				if(barrage_power_plus > barrage_power_max || barrage_power_plus < -999999999) {
					barrage_power_plus = barrage_power_max;
				}
			}
		}
		
		//加護-決壊
		anti_damage = 0;
		
		//母艦ボーナス
		//加護-決壊
		if (DOS.status_list.ContainsKey (14)) {
			anti_damage += FunctionScript.getWeaponStatusLv(DOS.status_list [14]);
		}
		if (DOS.ship_type_list.ContainsKey (18)) {
			int ship_type_jukulv_18 = FunctionScript.getJukuLv(DOS, DOS.ship_type_list [18]);
			anti_damage += ship_type_jukulv_18;
			if(ship_type_jukulv_18 >= 100) {
				// At level 100 or more the level-based result replaces the sum built so far
				// instead of adding to it.
				anti_damage = FunctionScript.getJukuLvPer(DOS, anti_damage, DOS.ship_type_list[18]);
			}
		}
		
		//貫通力減少
		if (ship_type == 13 && DOS.ship_type_list.ContainsKey (ship_type)) {
			int ship_type_jukulv = FunctionScript.getJukuLv(DOS, DOS.ship_type_list [ship_type]);
			if (ship_type_jukulv >= 100) {
				// Integer division: level 250 removes 2 extra penetration per hit.
				reduce_penetrate = Mathf.FloorToInt(ship_type_jukulv / 100);
			}
		}
		
		//UFO
		if (ship_type == 25 && DOS.ship_type_list.ContainsKey (ship_type)) {
			int ship_type_jukulv = FunctionScript.getJukuLv(DOS, DOS.ship_type_list [ship_type]);
			if (sub_weapon_no >= 0) {
				if(int.Parse(sub_weapon_data[14]) == 33) {
					// Only a sub weapon whose field 14 is 33 gets this; level 25 gives ceil(2.5) =
					// 3.
					sub_abs_power = Mathf.CeilToInt(ship_type_jukulv / 10f);
				}
			}
		}

//母艦ボーナス----------------------------------------------------
		//12 劣化瓶
		out_pod_rate = 0f;
		if (DOS.ship_type_list.ContainsKey (12)) {
			int loot_rate = FunctionScript.getJukuLv(DOS, DOS.ship_type_list[12]);
			// Stored as a percentage and rolled against in playerEnd.
			if (loot_rate >= 1f) {
				out_pod_rate = loot_rate;
			}
		}

		//9 駄菓子
		if (DOS.consortshiptype_array [8] > 0) {
			// Adds the bonus count to each volley of sub weapon 59.
			if(sub_weapon_no == 59) {
				sub_shot_num = sub_shot_num + DOS.consortshiptype_array[8];
			}
		}

		//24 兵士補充ボーナス
		if (DOS.consortshiptype_array [24] > 0) {
			armor_regene += DOS.consortshiptype_array[24];
		}
//母艦ボーナス----------------------------------------------------
		if(DOS.isDEBUG) {
			// Debug mode overrides every power bonus, after all caps above.
			main_power_plus = 9999999;
			sub_power_plus = 9999999;
			barrage_power_plus = 9999999;
		}
	}

//ショットattack-----------------------------------------------------------------	
	//main射撃system
	private IEnumerator mainShotAttack()
	{
			// Waits one interval, then fires a full volley only when a target exists, the ship is
			// not under electro and the main switch is on. The bonus entries of
			// consortshiptype_array are read at each shot, so changes apply to the next volley.
			while(true) {
			yield return new WaitForSeconds(main_shot_time_ini);
				if(targetShip !=null) {
					//heat electro には反応する
					if(electro_time <= 0 && main_shot_r) {
						GetAim();
						for(int i=0; i<main_shot_num; i++)
							{
							spaceship.MainShot(shot_transform, main_weapon_no, WeaponData.PlayerShotMode, WeaponData.FromPlayerSub, main_power_plus, main_time_plus + DOS.consortshiptype_array[10], main_speed_plus + DOS.consortshiptype_array[4], sanpu_per, main_pene_plus + DOS.consortshiptype_array[3], isMainOut, isMainSEOut, isExplosionOut, isHorming, main_abs_power, main_hit_rate_plus, main_break_shot_plus);
							}
					}
				}
		}
	}
	//sub射撃system
	private IEnumerator subShotAttack()
	{
		// Same loop as the main weapon, with the sub weapon's interval, count, bonuses and switch.
		while(true) {
			yield return new WaitForSeconds(sub_shot_time_ini);
			if(targetShip !=null) {
				//heat electro には反応する
				if(electro_time <= 0 && sub_shot_r) {
					GetAim();
					for(int i=0; i<sub_shot_num; i++)
					{
					spaceship.SubShot(shot_transform, sub_weapon_no, WeaponData.PlayerShotMode, WeaponData.FromPlayerSub, sub_power_plus, sub_time_plus + DOS.consortshiptype_array[10], sub_speed_plus + DOS.consortshiptype_array[4], sanpu_per, sub_pene_plus + DOS.consortshiptype_array[3], isSubOut, isSubSEOut, isExplosionOut, isHorming, sub_abs_power, sub_hit_rate_plus, sub_break_shot_plus);
					}
				}
			}
		}
	}
	//弾幕射撃system
	private IEnumerator barrageShotAttack()
	{
		// Same loop again for the barrage, using the separate barrage spread.
		while(true) {
			yield return new WaitForSeconds(barrage_shot_time_ini);
			if(targetShip !=null) {
				//heat electro には反応する
				if(electro_time <= 0 && barrage_shot_r) {
					GetAim();
					for(int i=0; i<barrage_shot_num; i++)
					{
					spaceship.BarrageShot(shot_transform, barrage_weapon_no, WeaponData.PlayerShotMode, WeaponData.FromPlayerSub, barrage_power_plus, barrage_time_plus + DOS.consortshiptype_array[10], barrage_speed_plus + DOS.consortshiptype_array[4], barrage_sanpu_per, barrage_pene_plus + DOS.consortshiptype_array[3], isBarrageOut, isBarrageSEOut, isExplosionOut, isHorming, barrage_abs_power, barrage_hit_rate_plus, barrage_break_shot_plus);
					}
				}
			}
		}
	}
	//シールドhosei
	private IEnumerator barrierRegene()
	{
		// Every second, adds barrier_regene while below the cap and not under electro, then
		// clamps: cap 10, barrier 9, regen 3 gives 12, clamped to 10.
		while(true) {
			yield return new WaitForSeconds(1f);
			if(barrier < (max_barrier + max_barrier_plus) && electro_time <= 0) {
				barrier += barrier_regene;
				if(barrier > (max_barrier + max_barrier_plus)){
					barrier = max_barrier + max_barrier_plus;
				}
			}
		}
	}
	//assistodrops
	private IEnumerator outRegeItem()
	{
		while(true) {
			// The interval and amount are re-read on every loop.
			yield return new WaitForSeconds(rege_time_ini);
			outItem(7, rege_point);
		}
	}
	//assistodrops
	private IEnumerator outRegeAmmoItem()
	{
		while(true) {
			yield return new WaitForSeconds(rege_ammo_time_ini);
			// The integer overload excludes the upper bound, so the item is 9 or 10.
			int item_no = Random.Range(9, 11);
			outItem(item_no, rege_ammo_point);
		}
	}

	private void heatDamage ()
	{
		// Heat costs 3% of the effective armor cap, floored, at least 1: a cap of 50 gives 1.5, so
		// 1, and a cap of 200 gives 6. UpdateMe calls it once per heat second.
		float heat_damage_f = (max_armor + max_armor_plus) * 0.03f;
		int heat_demage = Mathf.FloorToInt(heat_damage_f);
		if (heat_demage == 0) {
			heat_demage = 1;
		}
		armor = armor - heat_demage;
		if (armor < 0) {
			armor = 0;
		}
		// Reaching 0 ends the ship straight away with mode 0.
		if (armor <= 0) {
			playerEnd(0);
		}
	}
	
	/// <summary>
	/// Flips the main switch and returns its new state; without a main weapon it returns the
	/// current value unchanged.
	/// </summary>
	public bool mainButton ()
	{
		//射撃停止ボタン main
		if (main_weapon_no >= 0) {
			if(main_shot_r) {
				main_shot_r = false;
			} else {
				main_shot_r = true;
			}
		}
		return main_shot_r;
	}
	/// <summary>
	/// Same toggle for the sub weapon.
	/// </summary>
	public bool subButton ()
	{
		//射撃停止ボタン sub
		if (sub_weapon_no >= 0) {
			if(sub_shot_r) {
				sub_shot_r = false;
			} else {
				sub_shot_r = true;
			}
		}
		return sub_shot_r;
	}
	/// <summary>
	/// Same toggle for the barrage.
	/// </summary>
	public bool barrageButton ()
	{
		//射撃停止ボタン barrage
		if (barrage_weapon_no >= 0) {
			if(barrage_shot_r) {
				barrage_shot_r = false;
			} else {
				barrage_shot_r = true;
			}
		}
		return barrage_shot_r;
	}
	public void UpdateMe()
	{
		//ターゲットの死亡判定更新
		auto_update_time -= Time.deltaTime;
		if (auto_update_time <= 0) {
			auto_update_time = auto_update_time_ini;
			removeTarget();
		}
		
		//targetがなければ再設定
		if(targetShip == null) {
			//move_mode判定caluculations
			if(move_mode != 2) {
				move_mode = move_mode_init;
				speed = speed_init;
			}
			Targetting();
		}
		
		// Heals armor_regene points roughly once per second of accumulated frame time.
		if(armor_regene > 0) {
			armor_rege_time += Time.deltaTime;
			if(armor_rege_time > armor_rege_time_base) {
				armor_rege_time = 0f;
				armorPlusSet(armor_regene);
			}
		}
		
		//fuelcalculations
		if (fuel > 0) {
			fuel--;
			if(fuel <= 0) {
				if(this.isPartnerShip != 0 && this.playerShip.getSubShipType(7) > 0) {
					fuel = int.Parse(player_data[30]);
				} else {
					move_mode = 2;
				}
			}
		}
		
		//move2--------------
		if (this.move_mode == 2) {
			//戻る
			if(this.playerShip != null) {
				// Flies home at full speed; arriving means being within base_range on both axes of
				// the player ship.
				speed = speed_init;
				spaceship.MoveSetOne(this.playerShip.transform.position, this.move_value, this.speed);
				if(this.playerShip.transform.position.x - base_range <= this.transform.position.x
				   && this.playerShip.transform.position.x + base_range >= this.transform.position.x
				   && this.playerShip.transform.position.y - base_range <= this.transform.position.y
				   && this.playerShip.transform.position.y + base_range >= this.transform.position.y) {
					// A plain escort lowers the deployed count and removes itself without
					// playerEnd, so no explosion or loss message.
					if(isPartnerShip == 0) {
						if(playerShip.current_sub_ship_out > 0) {
							playerShip.current_sub_ship_out--;
						}
						Destroy(this.gameObject);
					} else {
						// A partner instead resumes its data move mode with a full tank and, if
						// the player ship is type 3, heals a percentage of armor capped at 100.
						move_mode = int.Parse(player_data[15]);
						fuel = int.Parse(player_data[30]);
						
						if(this.playerShip.ship_type == 3 && DOS.ship_type_list.ContainsKey (3)) {
							fortress_point = FunctionScript.getJukuLv(DOS, DOS.ship_type_list[3]);
						if(fortress_point > 100) {
							fortress_point = 100;
						}
						}
						if(fortress_point > 0) {
							armorRegene(fortress_point);
						}
					}
				}
			}
		}
		//move
		//ターゲットが固定位置に着いたあと
		if ((Mathf.Abs(this.transform.position.x) > stop_x && Mathf.Abs(this.transform.position.y) > stop_y && this.isRange == false) || (move_set != 0 && this.isRange == false)) {
				this.isRange = true;
				if(this.move_mode == 1) {
					this.speed = 0.1f;
					this.move_mode = 0;
				}
		}
		
		// Patterns run only after arrival and never while clearing, retreating or returning; the
		// patterns that return move_value carry their direction state through it.
		if (this.isRange == true && this.isClear == false && this.isBack == false && this.move_mode != 2) {
		//分離艦 move----------------------------------
			if(move_set == 0) {
				//targetに合わせて 正面固定
					if(this.targetShip !=null) {
						spaceship.MoveX(this.targetShip.transform.position, this.speed);
					}
			} else if(move_set == 1) {
				//左右逆
					if(this.playerShip != null) {
						move_value = spaceship.MoveSetX(this.playerShip.transform.position, this.move_value, this.speed, 0f);
					}
			} else if(move_set == 2) {
				//上下
					if(this.playerShip != null) {
						move_value = spaceship.MoveSetY(this.playerShip.transform.position, this.move_value, this.speed, 0f);
					}
			} else if(move_set == 3) {
				//上下 逆
					if(this.playerShip != null) {
						move_value = spaceship.MoveSetYB(this.playerShip.transform.position, this.move_value, this.speed);
					}
			} else if(move_set == 4) {
				//円形
					if(this.playerShip != null) {
						move_value = spaceship.MoveSetRound(this.playerShip.transform.position, this.move_value, this.speed);
					}
			} else if(move_set == 5) {
				//停止固定
					spaceship.Stop();
			} else if(move_set == 6) {
				//プレイヤー追従
					if(this.playerShip != null) {
						spaceship.MoveX(this.playerShip.transform.position, this.speed);
					}
			} else if(move_set == 7) {
				//左右
					if(this.playerShip != null) {
						move_value = spaceship.MoveSetOne(this.playerShip.transform.position, this.move_value, this.speed);
					}
			} else if(move_set == 8) {
				//targetに合わせて CW CCW
					if(this.playerShip != null) {
						spaceship.MoveX(aim.transform.position, this.speed);
					}
			} else if(move_set == 9) {
				//先行配置 CW CCW
					if(this.playerShip != null) {
						move_value = spaceship.MoveSetPX(this.playerShip.transform.position, this.move_value, this.speed);
					}
			}
		}

//heat electro effect-----------------------------------------------------
		if(heat_time > 0) {
			// One tick per second of heat: damage, then the effect display stops when the last
			// second ends.
			heat_time_1 -= Time.deltaTime;
			if (heat_time_1 <= 0) {
				heat_time_1 = 1;
				heat_time --;
				heatDamage();
				if(heat_time <= 0) {
					//heattimerstopdisplay
					spaceship.heatStop();
				}
			}
		}
		if(electro_time > 0) {
			// Electro only counts down here; while it lasts, firing and barrier regeneration are
			// paused elsewhere.
			electro_time_1 -= Time.deltaTime;
			if (electro_time_1 <= 0) {
				electro_time_1 = 1;
				electro_time --;
				if(electro_time <= 0) {
					//electrotimerstopdisplay
					spaceship.electroStop();
				}
			}
		}
		
		//画面外
		if(this.transform.position.x < StageData.enemyDestroyPositionLeft || this.transform.position.x > StageData.subshipReturnPositionRight) {
			this.gameObject.transform.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			move_mode = 2;
			fuel = 0;
		} else {
				if(this.transform.position.x > StageData.subshipReturnPositionRight) {
					this.gameObject.transform.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
				move_mode = 2;
				fuel = 0;
			}
		}
		//bar
		if(outBar == 1) {
			// Constant bar display; hits and heals also redraw the bars through barDisplay.
			spaceship.alwaysBarDisplay(max_armor + max_armor_plus, armor, max_barrier + max_barrier_plus, barrier);
		}
	}
	
	void OnTriggerEnter2D (Collider2D c)
	{
		// The layer name serves as the tag; a shot is recognised by its Shot1 component before any
		// layer check.
		string collider_tag = LayerMask.LayerToName(c.gameObject.layer);
		Transform collider_transform = c.transform;
		Shot1 enemyshot = collider_transform.GetComponent<Shot1>();
		//Shot1typeattack
		if (enemyshot != null) {
			// With no evasion the roll stays 100, which can never be below the 90 cap, so every
			// shot hits. With evasion 20 plus a bonus of 10 the dodge line is 30; a roll of 25
			// with enemy hit rate 10 becomes 35 and hits.
			int hit_hanbetu = 100;
			float dis_per = evasion + DOS.consortshiptype_array [11];
			if (dis_per > 0) {
				hit_hanbetu = Random.Range(0, 100);
				if(enemyshot.hit_rate_plus > 0f) {
					hit_hanbetu += Mathf.CeilToInt(enemyshot.hit_rate_plus);
				}
				if(dis_per > 90) {
					dis_per = 90f;
				}
			}
			if (hit_hanbetu < dis_per) {
				//回避
			} else {
				// Weapon types 29 and 33 skip both the percentage cut and anti_damage.
				if (enemyshot.weapon_type == 29 || enemyshot.weapon_type == 33) {
					//電撃触手はここに来ない、リバース兵器右フラグもここに来ないように
				} else {
					//傭兵slot-シールド貫通
					if (DOS.consortshiptype_array [13] > 0) {
						// Percentage cut rounded up: power 10 with 25 gives ceil(7.5) = 8, before
						// anti_damage is subtracted.
						enemyshot.power = Mathf.CeilToInt(enemyshot.power * ((100f - DOS.consortshiptype_array [13]) / 100f));
					}
					enemyshot.power -= anti_damage;
				}
				//意志の力isno
				if (enemyshot.abs_power > 0) {
					// Added after the reductions and cleared on the shot, so a shot passing
					// through several ships adds it only once.
					enemyshot.power += enemyshot.abs_power;
					enemyshot.abs_power = 0;
				}
				// Damage is kept between 1 and DOS.damage_max.
				if (enemyshot.power < 1) {
					enemyshot.power = 1;
				}
				if (DOS.damage_max < enemyshot.power) {
					enemyshot.power = (int)DOS.damage_max;
				}
				//ダメージ表記
				if (damage_out == 0) {
					spaceship.DamageOut(this.transform, enemyshot.transform, enemyshot.power);
				}
				
				//シールド▲
				if (barrier > 0) {
					// The shield soaks damage first and the shot keeps the overflow: barrier 5
					// against power 8 leaves barrier -3, so power 3 goes on to armor.
					barrier = barrier - enemyshot.power;
					enemyshot.BarrierExplosion(this.transform);
					if (barrier < 0) {
						enemyshot.power = barrier * -1;
						barrier = 0;
					} else {
						enemyshot.power = 0;
					}
					
				}
				
				//armor▲
				if (barrier <= 0 && enemyshot.power > 0) {
					// Armor overflow is written back to the shot's power, so whatever is left
					// carries on if the shot penetrates.
					armor = armor - enemyshot.power;
					enemyshot.ArmorExplosion(this.transform);
					if (armor < 0) {
						enemyshot.power = armor * -1;
						armor = 0;
					} else {
						enemyshot.power = 0;
					}
				}
				
				//heat electro do
				//heat dameged
				if (heat_time <= 0) {
					heatAttack (enemyshot.heat_power);
				}
				//electro mahi
				if (electro_time <= 0) {
					electroAttack (enemyshot.electro_power);
				}
				//bar
				spaceship.barDisplay(max_armor + max_armor_plus, armor, max_barrier + max_barrier_plus, barrier);
				
				//貫通力
				enemyshot.penetrate--;
				if (reduce_penetrate > 0) {
					enemyshot.penetrate = enemyshot.penetrate - reduce_penetrate;
					if (enemyshot.penetrate < 0) {
						enemyshot.penetrate = 0;
					}
				}
				if (enemyshot.penetrate <= 0 || enemyshot.power <= 0) {
					enemyshot.toPool();
				}
			}
		//Explosion(Enemy)
		} else if (collider_tag == "Explosion(Enemy)") {
			Explosion enemyexplosion = c.transform.GetComponent<Explosion>();
			// Explosions get no evasion, shield-pierce or abs_power handling; only anti_damage and
			// the 1 to damage_max clamp apply.
			enemyexplosion.power -= anti_damage;
			if (enemyexplosion.power < 1) {
				enemyexplosion.power = 1;
			}
			if (DOS.damage_max < enemyexplosion.power) {
				enemyexplosion.power = (int)DOS.damage_max;
			}
			//ダメージ表記
			if (damage_out == 0) {
				spaceship.DamageOut(this.transform, enemyexplosion.transform, enemyexplosion.power);
			}
			//シールド▲
			if (barrier > 0) {
				barrier = barrier - enemyexplosion.power;
				if (barrier <= 0) {
					// The negative barrier is the part the shield could not stop (none at 0).
					// Example: barrier 4 and power 10 give barrier -6, so 6 is left for armour.
					enemyexplosion.power = barrier * -1;
					barrier = 0;
				}
				
			}
			//armor▲
			if (barrier <= 0 && enemyexplosion.power > 0) {
					// Armor may go below 0 on this path; the check at the end of the method still
					// ends the ship.
					armor = armor - enemyexplosion.power;
			}
			//bar
			spaceship.barDisplay(max_armor + max_armor_plus, armor, max_barrier + max_barrier_plus, barrier);
		//itembox
		} else if (collider_tag == "ItemBox") {
			// Items are collected only while alive and handed to the player ship.
			if (armor > 0) {
				ItemBoxScript itembox = c.transform.GetComponent<ItemBoxScript>();
				int item_race = itembox.item_race;
				int item_no = itembox.item_no;
				if(playerShip != null) {
					playerShip.getItem(item_race, item_no);
				}
				Destroy (itembox.gameObject);
			}
		}
		
		//armordepletion
		if (armor <= 0) {
			// Runs after every kind of contact, so any hit that empties armor ends the ship.
			playerEnd(0);
		}
	}
	
	/// <summary>
	/// Mode 0 is a loss shown with the ship's name and mode 1 a different message. A plain escort
	/// lowers the deployed and owned counts, and if spare replacements remain it uses one, restores
	/// the owned count and shows how many are left instead. A partner lowers its saved count,
	/// recomputes ship types, lowers coship_num and may drop people.
	/// </summary>
	public void playerEnd(int mode){
		// moveRight sets isClear, so a ship leaving after a clear is never exploded or counted as
		// lost here; isEnd keeps a second hit before the deferred Destroy from counting it again.
		if (isClear == false && isEnd == false) {
			isEnd = true;
			SCS = FunctionScript.getSCS ();
			spaceship.Explosion (this.transform, explosion_no, isExplosionOut);
			
			//パートナー判定
			if (isPartnerShip == 0) {
				bool isClearComment = true;
				//使い捨て司令は退場以外ではここに来ない
				if(playerShip.current_sub_ship_out > 0) {
					playerShip.current_sub_ship_out--;
					playerShip.current_sub_ship_have--;
					//艦歴
					if(playerShip.rege_kansaiki > 0) {
						playerShip.rege_kansaiki--;
						playerShip.current_sub_ship_have++;
						SCS.dispComment (23, NameData.BATTLE_COMMENT [15] + ship_name, NameData.TENIOHA[11] + NameData.ZAN + playerShip.rege_kansaiki + NameData.TENIOHA[12]);
							//isClearCommentReset
						isClearComment = false;
					}
				}
				if(isClearComment) {
					if(mode == 0) {
					SCS.dispComment (13, NameData.BATTLE_COMMENT[15] + ship_name, string.Empty);
					} else if (mode == 1) {
					SCS.dispComment (20, string.Empty, string.Empty);
					}
				}
//パートナー--------------------------
			} else if (isPartnerShip == 1) {
				if(DOS.consortship_list.ContainsKey (ship_no)) {
				if(DOS.consortship_list[ship_no] > 0) {
					DOS.consortship_list[ship_no] = DOS.consortship_list[ship_no] - 1;
				}
				 }
				FunctionScript.getShipType(DOS);
				
				if(mode == 0) {
					SCS.dispComment (13, NameData.BATTLE_COMMENT[16] + ship_name, string.Empty);
				} else if(mode == 1) {
					SCS.dispComment (20, string.Empty, string.Empty);
				}
				SCS.coship_num --;
				
				//母艦ボーナス
				//劣化瓶item outrate
				if (out_pod_rate > 0f) {
					// The float roll covers 0 to 100 inclusive. Above a rate of 100 the minimum
					// drop is ceil(rate) - 100, capped at people, and the integer range excludes
					// people itself unless both ends match: rate 50 with 5 people drops 1 to 4,
					// rate 130 with 20 people drops exactly 20.
					float pod_out_per = Random.Range(0f, 100f);
					if (pod_out_per <= out_pod_rate && people > 0) {
						int out_min = 1;
						if(out_pod_rate > 100f) {
							out_min = Mathf.CeilToInt(out_pod_rate) - 100;
							if(people < out_min) {
								out_min = people;
							}
						}
						int out_item_no = 5;
						int out_people = Random.Range(out_min, people);
						if(out_item_no != 99 && out_people >= 0) {
							int[] item_race_data = new int[]{out_item_no};
							int[] item_no_data = new int[]{out_people};
							spaceship.ItemOut(this.transform, item_race_data, item_no_data);
						}
					}
				}
			}
			
			SoundManagerScript.Instance.PlaySE (12);
			// Destroy is deferred to the end of the frame, which is why isEnd guards against a
			// second call.
			Destroy (this.gameObject);
		}
	}
	
	/// <summary>
	/// Two rolls: the heat lands with heat_power percent chance, then sticks only when a second
	/// roll of 0 to 99 beats anti_heat, so anti_heat 30 lets 69 in 100 through.
	/// </summary>
	public void heatAttack (int heat_power) {
		//怨張力計算
		int heat_hanbetsu = Random.Range(0, 100);
		if (heat_hanbetsu < heat_power) {
			int anti_heat_hanbetsu = Random.Range(0, 100);
			if (anti_heat_hanbetsu > anti_heat) {
				heat_time = heat_time_ini;
				spaceship.heatDisplay (this.transform, WeaponData.PlayerShotMode, effect_sprite_no);
			}
		}
	}
	
	/// <summary>
	/// Same two rolls with electro_power and anti_electro; a success pauses firing and barrier
	/// regeneration for electro_time_ini seconds.
	/// </summary>
	public void electroAttack (int electro_power) {
		//怨張力計算
		int electro_hanbetsu = Random.Range(0, 100);
		if (electro_hanbetsu < electro_power) {
			int anti_electro_hanbetsu = Random.Range(0, 100);
			if (anti_electro_hanbetsu > anti_electro) {
				electro_time = electro_time_ini;
				spaceship.electroDisplay (this.transform, WeaponData.PlayerShotMode, effect_sprite_no);
			}
		}
	}
	
	//call
	public void armorRegene (int regP) {
		// Heals a percentage of the armor cap, floored, at least 1: cap 80 with 15 gives 12.
		// Overshooting the cap, or armor below 0, resets armor to full.
		float hp_per = regP / 100f;
		int rege_point = Mathf.FloorToInt((max_armor + max_armor_plus) * hp_per);
		if (rege_point <= 0) {
			rege_point = 1;
		}
		armor += rege_point;
		if ((max_armor + max_armor_plus) < armor || armor < 0) {
			armor = max_armor + max_armor_plus;
		}
		//bardisplay
		spaceship.barDisplay(max_armor + max_armor_plus, armor, max_barrier + max_barrier_plus, barrier);
	}
	//int
	public void armorPlusSet (int regP) {
		// Flat heal with the same reset to full on overshoot or negative armor, and no bar redraw.
		armor += regP;
		if ((max_armor + max_armor_plus) < armor || armor < 0) {
			armor = max_armor + max_armor_plus;
		}
	}
	//call
	public void barrierPlus (int regP) {
		// Percentage heal of the barrier cap, at least 1 point, clamped to the cap.
		float hp_per = regP / 100f;
		int rege_point = Mathf.FloorToInt((max_barrier + max_barrier_plus) * hp_per);
		if (rege_point <= 0) {
			rege_point = 1;
		}
		barrier += rege_point;
		if ((max_barrier + max_barrier_plus) < barrier) {
			barrier = max_barrier + max_barrier_plus;
		}
		//bardisplay
		spaceship.barDisplay(max_armor + max_armor_plus, armor, max_barrier + max_barrier_plus, barrier);
	}
	
	/// <summary>
	/// The aim object is fetched once and reused. The muzzle turns from the ship's right axis
	/// toward the target, or toward the aim point when there is no target.
	/// </summary>
	public void GetAim() {
		if (aim == null) {
			aim = FunctionScript.getAIM();
		}
		if (targetShip != null) {
			Vector3 diff1 = (targetShip.transform.position - this.transform.position).normalized;
			shot_transform.rotation = Quaternion.FromToRotation(this.transform.right, diff1);
		} else if (aim != null) {
			Vector3 diff2 = (aim.transform.position - this.transform.position).normalized;
			shot_transform.rotation = Quaternion.FromToRotation(this.transform.right, diff2);
		}
	}
	
//switching射撃mode-----------------------------------------------------------------
	public void Targetting()
	{
		// Does nothing while a target exists; target_obj chooses one of the player's targets, and
		// an empty choice falls back to the player's main target.
		if(targetShip == null && playerShip != null) {
			bool isTarget = false;
			
			if(target_obj == 0) {
				setSameTargetting();
				isTarget = true;
			} else if(target_obj == 1) {
				if(playerShip.targetShip1 != null) {
					targetShip = playerShip.targetShip1;
					isTarget = true;
				}
			} else if(target_obj == 2) {
				if(playerShip.targetShip2 != null) {
					targetShip = playerShip.targetShip2;
					isTarget = true;
				}
			} else if(target_obj == 3) {
				if(playerShip.targetShip3 != null) {
					targetShip = playerShip.targetShip3;
					isTarget = true;
				}
			} else if(target_obj == 4) {
				if(playerShip.targetShip4 != null) {
					targetShip = playerShip.targetShip4;
					isTarget = true;
				}
			} else if(target_obj == 5) {
				if(playerShip.targetShip5 != null) {
					targetShip = playerShip.targetShip5;
					isTarget = true;
				}
			} else if(target_obj == 6) {
				if(playerShip.targetShip6 != null) {
					targetShip = playerShip.targetShip6;
					isTarget = true;
				}
			}
			
			if(targetShip == null) {
				setSameTargetting();
				isTarget = true;
			}
			
			// A found target is registered with its EnemyShip under this ship's subship_mode.
			if (isTarget && targetShip != null) {
				EnemyShip targetENEMYShip = targetShip.gameObject.GetComponentInParent<EnemyShip>();
				if(targetENEMYShip != null) {
					setTargetting(targetENEMYShip);
				}
			}
		}
	}
	//target
	public void setTargetting(EnemyShip targetENEMYShip) {
		if (targetENEMYShip != null) {
			// Replaces the target with the SpaceShip on the enemy object itself.
			targetShip = targetENEMYShip.GetComponent<SpaceShip>();
			targetENEMYShip.setTargeted(subship_mode);
		}
	}
	//maintarget
	public void setSameTargetting() {
		if (playerShip.targetShip != null) {
			// Leaves the target unchanged when the player ship has no main target.
			targetShip = playerShip.targetShip;
		}
	}
	//targetremove
	public void removeTarget () {
		if (targetShip != null) {
			// Unregisters from the enemy with the same subship_mode that setTargetting used.
			if (targetShip.GetComponentInParent<EnemyShip> () != null) {
				targetShip.GetComponentInParent<EnemyShip>().removeTargeted(subship_mode);
			}
		}
		targetShip = null;
	}
	//compulsoryintarget
	public void targetSet(int target_obj_parm) {
		// The current target is released, so the next UpdateMe picks one by the new target_obj.
		removeTarget ();
		target_obj = target_obj_parm;
	}
	//forcedmove_mode
	public void moveSet(int move_set_parm) {
		// The new pattern starts from rest; the random range gives -1 or 0, and 0 becomes 1, so
		// the starting direction is -1 or 1.
		this.move_set = move_set_parm;
		//speedstop
		this.gameObject.transform.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
		//rand RL
		this.move_value = Random.Range(-1, 1);
		if (this.move_value == 0) {
			this.move_value = 1;
		}
	}
	
	public void outItem(int item_race, int item_no) {
		
		// Wraps one item race and number into the one-element arrays ItemOut takes.
		int[] item_race_data = new int[]{item_race};
		int[] item_no_data = new int[]{item_no};
		
		spaceship.ItemOut(this.transform, item_race_data, item_no_data);
	}
	
//move_modedisplay-----------------------------------------------------------------
	public void moveLeft()
	{
		this.gameObject.transform.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
		// isBack stops the patterns so the ship keeps flying left at speed 5.
		this.spaceship.MoveSubShip(this.transform.right * -1, 5f, 0f);
		this.isBack = true;
	}
	public void moveRight(float clear_speed)
	{
		this.gameObject.transform.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
		// isClear stops the patterns and makes playerEnd ignore any later hits.
		this.spaceship.MoveSubShip(this.transform.right, clear_speed, 0f);
		this.isClear = true;
	}
	public void returnParent()
	{
		this.gameObject.transform.gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
		// Sets return mode, which UpdateMe then flies toward the player ship.
		this.move_mode = 2;
	}
	public void returnParentCancel()
	{
	// Only a returning ship with fuel left goes back to its data move mode; isRange skips the
	// approach to the station.
	if (this.move_mode == 2 && this.fuel > 0) {
		this.move_mode = int.Parse(player_data[15]);
		this.isRange = true;
		}
	}
}

/*
 * Holds the whole game state in one object that survives scene loads, with new-game values as the
 * field initialisers. On waking, the first instance snapshots those initial values as JSON, then
 * overwrites them from the local save if one exists; any later instance stops at keepOne. Save and
 * the load in Awake both go through CloudDataScript, so the fields it copies decide what persists,
 * while the password and franchise stage sit under separate PlayerPrefs keys. DeleteAll restores
 * the snapshot, and clearTemp resets only the per-sortie counters.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The game's state, found by every screen (tag "DOS"). It lives across scenes; a second copy
/// destroys itself. Save() writes the persistent fields through PlayerPrefs (as the
/// CloudDataScript JSON, so local and cloud saves hold the same fields); they are read back once
/// when it wakes. The field values below are those of a new game.
/// </summary>
public class DataObjectScript : MonoBehaviour {

	/// <summary>
	/// The single kept instance; keepOne checks against it in Awake.
	/// </summary>
	static DataObjectScript instance;
	/// <summary>
	/// PlayerPrefs key of the CloudDataScript JSON; Awake treats its presence as the sign that a
	/// save exists.
	/// </summary>
	const string SAVE_KEY = "save_data";
	const string PASS_KEY = "user_password";
	//フランチャイズ段階はクラウドの資料に載せず、この端末の保存だけに置く
	const string FRANCHISE_KEY = "box_pirates2";
	/// <summary>
	/// JSON of the new-game values, taken in Awake before any load; DeleteAll reads it back.
	/// </summary>
	string new_game_data;

	//セーブデータバージョン
	public float float_ver = 1.0f;

	//資金・人口・資源
	public ObscuredInt gold = 100;
	public ObscuredInt gold_max = 999999999;
	public ObscuredInt population = 30;
	public ObscuredInt people_max = 999999999;
	public ObscuredInt resource = 0;
	public ObscuredInt resource_max = 99999999;
	public ObscuredInt earth_level = 1;
	public ObscuredInt earth_max = 300;

	//ステータス
	public ObscuredInt status_level = 1;
	public ObscuredLong exp2 = 0;
	public ObscuredInt class_id = 0;
	/// <summary>
	/// Highest class index: with the 10 class rows this is 9.
	/// </summary>
	public ObscuredInt class_max = JobClassData.class_data.Length - 1;
	public ObscuredInt enemy_defeat = 0;
	public ObscuredInt job_id = 0;

	//装備 (-1 = なし)
	public ObscuredInt ship_no = 0;
	public ObscuredInt main_weapon_no = 0;
	public ObscuredInt sub_weapon_no = 0;
	public ObscuredInt barrage_weapon_no = 0;
	public ObscuredInt generator_no = 2;
	public ObscuredInt subship_no = -1;
	public ObscuredInt consortship_no = 0;
	public ObscuredInt equip_mode = 0;

	//戦闘指揮
	public ObscuredInt command_id = 0;
	public ObscuredInt target_obj = 0;
	public ObscuredInt target0_obj = 0;
	public ObscuredInt target1_obj = 0;
	public ObscuredInt target2_obj = 0;
	public ObscuredInt target3_obj = 0;
	public ObscuredInt target_update_mode = 0;
	public ObscuredInt move_set = 0;
	public ObscuredInt c_move_set = 0;
	public ObscuredInt b_move_set = 0;
	public ObscuredInt move_set_3 = 0;
	public ObscuredInt move_set_own_keep = 0;
	public bool isCameraOn_keep = false;
	public float cameraSize = 5f;
	public float game_speed = 1f;
	/// <summary>
	/// One array per escort group 0 to 3, one entry per weapon slot (main, sub, barrage);
	/// PlayerShip.setWeaponSubship reads an entry of 0 as firing on.
	/// </summary>
	public int[] consortship0_weapon_mode = new int[] {0, 0, 0};
	public int[] consortship1_weapon_mode = new int[] {0, 0, 0};
	public int[] consortship2_weapon_mode = new int[] {0, 0, 0};
	public int[] consortship3_weapon_mode = new int[] {0, 0, 0};

	//暦
	public ObscuredInt game_year = 1;
	public ObscuredInt game_month = 1;
	public ObscuredInt game_date = 1;

	//出撃
	public ObscuredInt warn_area = -1;
	public ObscuredInt max_area = 0;
	public ObscuredInt area_number = 0;
	public ObscuredInt stage_number = 0;
	public ObscuredInt enemy_level = 0;
	public ObscuredInt battle_sound_id = 0;
	/// <summary>
	/// -1 means no game-over area is recorded; clearTemp resets it to that.
	/// </summary>
	public ObscuredInt game_over_area_id = -1;
	public ObscuredInt game_over_num = 0;
	public bool game_over_scene = false;
	public ObscuredInt clear_resource_num = 0;
	public ObscuredInt clear_defeat_num = 0;
	public ObscuredInt clear_distance_num = 0;
	public ObscuredInt clear_days_num = 0;
	public bool stage_clear = false;
	public ObscuredInt distance = 0;
	public ObscuredInt max_rank_level = -1;
	public ObscuredInt rank_level = 0;
	public ObscuredInt ending_id = 0;
	public ObscuredInt max_one_punche = 0;
	public ObscuredInt max_one_punche2 = 0;
	public ObscuredInt max_one_punche3 = 0;
	public ObscuredInt current_one_punche = 0;
	public ObscuredInt current_one_punche2 = 0;
	public ObscuredInt current_one_punche3 = 0;

	//上限
	public ObscuredInt ship_type_max = 999;
	public ObscuredInt damage_max = 999999;
	public ObscuredInt weapon_level_max = 99;

	//画面
	public ObscuredInt factory_mode = 0;
	public ObscuredInt bai_factory = 1;
	public ObscuredInt bai_chip = 1;
	public ObscuredInt lib_page = 0;
	public ObscuredInt lib_mode = 0;
	public bool LIB_PAGE_SET = false;
	public ObscuredInt help_id = 0;
	public ObscuredInt battle_bar_id = 0;
	public ObscuredInt const_waring_plus_num = 10;
	public ObscuredInt black_level = 0;
	public ObscuredInt box_pirates2 = 0;
	public ObscuredInt info_opt1 = 0;
	public ObscuredInt max_armor_plus = 0;
	public bool isFirst = true;
	public ObscuredBool isDEBUG = false;
	public ObscuredBool isDEBUGUsed = false;

	//クラウド
	public ObscuredInt user_id = -1;
	public string user_name = string.Empty;
	public string user_password = string.Empty;
	public string cloud_name = string.Empty;

	//サウンド
	public ObscuredBool Mute = false;
	public ObscuredFloat BGM = 0.5f;
	public ObscuredFloat SE = 0.5f;

	//一覧
	public Dictionary<int, int> setting_list = new Dictionary<int, int> {
		{0, 0}, {1, 0}, {2, 0}, {3, 1}, {4, 0}, {5, 0}, {6, 0}, {7, 0},
		{8, 0}, {9, 0}, {10, 0}, {11, 0}, {12, 0}, {13, 0}, {14, 0}, {15, 1}
	};
	public Dictionary<int, int> chip_list = new Dictionary<int, int>();
	public Dictionary<int, int> chip_list_max = new Dictionary<int, int>();
	public Dictionary<int, int> clear_area_list = new Dictionary<int, int>();
	public Dictionary<int, int> clear_area_list1 = new Dictionary<int, int>();
	public Dictionary<int, int> clear_area_list2 = new Dictionary<int, int>();
	public Dictionary<int, int> clear_area_list3 = new Dictionary<int, int>();
	public Dictionary<int, int> clear_area_list4 = new Dictionary<int, int>();
	public Dictionary<int, int> clear_area_list5 = new Dictionary<int, int>();
	public Dictionary<int, string> clear_area_list_solo = new Dictionary<int, string>();
	public Dictionary<int, string> clear_area_list_damy = new Dictionary<int, string>();
	public Dictionary<int, string> dev_area_list = new Dictionary<int, string>();
	/// <summary>
	/// Key is a ship number and value its armor bonus; PlayerShip adds it to max armor, so ship 0
	/// starts with +1.
	/// </summary>
	public Dictionary<int, int> dev_ship_list = new Dictionary<int, int> {{0, 1}};
	public Dictionary<int, int> job_list = new Dictionary<int, int> {{0, 0}};
	public Dictionary<int, int> status_list = new Dictionary<int, int> {{0, 0}};
	/// <summary>
	/// Generator 2, the default generator_no, starts at level 1, which PlayerShip adds to max
	/// barrier.
	/// </summary>
	public Dictionary<int, int> generator_list = new Dictionary<int, int> {{2, 1}};
	public Dictionary<int, int> main_weapon_list = new Dictionary<int, int> {{0, 1}};
	public Dictionary<int, int> sub_weapon_list = new Dictionary<int, int> {{0, 1}};
	public Dictionary<int, int> barrage_weapon_list = new Dictionary<int, int> {{0, 1}};
	public Dictionary<int, int> subship_list = new Dictionary<int, int>();
	public Dictionary<int, int> medal_list = new Dictionary<int, int>();
	public Dictionary<int, int> ship_list = new Dictionary<int, int> {{0, 0}};
	public Dictionary<int, int> consortship_list = new Dictionary<int, int>();
	public Dictionary<int, int> consortship_group_list = new Dictionary<int, int>();
	public Dictionary<int, int> enemy_list = new Dictionary<int, int>();
	public Dictionary<int, int> ship_type_list = new Dictionary<int, int>();
	public Dictionary<int, int> consortshiptype_list_temp = new Dictionary<int, int>();
	/// <summary>
	/// One counter per ship type, all 0 at start; PlayerShip.getSubShipType reads it.
	/// </summary>
	public int[] consortshiptype_array = new int[NameData.SHIP_TYPE.Length];
	//絞り込み (1 = 表示, NameData.DOCK_F_SET)
	public List<int> weapon_type_out_list = new List<int>(System.Linq.Enumerable.Repeat(1, NameData.WEAPON_TYPE.Length));
	public List<int> ship_type_out_list = new List<int>(System.Linq.Enumerable.Repeat(1, NameData.SHIP_TYPE.Length));
	//プリセット (20件)
	public List<string> ship_set_list1 = newSetList(string.Empty);
	public List<string> ship_set_list2 = newSetList(string.Empty);
	public List<string> ship_set_list_name = newSetList("SET");
	public List<string> chip_set_list1 = newSetList(string.Empty);
	public List<string> chip_set_list_name = newSetList("SET");
	public List<string> equip_set_list1 = newSetList(string.Empty);
	public List<string> equip_set_list_name = newSetList("SET");

	/// <summary>
	/// Builds 20 entries: an empty name gives 20 empty strings, and a name such as "SET" gives
	/// "SET1" to "SET20".
	/// </summary>
	static List<string> newSetList(string name) {
		List<string> list = new List<string>();
		for(int i = 0; i < 20; i++) {
			list.Add(name == string.Empty ? name : name + (i + 1));
		}
		return list;
	}

	void Awake () {
		// keepOne returns false for a copy other than the kept one; that copy skips the snapshot
		// and the load.
		if (!SceneCotrol.keepOne(this, ref instance)) {
			return;
		}
		// Taken before the load so it records the initialiser values, not the saved game.
		new_game_data = toJson();
		//ロード
		if (PlayerPrefs.HasKey(SAVE_KEY)) {
			// Copies the saved JSON into this object's fields through CloudDataScript.
			JsonUtility.FromJson<CloudDataScript>(PlayerPrefs.GetString(SAVE_KEY)).setDOSfromCloud(this);
			// The password and franchise stage are read only when the main save exists, each from
			// its own key; an absent stage key parses as 0.
			user_password = PlayerPrefs.GetString(PASS_KEY, string.Empty);
			box_pirates2 = int.Parse(PlayerPrefs.GetString(FRANCHISE_KEY, "0"));
		}
	}

	/// <summary>
	/// Serialises the current fields by filling a new CloudDataScript, the same shape the cloud
	/// save uses.
	/// </summary>
	string toJson () {
		CloudDataScript CDS = new CloudDataScript();
		CDS.dataSet(this);
		return JsonUtility.ToJson(CDS);
	}

	//セーブ
	public void Save () {
		// Three keys are written, then PlayerPrefs.Save flushes them to storage.
		PlayerPrefs.SetString(SAVE_KEY, toJson());
		PlayerPrefs.SetString(PASS_KEY, user_password);
		PlayerPrefs.SetString(FRANCHISE_KEY, box_pirates2.ToString());
		PlayerPrefs.Save();
	}

	//データ全削除、新規ゲームの値に戻す
	public void DeleteAll () {
		// Removes every PlayerPrefs key, not only the three this class writes.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		// Restores the new-game snapshot; the password and stage are reset by hand below because
		// Save writes them under their own keys.
		JsonUtility.FromJson<CloudDataScript>(new_game_data).setDOSfromCloud(this);
		user_password = string.Empty;
		box_pirates2 = 0;
		clearTemp();
	}

	//出撃ごとの一時データ初期化
	public void clearTemp () {
		// Per-sortie tallies; resetting them keeps one sortie's results from carrying into the
		// next.
		clear_resource_num = 0;
		clear_defeat_num = 0;
		clear_distance_num = 0;
		clear_days_num = 0;
		stage_clear = false;
		game_over_area_id = -1;
	}
}

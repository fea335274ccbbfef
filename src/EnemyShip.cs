/*
 * Runs one enemy ship in battle through the shared UpdateManager rather than Update. Start reads
 * the ship's EnemyData row, scales armor and weapon power by the enemy level, sets the barrier
 * from its generator and sizes the collider; until Start has run, UpdateMe does nothing. Each tick
 * fires every fitted weapon whose timer runs out at a player ship in range, then regenerates the
 * barrier. Player shots and explosions are applied through SpaceShip, and enemyEnd records the
 * kill in DataObjectScript, drops items and destroys the object.
 */
using UnityEngine;
using GokUtil.UpdateManager;

/// <summary>
/// Enemy ship (tag "Enemys"), built from its EnemyData row and scaled by DOS.enemy_level. It fires
/// at the player's ships within fire_range, takes hits from the player's shots and explosions (barrier first, then
/// armor), and at armor 0 explodes, is counted as a kill and drops items. The library uses the
/// same class as the holder of the enemy pictures.
/// </summary>
public class EnemyShip : MonoBehaviour, IUpdatable {
	public Sprite[] EnemySpriteArray;
	public int enemy_no = 0;
	public bool isBoss = false;
	public float fire_range = 6f;

	public int armor = 1;
	public int max_armor = 1;
	public int max_armor_plus = 0;
	public int barrier = 0;
	public int max_barrier = 0;
	private int barrier_regene = 0;
	public int level = 0;

	/// <summary>
	/// Stays null until Start runs; UpdateMe uses it as its not-ready check because registration
	/// happens in OnEnable, before Start.
	/// </summary>
	private string[] enemy_data;
	private int[] weapon_no = new int[]{ -1, -1, -1 };
	private float[] shot_time_ini = new float[3];
	private float[] shot_time = new float[3];
	private int[] shot_num = new int[3];
	private int[] power_plus = new int[3];

	/// <summary>
	/// Size code from column 3; the collider, bars and explosion size all derive from it.
	/// </summary>
	private int huge;
	private int explosion_no = 2;
	private bool[] targeted = new bool[4];
	private bool isEnd = false;

	private DataObjectScript DOS;
	private SpaceShip spaceship;
	private Transform shot_transform;

	private void OnEnable () {
		UpdateManager.AddUpdatable (this);
	}

	private void OnDisable () {
		UpdateManager.RemoveUpdatable (this);
	}

	void Start () {
		DOS = FunctionScript.getDOS ();
		spaceship = GetComponent<SpaceShip> ();
		spaceship.ship_mode = 3;
		spaceship.bar_mode = 3;
		enemy_data = EnemyData.enemy_data [enemy_no];
		GetComponent<SpriteRenderer> ().sprite = EnemySpriteArray [int.Parse (enemy_data [1])];

		//強さ
		level = FunctionScript.getEnemyLevel (DOS.enemy_level, false);
		max_armor = int.Parse (enemy_data [5]);
		max_armor_plus = FunctionScript.getEnemyArmorPlus (max_armor, level);
		armor = max_armor + max_armor_plus;

		string[] generator_data = GeneratorData.getGeneratorData (int.Parse (enemy_data [13]));
		// A null column 2 leaves max_barrier at 0, so the ship has no barrier.
		if (generator_data [2] != null) {
			max_barrier = int.Parse (generator_data [2]);
			barrier_regene = int.Parse (generator_data [3]);
		}
		barrier = max_barrier;

		//武器 0 main 1 sub 2 barrage
		for (int i = 0; i < 3; i++) {
			weapon_no [i] = int.Parse (enemy_data [10 + i]);
			// A negative weapon id leaves the slot unused; UpdateMe skips it.
			if (weapon_no [i] >= 0) {
				string[] weapon_data = SpaceShip.getWeaponData (i, weapon_no [i]);
				shot_time_ini [i] = float.Parse (weapon_data [9]);
				shot_num [i] = int.Parse (weapon_data [11]);
				power_plus [i] = FunctionScript.getEnemyPlusPower (int.Parse (weapon_data [6]), level);
			}
		}

		huge = int.Parse (enemy_data [3]);
		// Example: size code 32 gives 0.1 + 0.32 = 0.42, a 0.42 by 0.21 collider with explosion 2;
		// code 300 gives 3.1 and explosion 8.
		float size = 0.1f + (huge % 1000) / 100f;
		if (huge >= 64) {
			explosion_no = 4;
		}
		if (huge >= 256) {
			explosion_no = 8;
		}
		GetComponent<BoxCollider2D> ().size = new Vector2 (size, size / 2f);
		spaceship.armorDisplay (this.transform, huge);
		spaceship.barrierDisplay (this.transform, huge);
		shot_transform = this.transform.GetChild (0);
	}

	public void UpdateMe () {
		if (enemy_data == null || isEnd) {
			return;
		}
		for (int i = 0; i < 3; i++) {
			if (weapon_no [i] >= 0 && SpaceShip.countTime (ref shot_time [i], shot_time_ini [i])) {
				shotAttack (i);
			}
		}
		spaceship.BarrierRegene (ref barrier, max_barrier, barrier_regene);
	}

	//自艦か僚艦を狙って撃つ
	private void shotAttack (int weapon_code) {
		SpaceShip target = null;
		PlayerSubShipScript[] subships = FunctionScript.getPlayerSubship ();
		// When any escort exists, one is picked with a chance of 1 in 2 (the int Random.Range(0,
		// 2) returns 0 or 1); otherwise, or when that misses, the flagship is the target.
		if (subships.Length > 0 && Random.Range (0, 2) == 0) {
			target = subships [Random.Range (0, subships.Length)].GetComponent<SpaceShip> ();
		}
		if (target == null) {
			PlayerShip playerShip = FunctionScript.getPlayerShip ();
			if (playerShip != null) {
				target = playerShip.GetComponent<SpaceShip> ();
			}
		}
		//射程外なら撃たない
		if (target == null || Vector3.SqrMagnitude (target.transform.position - this.transform.position) > fire_range * fire_range) {
			return;
		}
		// Enemy shots fly along -right, so the muzzle's right points away from the target.
		Vector3 diff = (target.transform.position - this.transform.position).normalized;
		shot_transform.rotation = Quaternion.FromToRotation (this.transform.right, diff * -1f);
		// Every shot of the salvo leaves through the same rotated muzzle.
		for (int n = 0; n < shot_num [weapon_code]; n++) {
			spaceship.WeaponShot (shot_transform, weapon_code, weapon_no [weapon_code], WeaponData.EnemyShotMode, power_plus [weapon_code]);
		}
	}

	void OnTriggerEnter2D (Collider2D c) {
		if (isEnd) {
			return;
		}
		string collider_tag = LayerMask.LayerToName (c.gameObject.layer);
		if (collider_tag == "Shot(Player)") {
			// The layer name, not the tag, tells the player's shots from its explosions;
			// int.MaxValue is passed here where the flagship passes DOS.damage_max.
			spaceship.ShotHit (this.transform, c.transform.GetComponent<Shot1> (), int.MaxValue, ref armor, max_armor + max_armor_plus, ref barrier, max_barrier);
		} else if (collider_tag == "Explosion(Player)") {
			spaceship.ExplosionHit (c.transform.GetComponent<Explosion> ().power, ref armor, max_armor + max_armor_plus, ref barrier, max_barrier);
		}
		if (armor <= 0) {
			enemyEnd ();
		}
	}

	//撃破
	public void enemyEnd () {
		// Set first so that triggers arriving before Destroy takes effect at the end of the frame
		// are ignored.
		isEnd = true;
		armor = 0;
		spaceship.Explosion (this.transform, explosion_no, true);
		if (DOS.enemy_list.ContainsKey (enemy_no)) {
			DOS.enemy_list [enemy_no] = DOS.enemy_list [enemy_no] + 1;
		} else {
			DOS.enemy_list [enemy_no] = 1;
		}
		DOS.enemy_defeat++;
		DOS.clear_defeat_num++;
		if (isBoss) {
			FunctionScript.getSCS ().dispComment (12, string.Empty, string.Empty);
		} else {
			FunctionScript.getSCS ().dispComment (6, enemy_data [2], string.Empty);
		}
		//ドロップ 資金と資源、設計図は1割
		int point = FunctionScript.getEnemyPointPlus (max_armor, level) + max_armor;
		int[] item_race = new int[]{ 4, 11 };
		int[] item_no = new int[]{ point, Mathf.CeilToInt (point / 10f) };
		int blueprint = int.Parse (enemy_data [15]);
		// A blueprint (race 6, the player_data row in column 15) is added only when that column is
		// non-negative, with a chance of 1 in 10.
		if (blueprint >= 0 && Random.Range (0, 10) == 0) {
			item_race = new int[]{ 4, 11, 6 };
			item_no = new int[]{ point, Mathf.CeilToInt (point / 10f), blueprint };
		}
		spaceship.ItemOut (this.transform, item_race, item_no);
		SoundManagerScript.Instance.PlaySE (12);
		Destroy (this.gameObject);
	}

	//僚艦の狙い
	public void setTargeted (int subship_mode) {
		// Indexed by escort group 0 to 3.
		targeted [subship_mode] = true;
	}
	public void removeTargeted (int subship_mode) {
		targeted [subship_mode] = false;
	}
}

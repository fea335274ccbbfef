/*
 * Gives any ship object the shared behaviour its controller calls each frame. The movement helpers
 * set the Rigidbody2D velocity directly. The MoveSet methods return a move_value that the caller
 * stores and passes back, so the ship turns round at each waypoint. The shot methods all funnel
 * into Shot, which takes an instance from the shot prefab's pool. Hits go through ShotHit or
 * ExplosionHit, which spend power on the barrier before the armor by way of absorb, then refresh
 * the bars made by armorDisplay and barrierDisplay. The caller owns the armor and barrier numbers
 * and passes them by ref.
 */
using UnityEngine;

/// <summary>
/// Ship engine on every ship (flagship, escorts, enemies): movement by Rigidbody2D velocity, firing
/// pooled Shot1 shots, the armor and barrier bars, damage numbers, explosions, item drops and the
/// heat/electro effects. The prefabs it uses are set on each ship in the scene.
/// </summary>
public class SpaceShip : MonoBehaviour {
	//プールに戻した弾の置き場
	public static Vector3 stackPosition = new Vector3 (-1000f, -1000f, 0f);

	public int ship_mode = 0;	//0 旗艦 1 艦載機 2 友艦 3 敵
	public int bar_mode = 0;	//バーの色 0 旗艦 1 艦載機 2 第一部隊 3 敵 4 第二部隊 5 第三部隊
	/// <summary>
	/// The most degrees MoveX may turn the heading in one call.
	/// </summary>
	public float _rotSpeed = 1.2f;

	public GameObject shot;
	public GameObject explosion;
	public GameObject itemBox;
	public GameObject bar;
	public GameObject damageText;
	public GameObject heatEffect;
	public GameObject electroEffect;

	private Rigidbody2D rd2;
	private Bar armorBar;
	private Bar barrierBar;
	private GameObject heatObj;
	private GameObject electroObj;
	/// <summary>
	/// Countdown shared by every BarrierRegene call on this ship; it restarts at one second.
	/// </summary>
	private float barrier_time = 1f;

	/// <summary>
	/// Base offset of the MoveSet routes from their center. MoveSetX and MoveSetY widen it.
	/// </summary>
	private float move_range = 1.5f;
	/// <summary>
	/// Arrival tolerance on each axis for moveTo.
	/// </summary>
	private float arrive_range = 0.1f;

//move-----------------------------------------------------------------
	/// <summary>
	/// Flies along direction × speed; sanpu adds a little random drift up or down.
	/// </summary>
	public void MoveSubShip (Vector3 direction, float speed, float sanpu) {
		// The drift is Random.Range(-sanpu, sanpu) × 0.1, drawn anew on every call. With sanpu 2
		// it adds up to ±0.2 to the vertical speed only.
		Vector2 v = new Vector2 (direction.x * speed, direction.y * speed + Random.Range (-sanpu, sanpu) * 0.1f);
		getRigidbody ().velocity = v;
	}

	/// <summary>
	/// Chases a point, turning at most _rotSpeed degrees a frame (as ItemBoxScript.MoveX).
	/// </summary>
	public void MoveX (Vector3 next, float speed) {
		Vector3 direction = next - transform.position;
		float targetRotation = Mathf.Atan2 (direction.y, direction.x) * Mathf.Rad2Deg;
		// The heading comes from the current velocity, so a stopped ship counts as facing 0
		// degrees. DeltaAngle returns the signed shortest turn, from -180 to 180, so the ship
		// turns the short way. Example: with heading 0, target 90 and _rotSpeed 1.2, it turns 1.2
		// degrees this call. Within 1.2 degrees of the target it snaps to the target.
		float deltaAngle = Mathf.DeltaAngle (this.Direction, targetRotation);
		float nextAngle = this.Direction;
		if (Mathf.Abs (deltaAngle) < _rotSpeed) {
			nextAngle = targetRotation;
		} else if (deltaAngle > 0) {
			nextAngle += _rotSpeed;
		} else {
			nextAngle -= _rotSpeed;
		}
		SetVelocity (nextAngle, speed);
	}

	//左右 中心の左右を往復、着いたら向きを返す
	public int MoveSetOne (Vector3 center, int move_value, float speed) {
		// The target is center.x + move_value × 1.5. With move_value 1 the ship goes to +1.5,
		// arrives, gets -1 back and then heads for -1.5.
		return MovePoint (new Vector3 (center.x + move_value * move_range, center.y, 0f), move_value, speed);
	}
	//左右逆 中心の逆側から広く往復
	public int MoveSetX (Vector3 center, int move_value, float speed, float f) {
		// Starts on the side opposite to MoveSetOne and swings 3 + f from the center each way.
		return MovePoint (new Vector3 (center.x - move_value * (move_range * 2f + f), center.y, 0f), move_value, speed);
	}
	//上下
	public int MoveSetY (Vector3 center, int move_value, float speed, float f) {
		return MovePoint (new Vector3 (center.x, center.y + move_value * (move_range + f), 0f), move_value, speed);
	}
	//上下逆
	public int MoveSetYB (Vector3 center, int move_value, float speed) {
		return MovePoint (new Vector3 (center.x, center.y - move_value * move_range, 0f), move_value, speed);
	}
	//円形 move_value は30度刻みの位置、符号が回る向き
	public int MoveSetRound (Vector3 center, int move_value, float speed) {
		// Positions 1 to 12 lie every 30 degrees on a circle of radius 1.5. After position 12 (360
		// degrees) the value wraps to 1, or from -12 to -1, so the sign keeps the direction of
		// travel. A move_value of 0 aims at 0 degrees and continues as -1.
		float angle = move_value * 30f * Mathf.Deg2Rad;
		Vector3 next = new Vector3 (center.x + Mathf.Cos (angle) * move_range, center.y + Mathf.Sin (angle) * move_range, 0f);
		if (moveTo (next, speed)) {
			move_value += (move_value > 0) ? 1 : -1;
			if (Mathf.Abs (move_value) > 12) {
				move_value = (move_value > 0) ? 1 : -1;
			}
		}
		return move_value;
	}
	//先行配置 前方で上下に往復
	public int MoveSetPX (Vector3 center, int move_value, float speed) {
		return MovePoint (new Vector3 (center.x + move_range * 2f, center.y + move_value * move_range, 0f), move_value, speed);
	}

	public void Stop () {
		getRigidbody ().velocity = Vector3.zero;
	}

	/// <summary>
	/// Flips the sign on arrival so the next call targets the mirrored point.
	/// </summary>
	private int MovePoint (Vector3 next, int move_value, float speed) {
		if (moveTo (next, speed)) {
			return move_value * -1;
		}
		return move_value;
	}

	//着いたら true
	private bool moveTo (Vector3 next, float speed) {
		// z is dropped so that a depth difference neither blocks arrival nor adds to the 2D
		// velocity.
		Vector3 to = next - transform.position;
		to.z = 0f;
		// Arrival means being within ±0.1 on both axes. Otherwise the vector is normalised, so the
		// speed stays the same whatever the distance.
		if (Mathf.Abs (to.x) <= arrive_range && Mathf.Abs (to.y) <= arrive_range) {
			Stop ();
			return true;
		}
		getRigidbody ().velocity = to.normalized * speed;
		return false;
	}

	private float Direction {
		get {
			Vector2 v = getRigidbody ().velocity;
			return Mathf.Atan2 (v.y, v.x) * Mathf.Rad2Deg;
		}
	}

	private void SetVelocity (float direction, float speed) {
		getRigidbody ().velocity = new Vector2 (Mathf.Cos (Mathf.Deg2Rad * direction) * speed, Mathf.Sin (Mathf.Deg2Rad * direction) * speed);
	}

	private Rigidbody2D getRigidbody () {
		// Looked up once and cached. Every movement helper goes through this, so it works whenever
		// it is first called.
		if (rd2 == null) {
			rd2 = GetComponent<Rigidbody2D> ();
		}
		return rd2;
	}

//shot-----------------------------------------------------------------
	public void MainShot (Transform origin, int weapon_no, int mode, int from_shot, int power_plus, float time_plus, int speed_plus, float sanpu_per, int penetrate_plus, bool isOut, bool isSEOut, bool isExplosionOut, bool isHorming, int abs_power, float hit_rate_plus, int break_shot) {
		Shot (origin, weapon_no, mode, 0, from_shot, power_plus, time_plus, speed_plus, sanpu_per, penetrate_plus, isOut, isSEOut, isExplosionOut, isHorming, abs_power, hit_rate_plus, break_shot);
	}
	public void SubShot (Transform origin, int weapon_no, int mode, int from_shot, int power_plus, float time_plus, int speed_plus, float sanpu_per, int penetrate_plus, bool isOut, bool isSEOut, bool isExplosionOut, bool isHorming, int abs_power, float hit_rate_plus, int break_shot) {
		Shot (origin, weapon_no, mode, 1, from_shot, power_plus, time_plus, speed_plus, sanpu_per, penetrate_plus, isOut, isSEOut, isExplosionOut, isHorming, abs_power, hit_rate_plus, break_shot);
	}
	public void BarrageShot (Transform origin, int weapon_no, int mode, int from_shot, int power_plus, float time_plus, int speed_plus, float sanpu_per, int penetrate_plus, bool isOut, bool isSEOut, bool isExplosionOut, bool isHorming, int abs_power, float hit_rate_plus, int break_shot) {
		Shot (origin, weapon_no, mode, 2, from_shot, power_plus, time_plus, speed_plus, sanpu_per, penetrate_plus, isOut, isSEOut, isExplosionOut, isHorming, abs_power, hit_rate_plus, break_shot);
	}

	//旗艦と敵の射撃：武器の強化は威力だけ
	public void WeaponShot (Transform origin, int weapon_code, int weapon_no, int mode, int power_plus) {
		// Fixed settings: from_shot 0; no time, speed, spread, penetration or hit-rate bonus; no
		// absolute power or break shot; and all four flags true. Only power_plus varies.
		Shot (origin, weapon_no, mode, weapon_code, 0, power_plus, 0f, 0, 0f, 0, true, true, true, true, 0, 0f, 0);
	}

	//0 main 1 sub 2 barrage
	public static string[] getWeaponData (int weapon_code, int no) {
		// Any code other than 0 or 1 falls through to the barrage table.
		if (weapon_code == 0) {
			return WeaponData.getWeaponDataMain (no);
		} else if (weapon_code == 1) {
			return WeaponData.getWeaponDataSub (no);
		}
		return WeaponData.getWeaponDataBarrage (no);
	}

	//時間を進め、ini に届いたら 0 に戻して true
	public static bool countTime (ref float time, float ini) {
		// The overshoot past ini is dropped, not carried. With ini 0.5 and a frame that reaches
		// 0.52, the next period starts at 0.
		time += Time.deltaTime;
		if (time < ini) {
			return false;
		}
		time = 0f;
		return true;
	}

	private void Shot (Transform origin, int weapon_no, int mode, int weapon_code, int from_shot, int power_plus, float time_plus, int speed_plus, float sanpu_per, int penetrate_plus, bool isOut, bool isSEOut, bool isExplosionOut, bool isHorming, int abs_power, float hit_rate_plus, int break_shot) {
		// There is one pool per shot prefab. When it returns no instance, this shot is skipped.
		Pool pool = Pool.GetObjectPool (shot);
		GameObject obj = pool.GetInstance ();
		if (obj != null) {
			obj.transform.position = new Vector3 (origin.position.x, origin.position.y, origin.position.z);
			obj.transform.rotation = origin.rotation;
			Shot1 shot1 = obj.GetComponent<Shot1> ();
			// Configured before SetActive, so the shot is fully set up when it becomes active. The
			// position is copied from origin, and the rotation is taken from it.
			shot1.ShotStart (weapon_no, mode, weapon_code, from_shot, power_plus, time_plus, speed_plus, sanpu_per, penetrate_plus, isOut, isSEOut, isExplosionOut, isHorming, abs_power, hit_rate_plus, break_shot);
			obj.SetActive (true);
		}
	}

//bar-----------------------------------------------------------------
	public void armorDisplay (Transform t, int huge) {
		armorBar = makeBar (t, huge, 0f, bar_mode);
	}
	public void barrierDisplay (Transform t, int huge) {
		// The barrier bar sits 0.05 below the armor bar and always uses colour 6.
		barrierBar = makeBar (t, huge, -0.05f, 6);
	}

	private Bar makeBar (Transform t, int huge, float y_plus, int bar_no) {
		// Placed above the ship by barHeight and parented to it so it follows the ship. It starts
		// full, at 1 of 1, until setBar is called.
		GameObject obj = Instantiate (bar, new Vector3 (t.position.x, t.position.y + barHeight (huge) + y_plus, t.position.z), Quaternion.identity);
		obj.transform.parent = t;
		Bar b = obj.GetComponent<Bar> ();
		b.barStart (bar_no);
		b.point = 1f;
		b.max_point = 1f;
		return b;
	}

	//艦の大きさからバーの高さ
	private float barHeight (int huge) {
		// Sizes of 100000 or more keep only their last three digits. Example: 100150 becomes 150,
		// which gives 0.1 + 150 / 200 = 0.85 above the ship.
		if (huge >= 100000) {
			huge = huge % 1000;
		}
		return 0.1f + huge / 200f;
	}

	//被弾時に数秒表示
	public void barDisplay (int maxArmor, int armor, int maxBarrier, int barrier) {
		setBar (armorBar, maxArmor, armor, true);
		setBar (barrierBar, maxBarrier, barrier, true);
	}
	//常時表示
	public void alwaysBarDisplay (int maxArmor, int armor, int maxBarrier, int barrier) {
		setBar (armorBar, maxArmor, armor, false);
		setBar (barrierBar, maxBarrier, barrier, false);
	}

	private void setBar (Bar b, int max, int point, bool time_use) {
		// A ship that never built this bar skips it.
		if (b == null) {
			return;
		}
		b.point = point;
		b.max_point = max;
		b.time_use = time_use;
		// Each call restarts the two-second display and reactivates a hidden bar.
		b.displayTime = 2f;
		if (!b.gameObject.activeSelf) {
			b.gameObject.SetActive (true);
		}
	}

//effect-----------------------------------------------------------------
	//ダメージ表記
	public void DamageOut (Transform self, Transform hitter, int power) {
		if (damageText == null) {
			return;
		}
		// Placed at the hit point's x and y but at the ship's z, and destroyed after half a
		// second.
		GameObject obj = Instantiate (damageText, new Vector3 (hitter.position.x, hitter.position.y, self.position.z), Quaternion.identity);
		obj.GetComponent<UnityEngine.UI.Text> ().text = power.ToString ();
		obj.SetActive (true);
		Destroy (obj, 0.5f);
	}

	public void Explosion (Transform t, int explosion_no, bool isExplosionOut) {
		PoolE poolE = PoolE.GetObjectPool (explosion);
		GameObject obj = poolE.GetInstance ();
		if (obj != null) {
			obj.transform.position = new Vector3 (t.position.x, t.position.y, t.position.z);
			obj.GetComponent<Explosion> ().setSprite (explosion_no, isExplosionOut);
		}
	}

	public void ItemOut (Transform t, int[] item_race, int[] item_no) {
		// item_race and item_no are parallel arrays, and the loop runs over item_race. Each box is
		// scattered up to 0.3 from the ship on each axis.
		for (int i = 0; i < item_race.Length; i++) {
			Vector3 pos = new Vector3 (t.position.x + Random.Range (-0.3f, 0.3f), t.position.y + Random.Range (-0.3f, 0.3f), t.position.z);
			GameObject obj = Instantiate (itemBox, pos, Quaternion.identity);
			ItemBoxScript item = obj.GetComponent<ItemBoxScript> ();
			item.item_race = item_race [i];
			item.item_no = item_no [i];
			item.ItemStart ();
			obj.SetActive (true);
		}
	}

	public void heatDisplay (Transform t, int mode, int sprite_no) {
		EffectHeatScript heat = effectDisplay (ref heatObj, heatEffect, t).GetComponent<EffectHeatScript> ();
		heat.setInit (sprite_no);
		heat.SetEffect (mode);
	}
	public void heatStop () {
		effectStop (ref heatObj);
	}

	public void electroDisplay (Transform t, int mode, int sprite_no) {
		EffectElectroScript electro = effectDisplay (ref electroObj, electroEffect, t).GetComponent<EffectElectroScript> ();
		electro.setInit (sprite_no);
		electro.SetEffect (mode);
	}
	public void electroStop () {
		effectStop (ref electroObj);
	}

	private GameObject effectDisplay (ref GameObject effect, GameObject prefab, Transform t) {
		// Creates the effect only once. Later calls reuse and re-initialise the same object,
		// parented to t.
		if (effect == null) {
			effect = Instantiate (prefab, t.position, Quaternion.identity);
			effect.transform.parent = t;
			effect.SetActive (true);
		}
		return effect;
	}
	//SetDestroy と同じく消す
	private void effectStop (ref GameObject effect) {
		if (effect != null) {
			Destroy (effect);
			// Clearing the field lets the next display call create a fresh effect.
			effect = null;
		}
	}

//hit-----------------------------------------------------------------
	/// <summary>
	/// A shot hits this ship (flagship or enemy): power from 1 to max_power, barrier first, then armor;
	/// what is left goes on with the shot while it still penetrates.
	/// </summary>
	public void ShotHit (Transform self, Shot1 hitshot, int max_power, ref int armor, int max_armor, ref int barrier, int max_barrier) {
		// abs_power is added once and then zeroed, so a penetrating shot does not add it again on
		// its next target.
		if (hitshot.abs_power > 0) {
			hitshot.power += hitshot.abs_power;
			hitshot.abs_power = 0;
		}
		// Power is raised to at least 1 and then lowered to max_power. The upper clamp runs last,
		// so it wins if max_power is below 1.
		if (hitshot.power < 1) {
			hitshot.power = 1;
		}
		if (max_power < hitshot.power) {
			hitshot.power = max_power;
		}
		// Damage numbers show only while setting_list[1] is 0.
		if (FunctionScript.getDOS ().setting_list [1] == 0) {
			DamageOut (self, hitshot.transform, hitshot.power);
		}
		//シールド▲
		if (barrier > 0) {
			// Example: with barrier 30 and power 50, the barrier drops to 0 and 20 is left, so the
			// armor step below also runs and the armor loses 20. With barrier 80, power becomes 0
			// and the armor is untouched.
			hitshot.power = absorb (ref barrier, hitshot.power);
			hitshot.BarrierExplosion (self);
		}
		//armor▲
		if (barrier <= 0 && hitshot.power > 0) {
			hitshot.power = absorb (ref armor, hitshot.power);
			hitshot.ArmorExplosion (self);
		}
		barDisplay (max_armor, armor, max_barrier, barrier);
		// Each hit costs one penetration. The shot returns to the pool when no penetration remains
		// or its power was used up; otherwise it flies on with the power that is left.
		hitshot.penetrate--;
		if (hitshot.penetrate <= 0 || hitshot.power <= 0) {
			hitshot.toPool ();
		}
	}

	//爆風：シールドの残りを装甲へ
	public void ExplosionHit (int power, ref int armor, int max_armor, ref int barrier, int max_barrier) {
		if (barrier > 0) {
			power = absorb (ref barrier, power);
		}
		// The armor takes whatever passed the barrier with no floor, so it can go below zero.
		armor = armor - power;
		barDisplay (max_armor, armor, max_barrier, barrier);
	}

	//point を削り、削りきれなかった力を返す
	private int absorb (ref int point, int power) {
		// Example: point 30 and power 50 leave point at 0 and return 20. Point 30 and power 10
		// leave 20 and return 0.
		point = point - power;
		if (point < 0) {
			power = point * -1;
			point = 0;
			return power;
		}
		return 0;
	}

	//シールド回復 1秒ごと
	public void BarrierRegene (ref int barrier, int max_barrier, int barrier_regene) {
		barrier_time -= Time.deltaTime;
		// Adds barrier_regene once per second, capped at max_barrier. A full barrier still
		// restarts the one-second timer.
		if (barrier_time <= 0f) {
			barrier_time = 1f;
			if (barrier < max_barrier) {
				barrier += barrier_regene;
				if (barrier > max_barrier) {
					barrier = max_barrier;
				}
			}
		}
	}
}

/*
 * Drives one projectile from launch to removal: ShotStart picks a weapon data row by weapon_code
 * (0 main, 1 sub, 2 barrage), parses its stats by fixed column, sizes the collider and trail, sets
 * velocity with random spread and schedules Destroy unless isPool. While enabled the shot is
 * registered with UpdateManager, whose UpdateMe calls count lifeTime down, steer toward
 * targetShip, launch multi-attack children near the end of life and park pooled shots through
 * toPool. OnTriggerExit2D spends penetration and lets barrier and break-shot types wear down other
 * shots. shot_mode multiplies the x scale and velocity, mirroring the facing.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using GokUtil.UpdateManager;

public class Shot1 : MonoBehaviour, IUpdatable {

	SpriteRenderer MainSpriteRenderer;

	public GameObject barrierEffect;
	public GameObject armorEffect;
	public GameObject secondShotParm;

	public Rigidbody2D rd2;

	SpaceShip targetShip;

	public Sprite[] ShotSpriteArray;

	public int abs_power;

	int explosion_no;
	int explosion_time;
	int huge;
	
	int tr_type;
	
	public int weapon_type;
	public int heat_power;
	public int electro_power;
	public int from_shot;
	public int sound_id;
	
	public int power_plus = 0;
	public float time_plus = 0;
	public int speed_plus = 0;
	public float sanpu_per = 0;
	public int penetrate_plus = 0;
	
	public int weapon_code = 0;

	string[] multi_attack;
	bool isMultiAttack;
	
	public int need_E;

	public int weapon_no = 1;
	public float speed = 10;
	public float lifeTime = 5;
	public int power = 1;
	public int penetrate = 1;
	public float homing = 1;
	public float reload = 10;
	public float sanpu = 1;
	public int shot_num = 1;

	public int shot_mode = 1;

	string[] weapon_data = new string[99];

	public bool isOut = true;
	public bool isSEOut = true;
	
	public bool isPool = false;
	
	public bool isExplosionOut = true;

	int multi_weapon_no = -1;
	int multi_weapon_code = -1;
	int multi_shot_num = -1;
	
	public float hit_rate_plus = 0;

	public int break_shot = 0;

	public GameObject explosion;

	public bool isHorming = true;


	private void OnEnable() {
		// Registering here and removing in OnDisable means a parked, inactive shot receives no
		// UpdateMe calls.
		UpdateManager.AddUpdatable(this);
	}

	private void OnDisable() {
		UpdateManager.RemoveUpdatable(this);
	}

	/// <summary>
	/// Must be called on each launch or reuse: it re-reads every stat, resets target, collider, trail
	/// and velocity, and schedules Destroy unless isPool.
	/// </summary>
	public void ShotStart(int weapon_no_parm, int mode, int weapon_code_parm, int from_shot_parm
	, int power_plus_parm, float time_plus_parm, int speed_plus_parm, float sanpu_per_parm
	, int penetrate_plus_parm, bool isOutparm, bool isSEOutparm, bool isExplosionOutParm, bool isHormingParm
	, int abs_power_parm, float hit_rate_plus_parm, int break_shot_parm) {
		
		MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();

		weapon_no = weapon_no_parm;
		
		weapon_code = weapon_code_parm;
		
		// Columns read below: 1 sprite, 3 size class, 4 speed, 5 life, 6 power, 7 penetrate, 8
		// homing, 9 reload, 10 spread, 11 shot count, 12 and 13 explosion, 14 weapon type, 17
		// trail, 18 need_E, 20 and 21 heat and electro, 26 sound, 27 multi-attack; any other
		// weapon_code keeps the previous row.
		if(weapon_code == 0) {
			weapon_data = WeaponData.getWeaponDataMain(weapon_no);
		} else if(weapon_code == 1) {
			weapon_data = WeaponData.getWeaponDataSub(weapon_no);
		} else if(weapon_code == 2) {
			weapon_data = WeaponData.getWeaponDataBarrage(weapon_no);
		}
		
		MainSpriteRenderer.sprite = ShotSpriteArray[int.Parse(weapon_data[1])];

		shot_mode = mode;
		
		isOut = isOutparm;
		isSEOut = isSEOutparm;
		
		isExplosionOut = isExplosionOutParm;
		
		isHorming = isHormingParm;
		
		power_plus = power_plus_parm;
		abs_power = abs_power_parm;
		time_plus = time_plus_parm;
		speed_plus = speed_plus_parm;

		sanpu_per = sanpu_per_parm;
		
		penetrate_plus = penetrate_plus_parm;
		
		hit_rate_plus = hit_rate_plus_parm;

		break_shot = break_shot_parm;
		
		from_shot = from_shot_parm;
		
		speed = float.Parse(weapon_data[4])+speed_plus;
		
		// Speed is floored at 0.1, e.g. base 3 with speed_plus -5 gives 0.1 rather than flying
		// backwards.
		if(speed <= 0.1) {
			speed = 0.1f;
		}
		
		lifeTime = float.Parse(weapon_data[5])+time_plus;
		
		// Only a negative life is replaced; exactly zero is kept.
		if(lifeTime < 0) {
			lifeTime = 0.1f;
		}
		
		power = int.Parse(weapon_data[6])+power_plus;
		
		penetrate = int.Parse(weapon_data[7])+penetrate_plus;

		homing = float.Parse(weapon_data[8]);

		// Cleared first because Targetting only searches while targetShip is null, so a reused
		// shot would otherwise keep its old target.
		targetShip = null;
		if(homing > 0 && isHorming == true) {
			Targetting();
		}
		reload = float.Parse(weapon_data[9]);
		
		sanpu = float.Parse(weapon_data[10]);
		
		shot_num = int.Parse(weapon_data[11]);

		explosion_no = int.Parse(weapon_data[12]);
		
		explosion_time = int.Parse(weapon_data[13]);
		
		huge = int.Parse(weapon_data[3]);
		
		heat_power = int.Parse(weapon_data[20]);
		electro_power = int.Parse(weapon_data[21]);
		
		sound_id = int.Parse(weapon_data[26]);
		
		weapon_type = int.Parse(weapon_data[14]);
		
		need_E = int.Parse(weapon_data[18]);
		
		// Weapon types 29 and 33 drop the power bonus and keep the row's base power.
		if(weapon_type == 29 || weapon_type == 33) {
			power = int.Parse(weapon_data[6]);
		}

		isMultiAttack = false;

		// "-1" means no multi-attack; otherwise the field is "code,no", e.g. "1,5" selects sub
		// weapon 5, and that weapon's own shot count becomes the number of children to launch.
		if(weapon_data[27] != "-1") {
		
			multi_attack = weapon_data[27].Split(',');
			
			isMultiAttack = true;
			multi_weapon_code = int.Parse(multi_attack[0]);
			multi_weapon_no = int.Parse(multi_attack[1]);
			
			if(multi_weapon_code == 0) {
				multi_shot_num = int.Parse(WeaponData.getWeaponDataMain(multi_weapon_no)[11]);
			} else if(multi_weapon_code == 1) {
				multi_shot_num = int.Parse(WeaponData.getWeaponDataSub(multi_weapon_no)[11]);
			} else if(multi_weapon_code == 2) {
				multi_shot_num = int.Parse(WeaponData.getWeaponDataBarrage(multi_weapon_no)[11]);
			}

		}

		BoxCollider2D bc = this.gameObject.GetComponent<BoxCollider2D>();
		
		float bcSize_x = 0;
		float bcSize_y = 0;
		
		// Scale is reset before the size switch, since only classes 7, 8, 15 and 17 enlarge it; an
		// unlisted class leaves a zero-size collider.
		transform.localScale = new Vector3(1 * shot_mode, 1, 1);

		if(huge == 0) {//チャフ
			
			bcSize_x = 0.03f;
			bcSize_y = 0.03f;
			
		} else if(huge == 1) {//90mm
			bcSize_x = 0.08f;
			bcSize_y = 0.07f;

		} else if(huge == 2) {//120mm
			bcSize_x = 0.3f;
			bcSize_y = 0.07f;
			
		} else if(huge == 3) {//240mm
			bcSize_x = 0.6f;
			bcSize_y = 0.07f;
			
		} else if(huge == 4) {//ガウス砲
			bcSize_x = 0.25f;
			bcSize_y = 0.25f;
			
		} else if(huge == 5) {//482mm
			bcSize_x = 1.2f;
			bcSize_y = 0.6f;
			
		} else if(huge == 6) {//炸裂弾
			bcSize_x = 0.6f;
			bcSize_y = 0.6f;

		} else if(huge == 7) {//ミサイル(日本)
			bcSize_x = 1.2f;
			bcSize_y = 0.6f;
			
			transform.localScale = new Vector3(2 * shot_mode, 2, 1);
			
		} else if(huge == 8) {//ミサイル(アメリカ)
			bcSize_x = 1.2f;
			bcSize_y = 0.6f;
			
			transform.localScale = new Vector3(3 * shot_mode, 3, 1);
			
		} else if(huge == 9) {//機銃
			bcSize_x = 0.33f;
			bcSize_y = 0.33f;
			
		} else if(huge == 10) {//炸裂弾
			bcSize_x = 0.6f;
			bcSize_y = 0.16f;

		} else if(huge == 11) {//120mm戦車砲
			bcSize_x = 0.05f;
			bcSize_y = 0.6f;
			
		} else if(huge == 12) {//73mm戦車砲
			bcSize_x = 0.2f;
			bcSize_y = 0.6f;
			
		} else if(huge == 13) {//152mm戦車砲
			bcSize_x = 0.6f;
			bcSize_y = 1.2f;
			
		} else if(huge == 14) {//88mm戦車砲
			bcSize_x = 0.3f;
			bcSize_y = 1.2f;
			
		} else if(huge == 15) {//40mm
			bcSize_x = 1.2f;
			bcSize_y = 0.6f;
			
			transform.localScale = new Vector3(5 * shot_mode, 5, 1);
			
		}else if(huge == 16) {//380mm
			bcSize_x = 2;
			bcSize_y = 2;
			
		} else if(huge == 17) {//水中エネルギー
			bcSize_x = 0.33f;
			bcSize_y = 0.33f;
			
			transform.localScale = new Vector3(2 * shot_mode, 2, 1);
		} else if(huge == 18) {//大型ミサイル1
			bcSize_x = 2;
			bcSize_y = 2;
			
		}

		bc.size = new Vector3(bcSize_x, bcSize_y, 0);

		tr_type = int.Parse(weapon_data[17]);

		TrailRenderer tr = this.gameObject.GetComponent<TrailRenderer>();

		// Drops trail points from the previous life so a reused shot draws no streak from its
		// parking position.
		tr.Clear();
		
		if(tr_type == 0 || isOut == false) {
			tr.enabled = false;
			
		} else {
			
			tr.enabled = true;
			
			// Trail widths follow the collider width, e.g. type 1 on class 2 (0.3) starts at 0.1
			// and tapers to 0.002.
			if(tr_type == 1) {
				
				tr.time = 0.4f;
				tr.startWidth = bcSize_x / 3;
				tr.endWidth = 0.002f;
				
			} else if(tr_type == 2) {
				
				tr.time = 0.4f;
				tr.startWidth = bcSize_x / 3;
				tr.endWidth = bcSize_x / 3;
				
			} else if(tr_type == 3) {
				
				tr.time = 0.5f;
				tr.startWidth = bcSize_x;
				tr.endWidth = bcSize_x;
				
			} else if(tr_type == 4) {
				
				tr.time = 0.4f;
				tr.startWidth = bcSize_x / 2;
				tr.endWidth = bcSize_x / 2;
				
			} else if(tr_type == 5) {
				
				tr.time = 5f;
				tr.startWidth = bcSize_x / 3;
				tr.endWidth = 0.002f;
				
			}
		}
		
		// A positive percentage narrows spread and a negative value widens it by its size: spread
		// 3 with 50 gives 1.5, with -2 gives 5.
		if(sanpu_per > 0) {
			sanpu = sanpu * ((100 - sanpu_per) / 100);
		} else if(sanpu_per < 0) {
			sanpu = sanpu + (sanpu_per * -1);
		}
		
		// Each axis gets an independent offset in [-sanpu, sanpu] divided by 2.8, applied once as
		// a force on top of the launch velocity.
		float sanpu_x = Random.Range(-sanpu, sanpu) / 2.8f;
		
		float sanpu_y = Random.Range(-sanpu, sanpu) / 2.8f;
		
		rd2 = GetComponent<Rigidbody2D>();

		rd2.velocity = transform.right.normalized * speed * shot_mode;
		
		rd2.AddForce(new Vector2(sanpu_x, sanpu_y));
		
		if(isOut == false) {
			MainSpriteRenderer.enabled = false;
		} else {
			MainSpriteRenderer.enabled = true;
		}

		if(isSEOut == true) {
			SoundManagerScript.Instance.PlaySE(sound_id);
		}
		
		// Non-pooled shots are destroyed after their life; pooled ones instead return through
		// UpdateMe and toPool.
		if(isPool == false) {
			Destroy(gameObject, lifeTime);
		}
	}

	public void UpdateMe() {
		
		lifeTime -= Time.deltaTime;
		
		if(homing > 0 && targetShip != null) {
			MoveX(targetShip.transform.position);
		}
		
		// One child launches per frame while lifeTime is at or below 0.1 and children remain, e.g.
		// a count of 3 fires on three successive frames.
		if(isMultiAttack == true) {
			if(multi_shot_num > 0) {
				if(lifeTime <= 0.1) {
					secondOut();
					multi_shot_num--;
				}
			}
		}
		
		// Zero life parks a pooled shot; the explosion comes from toPool.
		if(isPool == true && lifeTime <= 0) {
			toPool();
		}
	}

	void OnDestroy() {
		// An inactive shot was parked by toPool, which has put out its explosion already.
		if(isPool == false && gameObject.activeSelf) {
			explosionout();
		}
	}
	
	public void toPool() {
		
		// Parking deactivates the object, which also removes it from UpdateManager through
		// OnDisable.
		explosionout();
		
		transform.position = SpaceShip.stackPosition;
		gameObject.SetActive(false);
	}
	
	public void explosionout() {

		// A negative explosion number means no explosion; the shot's power goes with it.
		if(explosion_no >= 0) {
			
			PoolE poolE = PoolE.GetObjectPool(explosion);
			GameObject obj = poolE.GetInstance();
			
			if(obj != null) {
			
				obj.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				obj.transform.rotation = transform.rotation;
			
				obj.GetComponent<Explosion>().setSpriteTime(explosion_no, explosion_time, power, isExplosionOut);
			}

		}
	}
	
	void secondOut() {
		
		var pool = Pool.GetObjectPool(secondShotParm);
		GameObject obj = pool.GetInstance();
		
		if(obj != null) {
		
			obj.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			obj.transform.rotation = transform.rotation;
		
			// Runs on this parent, which keeps an existing target and only searches when it has
			// none.
			Targetting();
			
			if(targetShip != null) {
				// Aims the child toward the target from the unturned facing, as the rotation is
				// absolute; the shot_mode factor accounts for the mirrored facing.
				var targetVector = (targetShip.transform.position - transform.position).normalized;  //向かう方向
				obj.transform.rotation = Quaternion.FromToRotation(new Vector3(shot_mode, 0, 0), targetVector);
			}
			
			Shot1 shot = obj.GetComponent<Shot1>();
			
			// The child inherits every bonus and flag from its parent but uses the multi-attack
			// weapon's own row.
			shot.ShotStart(multi_weapon_no, shot_mode, multi_weapon_code, from_shot, power_plus, 
								time_plus, speed_plus, sanpu_per, penetrate_plus, isOut, isSEOut, isExplosionOut, isHorming
								, abs_power, hit_rate_plus, break_shot);
			
			shot.gameObject.SetActive(true);
		}
	}


	void OnTriggerExit2D(Collider2D c)
	{
		// Every collider left costs one penetration, whichever branch below also runs.
		penetrate--;
		
		// A barrier hits any shot that uses energy, whatever its side, for 20; type 32 removes
		// opposite-mode shots by 100; otherwise break_shot subtracts its own value from
		// opposite-mode shots.
		if(weapon_type == 30) {//バリア
			
			string Layer = LayerMask.LayerToName(c.gameObject.layer);
			
			if(Layer == "Shot(Player)" || Layer == "Shot(Enemy)") {

				Shot1 shot = c.transform.GetComponent<Shot1>();

				if(shot != null && shot.need_E > 0) {
					shot.penetrate -= 20;//強力な戦艦のバリア
					
					if(shot.penetrate <= 0) {
						shot.toPool();
					}
				}
			}
			
		} else if(weapon_type == 32) {//対に破壊
			
			string Layer = LayerMask.LayerToName(c.gameObject.layer);
			
			if(Layer == "Shot(Player)" || Layer == "Shot(Enemy)") {

				Shot1 shot = c.transform.GetComponent<Shot1>();

				if(shot != null && shot_mode != shot.shot_mode) {
					shot.penetrate -= 100;//確実に打ち消し
					
					if(shot.penetrate <= 0) {
						shot.toPool();
					}
				}
			}
		} else if(break_shot > 0) {
		
			string Layer = LayerMask.LayerToName(c.gameObject.layer);
			
			if(Layer == "Shot(Player)" || Layer == "Shot(Enemy)") {
				
				Shot1 shot = c.transform.GetComponent<Shot1>();
				
				if(shot != null && shot_mode != shot.shot_mode) {
					shot.penetrate -= break_shot;
					
					if(shot.penetrate <= 0) {
						shot.toPool();
					}
				}
			}
		}
		
		if(penetrate <= 0) {
			toPool();
		}

	}
	
	public void BarrierExplosion(Transform origin) {

		var pool = Pool.GetObjectPool(barrierEffect);
		GameObject obj = pool.GetInstance();

		if(obj != null) {
		
			obj.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			obj.transform.rotation = transform.rotation;
		
			ExplosionEffect ee = obj.GetComponent<ExplosionEffect>();
			
			ee.SetEffect(weapon_no, shot_mode);
		}
	}

	public void ArmorExplosion(Transform origin) {

		var pool = Pool.GetObjectPool(armorEffect);
		GameObject obj = pool.GetInstance();

		if(obj != null) {
		
			obj.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			obj.transform.rotation = transform.rotation;
		
			ExplosionEffect ee = obj.GetComponent<ExplosionEffect>();
			
			ee.SetEffect(weapon_no, shot_mode);
		}
	}

	public void Targetting() {
		
		// Player shots (mode 1) prefer the player's chosen target and otherwise fall back to the
		// first enemy. A target is never replaced once set in a launch.
		if(targetShip == null && shot_mode == WeaponData.PlayerShotMode) {

			PlayerShip playerShip = FunctionScript.getPlayerShip();
			
			if(playerShip != null && playerShip.targetShip != null) {
				targetShip = playerShip.targetShip;
			} else {
				
				EnemyShip[] enemyShipArray = FunctionScript.getEnemyship();

				if(enemyShipArray != null && enemyShipArray.Length > 0) {
					targetShip = enemyShipArray[0].GetComponent<SpaceShip>();
				}
			}



		}  else if(targetShip == null && shot_mode == WeaponData.EnemyShotMode) {
			// Yields 0 or 1, so about half the enemy shots try the first sub-ship before falling
			// back to the player ship.
			int rnd = Random.Range(0, 2);

			if(rnd == 0) {
				
				PlayerSubShipScript[] playerSubShipArray = FunctionScript.getPlayerSubship();

				if(playerSubShipArray != null && playerSubShipArray.Length > 0) {
					targetShip = playerSubShipArray[0].GetComponent<SpaceShip>();
				}
			}
			
			if(targetShip == null) {
				PlayerShip playerShip = FunctionScript.getPlayerShip();
				
				if(playerShip != null) {
					targetShip = playerShip.GetComponent<SpaceShip>();
				}
			}

		}
	}
	
	public void MoveX(Vector3 next) {
		
		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
		// Turns the shot to face its current velocity.
		spriteRenderer.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, this.Direction));
		
		Vector3 my = transform.position;
		Vector3 to = next - my;
		
		float angleA = Mathf.Atan2(to.y, to.x) * Mathf.Rad2Deg;
		float angleB = Mathf.DeltaAngle(this.Direction, angleA);
		
		float angle = this.Direction;
		
		// Turns by homing degrees per call toward the target at unchanged speed and stops turning
		// within 1 degree, e.g. heading 0 with the target at 90 and homing 5 gives 5.
		if (Mathf.Abs(angleB) < 1f) {
			
		} else if (angleB > 0) {
			angle += homing;
		} else {
			angle -= homing;
		}
		
		this.SetVelocity(angle);
	}
	
	private float Direction {
		get {
			// Heading comes from velocity, so a stopped shot reads 0.
			return Mathf.Atan2(rd2.velocity.y, rd2.velocity.x) * Mathf.Rad2Deg;
		}
	}
	
	private void SetVelocity(float direction) {
		float velX = Mathf.Cos(Mathf.Deg2Rad * direction) * speed;
		float velY = Mathf.Sin(Mathf.Deg2Rad * direction) * speed;
		
		rd2.velocity = new Vector2(velX, velY);
	}
	
	public void voidSetSize(float sizeMin, float sizeMax) {
		
		float scale = 1;
		
		scale = Random.Range(sizeMin, sizeMax);
		
		// Overwrites the mirrored x scale set in ShotStart with a positive uniform scale.
		transform.localScale = new Vector3(scale, scale, 1);
	}
	
	public void Stop() {
		rd2.velocity = Vector3.zero;
	}
}

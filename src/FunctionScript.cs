/*
 * Static helpers that derive game numbers from the shared DataObjectScript (DOS) and from the
 * static PlayerData, WeaponData, GeneratorData and JobClassData tables. Those tables hold rows as
 * string arrays, which are parsed with int.Parse at fixed column indexes. Most methods are plain
 * formulas over their arguments. Some also write to DOS: DateAdd and DateAddOnly advance a
 * calendar of 30-day months, setMedals grants medals, getShipType rebuilds the consort type
 * totals, the clear-point setters rewrite comma-separated counters, and plusAreaWarnLevels saves
 * DOS. getStatusPoint and getMedalNum call setMedals before they count, so reading a medal count
 * can also grant medals. The lookup helpers near the end search the scene by tag on every call.
 */
using UnityEngine;
using System.Collections.Generic;

public class FunctionScript {
	/// <summary>
	/// Counts up from level 0 while the experience is still above that level's threshold. Example:
	/// job_exp 20 passes the checks for level 0 (5) and level 1 (5), then stops at level 2 because
	/// 20 is not above 20. The result is level 2; a job_exp of 21 gives level 3.
	/// </summary>
	public static int getJobLevel(int job_exp) {
		int level = 0;
		while (job_exp > getJobLevelEXP (level)) {
			level++;
		}

		return level;
	}

	/// <summary>
	/// The threshold is 5 × level². Level 0 would give 0, so it is replaced with 5; this means
	/// levels 0 and 1 share the threshold 5.
	/// </summary>
	public static int getJobLevelEXP(int job_level) {
		int exp = 5;
		exp *= job_level * job_level;

		if(exp == 0) {
			exp = 5;
		}
		return exp;
	}

	/// <summary>
	/// Returns only the bonus part of value, which is value × per × (level + 1) / 100. The product
	/// per × (job_level + 1) is computed in integers before the division by 100f. Example: value
	/// 200, per 2 and a job level of 2 give 200 × 1.06 − 200 = 12.
	/// </summary>
	public static float getJobBonusF(int job_exp, float value, int per) {
		int job_level = getJobLevel(job_exp);


		return value * (1.0f + (per * (job_level + 1)) / 100.0f ) - value;
	}

	//開発地最大人口増加
	public static int getEarhLevelPop(int earth_level) {
		// Example: earth level 2 gives 15 + 15 × 4 = 75.
		return 15 + 15 * (earth_level * earth_level);
	}
	//開発地人材生成量増加
	public static int getEarhLevelGold(int earth_level) {

		// Example: earth level 2 gives 25 + 25 × 4 = 125.
		return 25 + 25 * (earth_level * earth_level);
	}

	//ステータスレベルチェック
	public static long getStatusLevelUpCheck(int status_level) {
		// Example: status level 3 gives 10 + 10 × 9 = 100. The square status_level × status_level
		// is an int product, and it is widened to long only when added to 10L × 10L-style terms.
		return 10L + 10L * (status_level * status_level);
	}

	//最大重量取得
	public static int getMaxWeight(DataObjectScript DOS) {
		// The base capacity is a positive status 19, and otherwise 0. Ship type 25 adds one point
		// for each proficiency level above 99. getJukuLv caps that level at ship_type_max, so, for
		// example, a capped level of 105 adds 6.
		int ret = 0;
		if(DOS.status_list.ContainsKey(19) && DOS.status_list[19]>0) {
			ret = DOS.status_list[19];
		}
		if(DOS.ship_type_list.ContainsKey(25)) {
			int jukuren = getJukuLv(DOS, DOS.ship_type_list[25]);
			if(jukuren >=100) {
				ret += jukuren - 99;
			}
		}

		return ret;
	}


	//艦全体重量取得
	public static int getWeight(DataObjectScript DOS) {
		//艦と装備の重量を取得
		string[] mainWeapon = new string[99];
		// A slot is loaded only when the current ship's player-data column (7 main, 8 sub, 9
		// barrage, 10 generator) is above -2, or above 0 for the escort count in column 11. Slots
		// that are not loaded stay as 99-element arrays of nulls, and the null checks below skip
		// them.
		if(int.Parse(PlayerData.getPlayerData((int)DOS.ship_no)[7])>-2)
			mainWeapon = WeaponData.getWeaponDataMain((int)DOS.main_weapon_no);
		
		string[] subWeapon = new string[99];
		if(int.Parse(PlayerData.getPlayerData((int)DOS.ship_no)[8])>-2)
			subWeapon = WeaponData.getWeaponDataSub((int)DOS.sub_weapon_no);
		
		string[] barrageWeapon = new string[99];
		if(int.Parse(PlayerData.getPlayerData((int)DOS.ship_no)[9])>-2)
			barrageWeapon = WeaponData.getWeaponDataBarrage((int)DOS.barrage_weapon_no);
		
		string[] subShip = new string[99];
		if(int.Parse(PlayerData.getPlayerData((int)DOS.ship_no)[11] )>0)
			subShip = PlayerData.getPlayerData((int)DOS.subship_no);
		
		string[] generator = new string[99];
		if(int.Parse(PlayerData.getPlayerData((int)DOS.ship_no)[10])>-2)
			generator = GeneratorData.getGeneratorData((int)DOS.generator_no);
		
		//艦と装備の重量を取得
		int outWeight = 0;
		//メイン
		if(mainWeapon[15]!=null) {
			int weapon_weight = int.Parse( mainWeapon[15] );
			if(DOS.chip_list.ContainsKey(41) && DOS.chip_list[41] > 0) {
				// The chip value is in per-mille, and the reduction is rounded up. Example: weight
				// 33 with chip 41 at 100 loses CeilToInt(3.3) = 4, leaving 29.
				weapon_weight -= Mathf.CeilToInt(weapon_weight * (DOS.chip_list[41]/1000f));
			}
			outWeight += weapon_weight;
		}
		//サブ
		if(subWeapon[15]!=null) {
			int weapon_weight = int.Parse( subWeapon[15] );
			if(DOS.chip_list.ContainsKey(42) && DOS.chip_list[42] > 0) {
				weapon_weight -= Mathf.CeilToInt(weapon_weight * (DOS.chip_list[42]/1000f));
			}
			outWeight += weapon_weight;
		}
		//バラージ
		if(barrageWeapon[15]!=null) {
			int weapon_weight = int.Parse( barrageWeapon[15] );
			if(DOS.chip_list.ContainsKey(43) && DOS.chip_list[43] > 0) {
				weapon_weight -= Mathf.CeilToInt(weapon_weight * (DOS.chip_list[43]/1000f));
			}
			outWeight += weapon_weight;
		}
		
		// The weight of a generator row is in column 5, while weapon rows keep it in column 15.
		if(generator[5]!=null) {
			int weapon_weight = int.Parse( generator[5] );
			if(DOS.chip_list.ContainsKey(49) && DOS.chip_list[49] > 0) {
				weapon_weight -= Mathf.CeilToInt(weapon_weight * (DOS.chip_list[49]/1000f));
			}
			outWeight += weapon_weight;
		}
		// The escort ship's weight is column 23 of its player-data row, and no chip reduces it.
		if(subShip[23]!=null) {
			outWeight += int.Parse( subShip[23] );
		}
		return outWeight;
	}

	//最終的な人材生成量取得
	public static int checkGold(int devGold, int devNum, int needNum) {
		// Each unit of devNum above needNum removes 1% of devGold, up to 99%. Example: 1000, 15
		// and 5 give 10%, so the result is 900.
		int num = devNum - needNum;
		if(num>0) {
			if(num>=100) {
				num = 99;
			}
			devGold -= Mathf.FloorToInt(devGold * (num/100.0f));
			// This floor applies only when a reduction happened, and it also applies when devGold
			// started below 30. For example, 40 with a 50% reduction becomes 20 and is then raised
			// to 30.
			if(devGold<30) {//ダウン時のみの最低値
				devGold = 30;
			}
		}

		return devGold;
	}

	//強化金額取得
	public static int checkNeedGold(int devGold, int LvNum, int needLvNum, int eath_level) {
		//必要人口
		int out_gold = checkOutGold(devGold, LvNum, needLvNum);

		out_gold  = Mathf.CeilToInt( (out_gold / 3.0f) );

		out_gold = Mathf.FloorToInt( out_gold - ( out_gold * (getEarthLevelReduceCost(eath_level) / 100.0f) ) );

		// devGold / 100 is an integer division, so the minimum is already a whole number before
		// FloorToInt.
		int min_price = Mathf.FloorToInt( (devGold / 100) ); //最低価格
		if(out_gold < min_price) {
			out_gold = min_price;
			// The floor of 10 is checked only inside the minimum-price branch. A result that is
			// already above min_price is never raised to 10.
			if(out_gold < 10) {
				out_gold = 10;
			}
		}
		return out_gold;
	}

	//最終的な人材生成量取得
	public static int checkOutGold(int devGold, int devNum, int needNum) {
		// This works like checkGold but without the 99% cap and the minimum of 30. An excess of
		// 100 or more drives the result to zero or below.
		int num = devNum - needNum;
		if(num>0) {
			devGold -= Mathf.FloorToInt(devGold * (num/100.0f));
		}
		
		return devGold;
	}



	/// <summary>
	/// The result is a percentage. Example: earth level 50 gives 10, which checkNeedGold reads as a
	/// 10% discount.
	/// </summary>
	public static float getEarthLevelReduceCost(int eath_level) {
		return eath_level * 0.2f;
	}


	//出し切り金額取得
	public static int getOnePuncheOutNum( DataObjectScript DOS ) {
		int num = 0;
		// Scales the stored value by 1.3 and rounds up, then keeps the result between 1 and 999.
		// Example: 10 gives 13, and 800 gives 1040, which is capped at 999. The same rules apply
		// to getOnePuncheOutNum2 and getOnePuncheOutNum3, which use current_one_punche2 and
		// current_one_punche3.
		num = Mathf.CeilToInt((int)DOS.current_one_punche * 1.3f);
		if(num==0) {
			num = 1;//0%で全弾回った時
		}
		if(num>=999) {
			num = 999;
		}
		return num;
	}

	//出し切り金額取得
	public static int getOnePuncheOutNum2( DataObjectScript DOS ) {
		int num = 0;
		num = Mathf.CeilToInt((int)DOS.current_one_punche2 * 1.3f);
		if(num==0) {
			num = 1;//0%で全弾回った時
		}
		if(num>=999) {
			num = 999;
		}
		return num;
	}
	public static int getOnePuncheOutNum3( DataObjectScript DOS ) {
		int num = 0;
		num = Mathf.CeilToInt((int)DOS.current_one_punche3 * 1.3f);
		if(num==0) {
			num = 1;//0%で全弾回った時
		}
		if(num>=999) {
			num = 999;
		}
		return num;
	}


	//人口と収入増加
	public static int[] DateAdd(int add_date, DataObjectScript DOS) {
		int[] returns = new int[2];
		//戦闘後は増加倍率が参照
		float rate = 1.0f;
		// The multiplier is set only after a cleared stage, by enemy level: 1.5, 2, 3, 5 or 10 for
		// levels 1 to 5. Any other level keeps 1.
		if(DOS.stage_clear) {
			if(DOS.enemy_level == 5 ) {
				rate = 10f;
			} else if(DOS.enemy_level == 4 ) {
				rate = 5f;
			} else if(DOS.enemy_level == 3 ) {
				rate = 3f;
			} else if(DOS.enemy_level == 2 ) {
				rate = 2f;
			} else if(DOS.enemy_level == 1 ) {
				rate = 1.5f;
			}
		}
		
		//date add
		while (add_date>0) {
			add_date--;
			DOS.game_date++;
			// The calendar has 30-day months and 12-month years. Day 31 rolls over to day 1 of the
			// next month, and month 13 rolls over to month 1 of the next year.
			if((int)DOS.game_date>=31) {
				DOS.game_date = 1;
				DOS.game_month++;
				if((int)DOS.game_month>=13) {
					DOS.game_month = 1;
					DOS.game_year++;
				}
			}
			
			//開発地人口加算
			int add_pop = UnityEngine.Random.Range(0, (int)DOS.earth_level );
			//人口増加ステータスアップ
			if(DOS.status_list.ContainsKey(11)) {
				add_pop += DOS.status_list[11];
			}
			//戦闘後の開発地人口加算
			if(DOS.stage_clear) {
				add_pop = Mathf.CeilToInt(add_pop * rate);
			}
			
			DOS.population +=add_pop;
			if((int)DOS.population>(int)DOS.people_max) {
				DOS.population = DOS.people_max;
			}
			// The reported total adds the full add_pop for each day, even when the clamp above
			// discarded part of it. The same applies to gold in returns[1].
			returns[0] = returns[0] + add_pop;


			//収入計算
			int add_gold =0;
			// Daily income is the earth level plus column 4 of the current job class row. The job
			// class row is looked up again for every day.
			int add_job_gold = int.Parse( JobClassData.getClassData((int)DOS.class_id)[4] );
			//開発地所得加算
			add_gold = DOS.earth_level + add_job_gold;
			//戦闘後の開発地所得加算
			if(DOS.stage_clear) {
				add_gold = Mathf.CeilToInt(add_gold * rate);
			}
			//所得加算
			DOS.gold +=add_gold;
			if((int)DOS.gold>(int)DOS.gold_max) {
				DOS.gold = DOS.gold_max;
			}
			returns[1] = returns[1] + add_gold;
		}
		
		//祭日=増加
		if(getHoliday(DOS)>=0) {
			DOS.population = System.Math.Min( Mathf.CeilToInt( (int)DOS.population * 1.01f ), (int)DOS.people_max );
			DOS.gold = System.Math.Min( Mathf.CeilToInt( (int)DOS.gold * 1.01f ), (int)DOS.gold_max );
		}

		return returns;
	}
	//単にdate Add
	public static void DateAddOnly(int add_date, DataObjectScript DOS) {
		//date add
		while (add_date>0) {
			add_date--;
			DOS.game_date++;
			if((int)DOS.game_date>=31) {
				DOS.game_date = 1;
				DOS.game_month++;
				if((int)DOS.game_month>=13) {
					DOS.game_month = 1;
					DOS.game_year++;
				}
			}
		}
	}

	//年月日を整数にする
	public static int getIntYYYYMMDD( int year, int month, int date ) {
		// Returns -1 when the year is negative or the month or date is not positive. Month and
		// date are padded to two digits.
		if(year < 0 || month <= 0 || date <= 0) {
			return -1;
		}
		string year_y = string.Empty;
		string month_m = string.Empty;
		string date_d = string.Empty;
		// Year 0 adds no digits. Example: (0, 3, 7) becomes "0307", which parses to 307, while
		// (12, 3, 7) becomes 120307.
		if(year > 0) {
			year_y = year.ToString();
		}
		if(month >= 10) {
			month_m = month.ToString();
		} else {
			month_m = "0" + month.ToString();
		}
		if(date >= 10) {
			date_d = date.ToString();
		} else {
			date_d = "0" + date.ToString();
		}
		return int.Parse(year_y + month_m + date_d);
	}

	//ステータスポイント
	public static int getStatusPoint(DataObjectScript DOS) {
		int status_point = 0;
		// Every job's status is summed, whatever its id.
		foreach(int i in DOS.status_list.Keys) {
			if(DOS.status_list.ContainsKey(i) && DOS.status_list[i] > 0) {
				status_point += DOS.status_list[i];
			}
		}

		//勲章加算
		status_point += getMedalNum(DOS);

		return status_point;
	}

	//取得している勲章数
	public static int getMedalNum(DataObjectScript DOS) {
		int num_ret = 0;
		//勲章チェック
		setMedals(DOS);
		
		//DOSのカウント
		int[] keys_t = new int[ DOS.medal_list.Count ];
		// Copies the keys into an array and iterates over the copy rather than over the live key
		// collection.
		DOS.medal_list.Keys.CopyTo(keys_t, 0);
		foreach (int tempKey in keys_t) {
			int num = DOS.medal_list[tempKey];
			if(num>0) {
				num_ret++;
			}
		}

		return num_ret;
	}

	//祭日チェック
	public static int getHoliday(DataObjectScript DOS) {
		// Returns 1 on a holiday and -1 otherwise. The holidays are January 1, April 1, August 1
		// and December 1 at earth levels 1, 15, 20 and 25, and December 30 at level 1. December 30
		// is the last day of the year in the 30-day calendar.
		int ret = -1;
		if((int)DOS.game_month ==1 && (int)DOS.game_date == 1 && (int)DOS.earth_level >= 1 ) {
			ret = 1;
		} else if((int)DOS.game_month ==4 && (int)DOS.game_date == 1 && (int)DOS.earth_level >= 15) {
			ret = 1;
		} else if((int)DOS.game_month ==8 && (int)DOS.game_date == 1 && (int)DOS.earth_level >= 20) {
			ret = 1;
		} else if((int)DOS.game_month ==12 && (int)DOS.game_date == 1 && (int)DOS.earth_level >= 25) {
			ret = 1;
		} else if((int)DOS.game_month ==12 && (int)DOS.game_date == 30 && (int)DOS.earth_level >= 1) {
			ret = 1;
		}

		return ret;
	}

	//追加攻撃力計算
	public static int getPlusPower(int attack_power, int weapon_level) {
		// Example: attack 10 at weapon level 3 gives CeilToInt(10 × weapon_bai × 3). For enemies,
		// weapon_bai is replaced by 0.5, so attack 10 at level 3 gives 15.
		return Mathf.CeilToInt( attack_power * WeaponData.weapon_bai * weapon_level );
	}
	
	//敵の追加攻撃力計算
	public static int getEnemyPlusPower(int attack_power, int weapon_level) {
		return Mathf.CeilToInt( attack_power * 0.5f * weapon_level );
	}

	//敵の追加装甲力計算
	public static int getEnemyArmorPlus(int max_armor, int level) {
		return Mathf.CeilToInt( max_armor * 0.5f * level );
	}

	//敵の追加得点計算
	public static int getEnemyPointPlus(int point, int level) {
		// Example: point 25 at level 3 gives CeilToInt(7.5) = 8.
		return Mathf.CeilToInt( point * 0.1f * level );
	}


	//敵の強さを取得
	public static int getEnemyLevel(int enemy_level, bool isMAX) {
		int level_out = 0;
		if(enemy_level == 0) {
			level_out = 0;
		} else if(enemy_level == 1) {
			// The integer Random.Range excludes its upper bound, so the ranges are 1–10, 11–30,
			// 31–100, 101–998 and 1000–1999. With isMAX, the method returns that upper bound
			// itself, which is one more than any random result. Any tier outside 0–5 gives 0.
			level_out = Random.Range(1,11);
			if(isMAX) {
				level_out = 11;
			}
		} else if(enemy_level == 2) {
			level_out = Random.Range(11,31);
			if(isMAX) {
				level_out = 31;
			}
		} else if(enemy_level == 3) {
			level_out = Random.Range(31,101);
			if(isMAX) {
				level_out = 101;
			}
		} else if(enemy_level == 4) {
			level_out = Random.Range(101,999);
			if(isMAX) {
				level_out = 999;
			}
		} else if(enemy_level == 5) {
			level_out = Random.Range(1000,2000);
			if(isMAX) {
				level_out = 2000;
			}
		}
		return level_out;
	}

	//敵のスポーン時間短縮取得
	public static float getEnemySpornTime(float sprontime_parm, int enemy_level) {
		float out_spron = sprontime_parm;
		if(enemy_level == 0) {

		} else if(enemy_level == 1) {
			// Each tier shortens the spawn time by 10%. Example: 2.0 at tier 3 gives 1.4. Tiers
			// outside 1–5 return the time unchanged.
			out_spron -= sprontime_parm * 0.1f;
		} else if(enemy_level == 2) {
			out_spron -= sprontime_parm * 0.2f;
		} else if(enemy_level == 3) {
			out_spron -= sprontime_parm * 0.3f;
		} else if(enemy_level == 4) {
			out_spron -= sprontime_parm * 0.4f;
		} else if(enemy_level == 5) {
			out_spron -= sprontime_parm * 0.5f;
		}

		return out_spron;
	}

	//エリア＆強さからクリアした撃破数を返す
	public static int getAreaDefeatNum(DataObjectScript DOS, int area_id, int enemy_level) {
		int num_out = 0;
		if(enemy_level == 0) {
			// Tier 0 reads clear_area_list and tiers 1–5 read clear_area_list1 to
			// clear_area_list5. A missing area, or a tier outside 0–5, gives 0.
			if(DOS.clear_area_list.ContainsKey(area_id)) {
				num_out = DOS.clear_area_list[area_id];
			}
		} else if(enemy_level == 1) {
			if(DOS.clear_area_list1.ContainsKey(area_id)) {
				num_out = DOS.clear_area_list1[area_id];
			}
		} else if(enemy_level == 2) {
			if(DOS.clear_area_list2.ContainsKey(area_id)) {
				num_out = DOS.clear_area_list2[area_id];
			}
		} else if(enemy_level == 3) {
			if(DOS.clear_area_list3.ContainsKey(area_id)) {
				num_out = DOS.clear_area_list3[area_id];
			}
		} else if(enemy_level == 4) {
			if(DOS.clear_area_list4.ContainsKey(area_id)) {
				num_out = DOS.clear_area_list4[area_id];
			}
		} else if(enemy_level == 5) {
			if(DOS.clear_area_list5.ContainsKey(area_id)) {
				num_out = DOS.clear_area_list5[area_id];
			}
		}

		return num_out;
	}

	

	//チップ最大レベルの取得
	public static int getAllChipLevel(DataObjectScript DOS) {
		int ret = 0;
		foreach (int ChipKey in DOS.chip_list.Keys) {
			// Adds every chip value as stored, including any zero or negative values.
			ret += DOS.chip_list[ChipKey];
		}
		
		return ret;
	}
	//チップ最大レベルの取得
	public static int getMaxChipLevel(DataObjectScript DOS) {
		// Example: status level 25 gives CeilToInt(2.5) + 1 = 4. Status level 0 gives 1, and any
		// result of 0 or below is raised to 1.
		int ret = Mathf.CeilToInt( (int)DOS.status_level / 10.0f)  +1;
		if(ret<=0) {
			ret = 1;
		}
		return ret;
	}

	//チップ合計最大ポイント取得
	public static int getMaxChipPoint(int chip_max, int chip_need) {
		return chip_max*chip_need;
	}
	
	//耐熱取得
	public static int getAntiHeat(DataObjectScript DOS) {
		int ret = 0;
		// Only a positive value in chip 1 counts; otherwise the result is 0. getAntiElectro does
		// the same with chip 2.
		if(DOS.chip_list.ContainsKey(1) && DOS.chip_list[1] > 0) {
			ret = DOS.chip_list[1];
		}
		return ret;
	}
	//耐電取得
	public static int getAntiElectro(DataObjectScript DOS) {
		int ret = 0;
		if(DOS.chip_list.ContainsKey(2) && DOS.chip_list[2] > 0) {
			ret = DOS.chip_list[2];
		}
		return ret;
	}

	//指定エリアの最大クリア強さの取得
	public static int getAreaMaxEnemyLevel(DataObjectScript DOS, int area_id) {
		int ret = 0;
		// The lists are checked from clear_area_list4 down to clear_area_list. The first list with
		// a positive count for the area gives 5, 4, 3, 2 or 1 in that order. A result of 0 means
		// none of these five lists has a positive count for the area.
		if( DOS.clear_area_list4.ContainsKey(area_id) && DOS.clear_area_list4[area_id] > 0) {
			ret = 5;
		} else if( DOS.clear_area_list3.ContainsKey(area_id) && DOS.clear_area_list3[area_id] > 0) {
			ret = 4;
		} else if( DOS.clear_area_list2.ContainsKey(area_id) && DOS.clear_area_list2[area_id] > 0) {
			ret = 3;
		} else if( DOS.clear_area_list1.ContainsKey(area_id) && DOS.clear_area_list1[area_id] > 0) {
			ret = 2;
		} else if( DOS.clear_area_list.ContainsKey(area_id) && DOS.clear_area_list[area_id] > 0) {
			ret = 1;
		}

		return ret;
	}

	//熟練レベルの取得
	public static int getJukuLv(DataObjectScript DOS, int jukuren) {
		int jukuLv = 1;
		// Each 300 proficiency points add one level above 1, up to ship_type_max. Example: 950
		// gives 1 + 3 = 4.
		jukuLv += Mathf.FloorToInt(jukuren / 300.0f);
		if((int)DOS.ship_type_max < jukuLv) {
			jukuLv = (int)DOS.ship_type_max;
		}
		return jukuLv;
	}
	//熟練効果でのプラス値取得
	public static int getJukuLvPer(DataObjectScript DOS, int point, int jukuren) {
		int jukuLv = getJukuLv(DOS, jukuren);
		// Example: point 250 at proficiency level 4 gives CeilToInt(2.5 × 4) = 10.
		return Mathf.CeilToInt( ((point /100.0f) *jukuLv) );
	}

	public static int getWeaponStatusLv(int level) {
		int out_num = 0;
		int level_t =0;
		while(level_t < level) {
			level_t++;
			// level_t / 100 is an integer division, so levels 1–99 add 1 each, 100–199 add 2 each,
			// and so on. Example: level 150 gives 99 + 51 × 2 = 201. A level of 0 or below gives
			// 0.
			out_num = out_num + Mathf.FloorToInt(level_t/100)+1;
		}
		return out_num;
	}


	public static void setSoloClearPoint(DataObjectScript DOS, int area_id, int enemy_level) {
		// Each area keeps a comma-separated string of six counters, one per enemy tier, and a
		// missing area starts as all zeros. The field at index enemy_level is increased by 1, and
		// the string is rebuilt in its original order. Example: "2,0,1,0,0,0" at tier 2 becomes
		// "2,0,2,0,0,0". An out-of-range tier rewrites the string unchanged.
		if (!DOS.clear_area_list_solo.ContainsKey(area_id)) {
			DOS.clear_area_list_solo[area_id] = "0,0,0,0,0,0";
		}
		string[] array_temp = System.Text.RegularExpressions.Regex.Split(DOS.clear_area_list_solo[area_id], ",");
		int loop_num= 0;
		string update_temp = string.Empty;
		foreach (string temp in array_temp) {
			string newtemp = temp;
			if(loop_num == enemy_level) {//エリア１
				newtemp = (int.Parse(temp) + 1).ToString();
			}
			if(loop_num == 0) {
				update_temp = newtemp;
			} else {
				update_temp = update_temp + "," + newtemp;
			}
			loop_num++;
		}
		DOS.clear_area_list_solo[area_id] = update_temp;
	}

	/// <summary>
	/// Rebuilds the string in the same way as setSoloClearPoint but overwrites the chosen field
	/// with update_point instead of adding 1.
	/// </summary>
	public static void setSoloClearPointUpdate(DataObjectScript DOS, int area_id, int enemy_level, int update_point) {
		if (!DOS.clear_area_list_solo.ContainsKey(area_id)) {
			DOS.clear_area_list_solo[area_id] = "0,0,0,0,0,0";
		}
		string[] array_temp = System.Text.RegularExpressions.Regex.Split(DOS.clear_area_list_solo[area_id], ",");
		int loop_num= 0;
		string update_temp = string.Empty;
		foreach (string temp in array_temp) {
			string newtemp = temp;
			if(loop_num == enemy_level) {//エリア１
				newtemp = update_point.ToString();
			}
			if(loop_num == 0) {
				update_temp = newtemp;
			} else {
				update_temp = update_temp + "," + newtemp;
			}
			loop_num++;
		}
		DOS.clear_area_list_solo[area_id] = update_temp;
	}

	/// <summary>
	/// This and setDamyClearPointUpdate repeat the two solo methods, but on clear_area_list_damy.
	/// </summary>
	public static void setDamyClearPoint(DataObjectScript DOS, int area_id, int enemy_level) {
		if (!DOS.clear_area_list_damy.ContainsKey(area_id)) {
			DOS.clear_area_list_damy[area_id] = "0,0,0,0,0,0";
		}
		string[] array_temp = System.Text.RegularExpressions.Regex.Split(DOS.clear_area_list_damy[area_id], ",");
		int loop_num= 0;
		string update_temp = string.Empty;
		foreach (string temp in array_temp) {
			string newtemp = temp;
			if(loop_num == enemy_level) {//エリア１
				newtemp = (int.Parse(temp) + 1).ToString();
			}
			if(loop_num == 0) {
				update_temp = newtemp;
			} else {
				update_temp = update_temp + "," + newtemp;
			}
			loop_num++;
		}
		DOS.clear_area_list_damy[area_id] = update_temp;
	}
	public static void setDamyClearPointUpdate(DataObjectScript DOS, int area_id, int enemy_level, int update_point) {
		
		if (!DOS.clear_area_list_damy.ContainsKey(area_id)) {
			DOS.clear_area_list_damy[area_id] = "0,0,0,0,0,0";
		}

		string[] array_temp = System.Text.RegularExpressions.Regex.Split(DOS.clear_area_list_damy[area_id], ",");
		int loop_num= 0;
		string update_temp = string.Empty;
		foreach (string temp in array_temp) {
			string newtemp = temp;
			if(loop_num == enemy_level) {
				newtemp = update_point.ToString();
			}
			if(loop_num == 0) {
				update_temp = newtemp;
			} else {
				update_temp = update_temp + "," + newtemp;
			}
			loop_num++;
		}
		DOS.clear_area_list_damy[area_id] = update_temp;
	}


	//現在可能な会溶解散種類
	public static string getShipType(DataObjectScript DOS) {


		// Both structures are rebuilt from scratch. consortshiptype_list_temp gets the raw number
		// of consort ships for each ship-type row index i. consortshiptype_array gets the derived
		// value after applying the per-type rule below.
		DOS.consortshiptype_list_temp.Clear();
		DOS.consortshiptype_array = new int[ PlayerData.ship_type_data.Length ];//船種類合計数配列作成
		for(int i = 0; i < PlayerData.ship_type_data.Length; i++) {//船種類分ループ
			string[] ship_type_array = new string[99];
			ship_type_array = PlayerData.ship_type_data[i];
			int play_shiptype_id = int.Parse(ship_type_array[0]);//船種の変数ID3

			for(int j = 0; j < PlayerData.player_data.Length; j++) {//所持艦の種類数分ループ
				string[] player_class_array = new string[99];
				player_class_array = PlayerData.player_data[j];
				// A consort ship counts toward row i when column 21 of its player row equals the
				// type id in column 0 of that row. Ships of the type that are not in
				// consortship_list are not counted.
				if(play_shiptype_id == int.Parse(player_class_array[21]) && DOS.consortship_list.ContainsKey(j)) {//種類IDが取得した艦の属性と一緒
					if( DOS.consortshiptype_list_temp.ContainsKey(i) ) {

						DOS.consortshiptype_list_temp[i] =  DOS.consortshiptype_list_temp[i] + DOS.consortship_list[j];

					} else {
						DOS.consortshiptype_list_temp[i] = DOS.consortship_list[j];
					}
					//提携可能数
					int ship_tpye_max_c = 3;
					//キャリアー同時提携関連
					if( i == 0 || i == 1 || i == 2 
					    || i == 3 || i == 5 || i == 6 
					    || i == 7 || i == 8 || i == 9 
					    || i == 17
					    ) {
						// The derived value is recomputed each time a ship is added, so the final
						// value reflects the full total. Row indexes that match no branch, such as
						// 14, 19 and 20, stay at 0 in the array.
						if( DOS.consortshiptype_list_temp[i] < ship_tpye_max_c ) {
							DOS.consortshiptype_array[i] = DOS.consortshiptype_list_temp[i];
						} else {
							DOS.consortshiptype_array[i] = ship_tpye_max_c;
						}

					} else if(i == 4 ) {//要塞艦関連
						// Any count of 1 or more gives exactly 1.
						if( DOS.consortshiptype_list_temp[i] == 1 ) {
							DOS.consortshiptype_array[i] = 1;
						} else if( DOS.consortshiptype_list_temp[i] == 2 ) {
							DOS.consortshiptype_array[i] = 1;
						} else if( DOS.consortshiptype_list_temp[i] >= 3 ){
							DOS.consortshiptype_array[i] = 1;
						}

					} else if(i == 22 ) {//黒衣の水上発着船関連
						if( DOS.consortshiptype_list_temp[i] == 1 ) {
							DOS.consortshiptype_array[i] = 0;
						} else if( DOS.consortshiptype_list_temp[i] == 2 ) {
							DOS.consortshiptype_array[i] = 0;
						} else if( DOS.consortshiptype_list_temp[i] >= 3 ){
							DOS.consortshiptype_array[i] = 1;
						}

					} else if(i == 12 || i == 15 ||  i == 16 
					          || i == 18 || i == 11 ) {//巡航艦関連
						if( DOS.consortshiptype_list_temp[i] < ship_tpye_max_c ) {
							// These types give 10 per ship, with at most 3 ships counted. Example:
							// 4 ships give 30.
							DOS.consortshiptype_array[i] = DOS.consortshiptype_list_temp[i] * 10;
						} else {
							DOS.consortshiptype_array[i] = ship_tpye_max_c * 10;
						}

					} else if(i == 21 || i == 23 ||  i == 24 ) {
						if( DOS.consortshiptype_list_temp[i] == 1 ) {
							DOS.consortshiptype_array[i] = 5;
						} else if( DOS.consortshiptype_list_temp[i] == 2 ) {
							DOS.consortshiptype_array[i] = 10;
						} else if( DOS.consortshiptype_list_temp[i] >= 3 ) {
							DOS.consortshiptype_array[i] = 20;
						}

					} else if(i == 13) {//要塞巡航艦（増強強い）
						int ship_tpye_max_c_j = 3;
						if( DOS.status_list.ContainsKey(18) && DOS.status_list[18]>0 ) {//競輪補正
							// Every 50 points of status 18 raise the cap of 3 by one, up to 9.
							// Example: status 120 gives a cap of 5, so 7 ships give 50.
							int out_num = Mathf.FloorToInt(DOS.status_list[18] / 50.0f);
							ship_tpye_max_c_j = ship_tpye_max_c_j + out_num;
							if(ship_tpye_max_c_j>9) {
								ship_tpye_max_c_j = 9;
							}
						}
						if( DOS.consortshiptype_list_temp[i] < ship_tpye_max_c_j ) {
							DOS.consortshiptype_array[i] = DOS.consortshiptype_list_temp[i] * 10;
						} else {
							DOS.consortshiptype_array[i] = ship_tpye_max_c_j * 10;
						}
					} else if (i == 25) {//熟練輸送艦
						int ship_juku_max = 20;
						if(DOS.consortshiptype_list_temp[i] <= ship_juku_max ) {
							DOS.consortshiptype_array[i] = DOS.consortshiptype_list_temp[i];
						} else {
							DOS.consortshiptype_array[i] = ship_juku_max;
						}

					} else if(i == 10) {//中型水上機母艦
						if( DOS.consortshiptype_list_temp[i] == 1 ) {
							DOS.consortshiptype_array[i] = 1;
						} else if( DOS.consortshiptype_list_temp[i] == 2 ) {
							DOS.consortshiptype_array[i] = 1;
						} else if( DOS.consortshiptype_list_temp[i] >= 3 ){
							DOS.consortshiptype_array[i] = 2;
						}
					}
				}
			}
		}
		
		bool isShipType = false;
		string out_str = string.Empty;
		int sum = 0;
		
		// The text lists each type with a positive raw count, using name column 3 of that type's
		// row. The sum is the raw count, not the capped array values. It is followed by the total
		// over column 2 of the job class row. With no ships, the fixed NameData.STAGE_START621
		// text is used instead.
		int[] keys_t = new int[ DOS.consortshiptype_list_temp.Count ];
		DOS.consortshiptype_list_temp.Keys.CopyTo(keys_t, 0);
		foreach (int tempKey in keys_t) {
			int num_ship = DOS.consortshiptype_list_temp[tempKey];
			if(num_ship > 0) {
				isShipType = true;
				string ship_name = PlayerData.getShipTypeData(tempKey)[3];
				out_str = out_str + " " + ship_name + NameData.KAKERU + num_ship ; 
				sum = sum + num_ship;
			}
		}
		if(!isShipType) {
			out_str = NameData.STAGE_START621;
		} else {
			out_str = out_str + " " + NameData.TENIOHA[19] + NameData.GOUKEI + sum + "/" + JobClassData.getClassData((int)DOS.class_id)[2] + NameData.TENIOHA[20];//「合計　」「．５」１/３　「隻提携中」
		}
		
		return out_str;
	}

	//所持艦合計
	public static int getConsrtShipCount(DataObjectScript DOS) {
		// Adds only positive counts.
		int output = 0;
		int[] keys_t = new int[ DOS.consortship_list.Count ];
		DOS.consortship_list.Keys.CopyTo(keys_t, 0);
		foreach (int tempKey in keys_t) {
			int num_ship = DOS.consortship_list[tempKey];
			if(num_ship > 0) {
				output += num_ship;
			}
		}
		
		return output;
	}
	
	//護衛艦の数取得
	public static int getSubShipCount(DataObjectScript DOS) {
		int num = 0;
		// Returns column 11 of the current ship's row when it is 0 or more and an escort is set
		// (subship_no 0 or more). Otherwise it returns 0.
		int subNum = int.Parse( PlayerData.getPlayerData( (int)DOS.ship_no)[11] );
		if(subNum>=0 && (int)DOS.subship_no >= 0) {
			num = subNum;
		}
		return num;
	}


	//提携艦の種類が全部一緒か
	public static bool getConsortShipTypeSameCheck(DataObjectScript DOS, int ship_type) {
		// Returns true when every consort ship with a positive count has column 21 equal to
		// ship_type. It also returns true when there are no such ships.
		bool isOut = true;
		
		int[] keys_t = new int[ DOS.consortship_list.Count ];
		DOS.consortship_list.Keys.CopyTo(keys_t, 0);
		foreach (int tempKey in keys_t) {
			int num_ship = DOS.consortship_list[tempKey];
			if(num_ship > 0) {//１隻以上
				string[] class_array = new string[99];//艦データ配列
				class_array = PlayerData.player_data[tempKey];
				if(ship_type != int.Parse(class_array[21]) ) {//一個違ってる
					isOut = false;
				}
			}
		}
		return isOut;
	}

	//提携艦の種類が全部一緒か
	public static bool getConsortShipTypeSameCheckS(DataObjectScript DOS, int[] ship_types) {
		// Works like getConsortShipTypeSameCheck, but each ship's type only has to appear
		// somewhere in ship_types.
		bool isOut = true;

		int[] keys_t = new int[ DOS.consortship_list.Count ];
		DOS.consortship_list.Keys.CopyTo(keys_t, 0);
		foreach (int tempKey in keys_t) {
			int num_ship = DOS.consortship_list[tempKey];
			if(num_ship > 0) {//１隻以上
				string[] class_array = new string[99];//艦データ配列
				class_array = PlayerData.player_data[tempKey];
				if( !intArrayValueCheck( int.Parse(class_array[21]), ship_types) ) {//一個違ってる
					isOut = false;
				}
			}
		}
		return isOut;
	}

	//提携艦の種類が全部一緒か
	public static bool getSubShipTypeSameCheckS(DataObjectScript DOS, int[] ship_types) {
		bool isOut = true;
		// With no escort set (subship_no below 0), the result stays true.
		if((int)DOS.subship_no >= 0) {
			string[] class_array = new string[99];//艦データ配列
			class_array = PlayerData.player_data[(int)DOS.subship_no];
			if( !intArrayValueCheck( int.Parse(class_array[21]), ship_types) ) {//一個違ってる
				isOut = false;
			}
		}
		return isOut;
	}

	//提携艦の種類が増幅の高さ以下
	public static bool getConsortShipHeightCheckS(DataObjectScript DOS, int check_height) {
		// Returns true when no consort ship with a positive count has column 13 above
		// check_height.
		bool isOut = true;
		
		int[] keys_t = new int[ DOS.consortship_list.Count ];
		DOS.consortship_list.Keys.CopyTo(keys_t, 0);
		foreach (int tempKey in keys_t) {
			int num_ship = DOS.consortship_list[tempKey];
			if(num_ship > 0) {//１隻以上
				string[] class_array = new string[99];//艦データ配列
				class_array = PlayerData.player_data[tempKey];
				if( int.Parse(class_array[13] ) > check_height) {//一個違ってる
					isOut = false;
				}
			}
		}
		return isOut;
	}

	//整数配列の中に対象が一個でも含まれているか
	public static bool intArrayValueCheck(int key, int[] intarray) {
		// Scans the whole array without stopping early. An empty array gives false.
		bool ret = false;
		for (int i = 0; intarray.Length > i; i++) {
			if(key == intarray[i]) {
				ret = true;
			}
		}
		return ret;
	}


	public static PlayerShip getPlayerShip() {
		// Returns null when no object has the tag, so callers must check the result.
		GameObject player_ship = GameObject.FindGameObjectWithTag("PlayerShip");
		PlayerShip PS = null;
		if(player_ship != null) {
			PS = player_ship.GetComponent<PlayerShip>();
		}
		
		return PS;
	}
	
	public static PlayerSubShipScript[] getPlayerSubship() {
		// One slot is kept for each tagged object found, and a slot holds null when that object
		// lacks the component. getEnemyship, getPool and getPoolE follow the same pattern.
		GameObject[]  player_subship = GameObject.FindGameObjectsWithTag("PlayerSubShip");
		PlayerSubShipScript[] PSS = new PlayerSubShipScript[ player_subship.Length ];
		for(int i = 0; i < player_subship.Length; i++) {
			if(player_subship[i] != null) {
				PSS[i]  = player_subship[i].GetComponent<PlayerSubShipScript>();
			}
		}
		
		return PSS;
	}
	
	public static EnemyShip[] getEnemyship() {
		GameObject[] enemys = GameObject.FindGameObjectsWithTag("Enemys");
		EnemyShip[] ES = new EnemyShip[ enemys.Length ];
		for(int i = 0; i < enemys.Length; i++) {
			if(enemys[i] != null) {
				ES[i] = enemys[i].GetComponent<EnemyShip>();
			}
		}
		return ES;
	}
	
	public static DataObjectScript getDOS() {
		GameObject dataObject = GameObject.FindGameObjectWithTag("DOS");
		DataObjectScript DOS = dataObject.GetComponent<DataObjectScript>() as DataObjectScript;
		
		return DOS;
	}

	//加点式収益：ゲームが保存したフランチャイズ段階（DOS.box_pirates2 の 1〜3）があるときだけ有効
	public static bool chkFranchise() {
		// Returns true whenever box_pirates2 is positive. getDOS runs a new tag search on each
		// call.
		return (int)getDOS().box_pirates2 > 0;
	}
	
	public static Aim getAIM() {
		GameObject aim = GameObject.FindGameObjectWithTag("AIM");
		return aim.GetComponent<Aim>();
	}
	
	public static StageCotrolScript getSCS() {
		GameObject scs = GameObject.FindGameObjectWithTag("SCS");
		return scs.GetComponent<StageCotrolScript>();
	}
	
	public static Pool[] getPool() {
		GameObject[] pools = GameObject.FindGameObjectsWithTag("POOL");
		Pool[] P = new Pool[ pools.Length ];
		for(int i = 0; i < pools.Length; i++) {
			if(pools[i] != null) {
				P[i]  = pools[i].GetComponent<Pool>();
			}
		}
		
		return P;
	}
	
	public static PoolE[] getPoolE() {
		GameObject[] pools = GameObject.FindGameObjectsWithTag("POOLE");
		PoolE[] P = new PoolE[ pools.Length ];
		for(int i = 0; i < pools.Length; i++) {
			if(pools[i] != null) {
				P[i]  = pools[i].GetComponent<PoolE>();
			}
		}
		
		return P;
	}

	//文字列の中の対象の文字列の数を返す
	public static int getStringValueNum(string stringvalue, string serchstring) {
		int num = 0;
		// serchstring is used as a regular expression pattern, and the number of matches is the
		// number of pieces minus one. Example: "a,b,c" with "," gives 2.
		string[] array = System.Text.RegularExpressions.Regex.Split(stringvalue, serchstring);
		if(array != null) {
			num = array.Length -1;
		}

		return num;
	}
	//勲章ステータスチェック
	public static void setMedals(DataObjectScript DOS) {
		//新人士官
		setMedalOne(DOS, 0);
		//難関
		if (DOS.clear_area_list.ContainsKey(3)) {
			setMedalOne(DOS, 1);
		}
		//ダイヤモンドアイ
		if (DOS.clear_area_list.ContainsKey(8)) {
			setMedalOne(DOS, 2);
		}
		//イレイスユニゾン
		if(DOS.clear_area_list.ContainsKey(21) ){
			setMedalOne(DOS, 3);
		}
		//勇者の証
		if(DOS.clear_area_list4.Count > 0){
			// One positive count in any clear_area_list4 area is enough for medal 4. Repeated
			// calls are harmless because setMedalOne only adds entries that are missing.
			int[] keys_t = new int[ DOS.clear_area_list4.Count ];
			DOS.clear_area_list4.Keys.CopyTo(keys_t, 0);
			foreach (int tempKey in keys_t) {
				int new_point = DOS.clear_area_list4[tempKey];
				if(new_point > 0) {
					setMedalOne(DOS, 4);
				}
			}
		}
		//英雄の証
		if(DOS.clear_area_list5.Count > 0){
			int[] keys_t = new int[ DOS.clear_area_list5.Count ];
			DOS.clear_area_list5.Keys.CopyTo(keys_t, 0);
			foreach (int tempKey in keys_t) {
				int new_point = DOS.clear_area_list5[tempKey];
				if(new_point > 0) {
					setMedalOne(DOS, 5);
				}
			}
		}
		//10演習
		if((int)DOS.enemy_defeat >= 10) {
			setMedalOne(DOS, 6);
		}
		//100演習
		if((int)DOS.enemy_defeat >= 100) {
			setMedalOne(DOS, 7);
		}
		//1000演習
		if((int)DOS.enemy_defeat >= 1000) {
			setMedalOne(DOS, 8);
		}
		//10000演習
		if((int)DOS.enemy_defeat >= 10000) {
			setMedalOne(DOS, 9);
		}
		//100000演習
		if((int)DOS.enemy_defeat >= 100000) {
			setMedalOne(DOS, 10);
		}
		//1000000演習
		if((int)DOS.enemy_defeat >= 1000000) {
			setMedalOne(DOS, 11);
		}
		//10000000演習
		if((int)DOS.enemy_defeat >= 10000000) {
			setMedalOne(DOS, 12);
		}
		//99999999演習
		if((int)DOS.enemy_defeat >= 99999999) {
			setMedalOne(DOS, 13);
		}
		//2年経過
		if((int)DOS.game_year >= 2) {
			setMedalOne(DOS, 14);
		}
		//10年経過
		if((int)DOS.game_year >= 10) {
			setMedalOne(DOS, 15);
		}
		//100年経過
		if((int)DOS.game_year >= 100) {
			setMedalOne(DOS, 16);
		}
		//1000年経過
		if((int)DOS.game_year >= 1000) {
			setMedalOne(DOS, 17);
		}
		//開発地Lv.10
		if((int)DOS.earth_level >= 10) {
			setMedalOne(DOS, 18);
		}
		//開発地Lv.100
		if((int)DOS.earth_level >= 100) {
			setMedalOne(DOS, 19);
		}
		//開発地Lv.200
		if((int)DOS.earth_level >= 200) {
			setMedalOne(DOS, 20);
		}
		//最高戦果50
		if(DOS.max_rank_level >= 50) {
			setMedalOne(DOS, 28);
		}
		//最高戦果100
		if(DOS.max_rank_level >= 100) {
			setMedalOne(DOS, 29);
		}
		//最高戦果200
		if(DOS.max_rank_level >= 200) {
			setMedalOne(DOS, 30);
		}
		//最高戦果300
		if(DOS.max_rank_level >= 300) {
			setMedalOne(DOS, 31);
		}
		//無敵の艦隊
		if(DOS.max_rank_level >= 400) {
			setMedalOne(DOS, 39);
		}
		//軍部出仕出し切り金額100以上
		if((int)DOS.max_one_punche >= 100) {
			setMedalOne(DOS, 54);
		}
		//軍部出仕出し切り金額500以上
		if((int)DOS.max_one_punche >= 500) {
			setMedalOne(DOS, 55);
		}
		//軍部出仕出し切り金額999以上
		if((int)DOS.max_one_punche >= 999) {
			setMedalOne(DOS, 56);
		}
		//軍部出仕出し切り金額100以上
		if((int)DOS.max_one_punche2 >= 100) {
			setMedalOne(DOS, 60);
		}
		//軍部出仕出し切り金額500以上
		if((int)DOS.max_one_punche2 >= 500) {
			setMedalOne(DOS, 61);
		}
		//軍部出仕出し切り金額999以上
		if((int)DOS.max_one_punche2 >= 999) {
			setMedalOne(DOS, 62);
		}
		//軍部出仕出し切り金額100以上
		if((int)DOS.max_one_punche3 >= 100) {
			setMedalOne(DOS, 69);
		}
		//軍部出仕出し切り金額500以上
		if((int)DOS.max_one_punche3 >= 500) {
			setMedalOne(DOS, 70);
		}
		//軍部出仕出し切り金額999以上
		if((int)DOS.max_one_punche3 >= 999) {
			setMedalOne(DOS, 71);
		}
	}
	/// <summary>
	/// Adds a medal with value 1 only if it is missing. An existing entry keeps its value, and an
	/// entry stored as 0 is still not counted by getMedalNum.
	/// </summary>
	public static void setMedalOne(DataObjectScript DOS, int medal_no) {
		if(!DOS.medal_list.ContainsKey(medal_no)) {
			DOS.medal_list[medal_no] = 1;
		}
	}

	//数値を表記可能にする
	public static string changeNumberToS(int number) {
		string numstr = number.ToString();
		char[] NAME = numstr.ToCharArray();
		int num = NAME.Length - 1;
		string nameE = string.Empty;
		int s =0;
		// Walks the digits from right to left and inserts a comma before every third one. Example:
		// 1234567 becomes "1,234,567".
		while(num >= 0) {
			if(s!=0 && s%3 == 0) {
				nameE = "," + nameE;
			}
			nameE = NAME[num] + nameE;
			num--;
			s++;
		}
		return nameE;
	}

	public static string changeLongNumberToS(long number) {
		string numstr = number.ToString();
		char[] NAME = numstr.ToCharArray();
		int num = NAME.Length - 1;
		string nameE = string.Empty;
		int s =0;
		while(num >= 0) {
			if(s!=0 && s%3 == 0) {
				nameE = "," + nameE;
			}
			nameE = NAME[num] + nameE;
			num--;
			s++;
		}
		return nameE;
	}

	//指定のステージクリア文字列チェック
	public static bool checkClearStage(DataObjectScript DOS, int area_number) {
		bool isOut = false;
		// Only the presence of the area key is checked; its count is ignored.
		if(DOS.clear_area_list.ContainsKey(area_number)) {
			isOut = true;
		}
		return isOut;
	}

	//intListをintDicに
	public static Dictionary<int, int> ListToDicInt(List<int> temp_list_Keys, List<int> temp_list_Vals) {
		Dictionary<int, int> dic = new Dictionary<int, int>();
		// Pairs keys and values by index, driven by the key count, so the values list must be at
		// least as long. A repeated key makes Dictionary.Add throw.
		for( int i=0; temp_list_Keys.Count > i; i++ ) {
			dic.Add( temp_list_Keys[i], temp_list_Vals[i] );
		}
		
		
		return dic;
	}
	//intstrListをintstrDicに
	public static Dictionary<int, string> ListToDicStr(List<int> temp_list_Keys, List<string> temp_list_Vals) {
		Dictionary<int, string> dic = new Dictionary<int, string>();
		for( int i=0; temp_list_Keys.Count > i; i++ ) {
			dic.Add( temp_list_Keys[i], temp_list_Vals[i] );
		}
		
		
		return dic;
	}

	//開発前提タイプ（0：メイン、1：サブ、2：バレット、3：ジェネレータ）の所持リスト
	public static Dictionary<int, int> getDevList(DataObjectScript DOS, int dev_type) {
		// dev_type 0 is main, 1 is sub and 2 is barrage; any other value returns the generator
		// list. The live DOS dictionary is returned, so changes to it change DOS.
		return dev_type == 0 ? DOS.main_weapon_list : dev_type == 1 ? DOS.sub_weapon_list
			: dev_type == 2 ? DOS.barrage_weapon_list : DOS.generator_list;
	}

	//武器所持一覧取得
	public static Dictionary<int, int> getWeaponHaveList(DataObjectScript DOS, int equip_mode) {
		Dictionary<int, int> temp_list = new Dictionary<int,int>();
		if (equip_mode == 0) {//メイン武器
			int[] keys_t = new int[ DOS.main_weapon_list.Count ];
			DOS.main_weapon_list.Keys.CopyTo(keys_t, 0);
			foreach (int tempKey in keys_t) {
				// A weapon is listed when its key is -1, when its type is marked 1 in
				// weapon_type_out_list, or when it is the equipped weapon. An equip_mode outside
				// 0–2 returns an empty dictionary.
				if(tempKey == -1 || DOS.weapon_type_out_list[WeaponData.getWeaponDataMainType(tempKey)]==1 || (int)DOS.main_weapon_no == tempKey) {
					int num= DOS.main_weapon_list[tempKey];
					temp_list.Add(tempKey,num);
				}
			}

		} else if (equip_mode == 1) {//主砲
			int[] keys_t = new int[ DOS.sub_weapon_list.Count ];
			DOS.sub_weapon_list.Keys.CopyTo(keys_t, 0);
			foreach (int tempKey in keys_t) {
				if(tempKey == -1 || DOS.weapon_type_out_list[WeaponData.getWeaponDataSubType(tempKey)]==1 || (int)DOS.sub_weapon_no == tempKey) {
					int num= DOS.sub_weapon_list[tempKey];
					temp_list.Add(tempKey,num);
				}
			}
			
		} else if (equip_mode == 2) {//オプション
			int[] keys_t = new int[ DOS.barrage_weapon_list.Count ];
			DOS.barrage_weapon_list.Keys.CopyTo(keys_t, 0);
			foreach (int tempKey in keys_t) {
				if(tempKey == -1 || DOS.weapon_type_out_list[WeaponData.getWeaponDataBarrageType(tempKey)]==1 || (int)DOS.barrage_weapon_no == tempKey) {
					int num= DOS.barrage_weapon_list[tempKey];
					temp_list.Add(tempKey,num);
				}
			}
		}

		return temp_list;
	}

	//船所持一覧取得
	public static Dictionary<int, int> getShipHaveList(DataObjectScript DOS) {
		Dictionary<int, int> temp_list = new Dictionary<int,int>();

			int[] keys_t = new int[ DOS.ship_list.Count ];
			DOS.ship_list.Keys.CopyTo(keys_t, 0);
			foreach (int tempKey in keys_t) {
				// Ships are filtered by the type in column 21 of their player row, and the current
				// ship is always kept. getConsortShipHaveList applies the same rule with
				// consortship_no as the kept ship.
				if(tempKey == -1 || DOS.ship_type_out_list[int.Parse(PlayerData.getPlayerData(tempKey)[21])]==1 || (int)DOS.ship_no == tempKey) {
					int num= DOS.ship_list[tempKey];
					temp_list.Add(tempKey,num);
				}
			}

		return temp_list;
	}

	//船所持一覧取得
	public static Dictionary<int, int> getConsortShipHaveList(DataObjectScript DOS) {
		Dictionary<int, int> temp_list = new Dictionary<int,int>();
		
		int[] keys_t = new int[ DOS.consortship_list.Count ];
		DOS.consortship_list.Keys.CopyTo(keys_t, 0);
		foreach (int tempKey in keys_t) {
			if(tempKey == -1 || DOS.ship_type_out_list[int.Parse(PlayerData.getPlayerData(tempKey)[21])]==1 || (int)DOS.consortship_no == tempKey) {
				int num= DOS.consortship_list[tempKey];
				temp_list.Add(tempKey,num);
			}
		}
		
		return temp_list;
	}

	//NUM船所持一覧取得
	public static int getNumConsortShipHaveList(DataObjectScript DOS, int ship_type) {
		int output = 0;
		
		int[] keys_t = new int[ DOS.consortship_list.Count ];
		DOS.consortship_list.Keys.CopyTo(keys_t, 0);
		foreach (int tempKey in keys_t) {
			// Adds the counts of all consort ships of the given type, including any that are zero.
			if( int.Parse(PlayerData.getPlayerData(tempKey)[21]) == ship_type ) {
				output += DOS.consortship_list[tempKey];
			}
		}
		
		return output;
	}





	//警戒中かチェック
	public static bool getWarningArea(DataObjectScript DOS, int area_id) {
		bool isOut = false;
		if((int)DOS.warn_area == area_id) {
			isOut = true;
		}
		return isOut;
	}

	//全部のエリアに警戒値を増やす
	public static void plusAreaWarnLevels(DataObjectScript DOS, int omit_area_id, int plus_num) {
		int[] keys_t = new int[ DOS.dev_area_list.Count ];
		DOS.dev_area_list.Keys.CopyTo(keys_t, 0);
		foreach (int tempKey in keys_t) {
			// Cleared areas other than omit_area_id get a higher warning level, and the omitted
			// area is reset to nine zero fields. Uncleared areas are left alone. DOS is saved
			// after every pass.
			if(tempKey != omit_area_id && DOS.clear_area_list.ContainsKey(tempKey)) {
				plusAreaWarnLevel(DOS, tempKey, plus_num);
			} else if(tempKey == omit_area_id) {
				DOS.dev_area_list[tempKey] = "0,0,0,0,0,0,0,0,0";
			}
		}
		DOS.Save();
	}

	//指定エリアの警戒数を増やす
	public static void plusAreaWarnLevel(DataObjectScript DOS, int area_id, int plus_num) {
		string[] array_temp = System.Text.RegularExpressions.Regex.Split(DOS.dev_area_list[area_id], ",");
		int loop_num= 0;
		string update_temp = string.Empty;
		// A single random amount from 0 to plus_num − 1 is drawn per call and added to fields 2, 3
		// and 4. Each field is capped at 999. Example: a draw of 3 turns fields "998,5,0" into
		// "999,8,3".
		plus_num = Random.Range(0, plus_num);
		foreach (string temp in array_temp) {
			string newtemp = temp;
			if(loop_num == 2 || loop_num == 3 || loop_num == 4) {//エリア１
				newtemp = (int.Parse(newtemp) + plus_num).ToString();
				if(int.Parse(newtemp) > 999) {
					newtemp = 999.ToString();
				}
			}
			if(loop_num == 0) {
				update_temp = newtemp;
			} else {
				update_temp = update_temp + "," + newtemp;
			}
			loop_num++;
		}
		DOS.dev_area_list[area_id] = update_temp;
	}

	//要求された出撃可能か
	public static bool checkSolerEnemy(DataObjectScript DOS) {
		// Returns true only when all nine listed enemy ids are present in enemy_list with a
		// nonzero value.
		bool isOut = true;

		if(!DOS.enemy_list.ContainsKey(301) || DOS.enemy_list[301]==0) {
			isOut = false;
		}
		if(!DOS.enemy_list.ContainsKey(282) || DOS.enemy_list[282]==0) {
			isOut = false;
		}
		if(!DOS.enemy_list.ContainsKey(249) || DOS.enemy_list[249]==0) {
			isOut = false;
		}
		if(!DOS.enemy_list.ContainsKey(262) || DOS.enemy_list[262]==0) {
			isOut = false;
		}
		if(!DOS.enemy_list.ContainsKey(263) || DOS.enemy_list[263]==0) {
			isOut = false;
		}
		if(!DOS.enemy_list.ContainsKey(264) || DOS.enemy_list[264]==0) {
			isOut = false;
		}
		if(!DOS.enemy_list.ContainsKey(265) || DOS.enemy_list[265]==0) {
			isOut = false;
		}
		if(!DOS.enemy_list.ContainsKey(294) || DOS.enemy_list[294]==0) {
			isOut = false;
		}
		if(!DOS.enemy_list.ContainsKey(297) || DOS.enemy_list[297]==0) {
			isOut = false;
		}

		return isOut;
	}
	

}

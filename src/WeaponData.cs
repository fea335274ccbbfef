using System.Linq;

/// <summary>
/// Static tables of the main, sub and barrage weapons, shared by every caller; all values are stored
/// as strings and parsed by whoever reads them. The rows are placeholders,
/// one per id the ship and enemy tables name (main 0-154, sub 0-111, barrage 0-64), with
/// stats that grow with the id.
/// </summary>
public static class WeaponData
{
	//弾を撃つ側（Shot1.shot_mode：1 味方、-1 敵、X スケールとして向きも表す）
	public const int PlayerShotMode = 1;
	public const int EnemyShotMode = -1;
	//僚艦から撃った弾（Shot1.from_shot）
	public const int FromPlayerSub = 1;

	//武器レベル1当たりの威力補正倍率（FunctionScript.getPlusPower）
	public static float weapon_bai = 0.1f;

	/// <summary>
	/// 28 columns per row, in the order of the header in makeWeaponData. Column 0 is the id and
	/// matches the row's position; column 14 is the weapon type (an index into
	/// NameData.WEAPON_TYPE); columns 22 to 25 are the factory's prerequisite: every weapon needs
	/// one of the weapon before it in the same table (weapon 0 needs itself, none consumed).
	/// </summary>
	public static string[][] weapon_data_main = makeWeaponData(0, 155);
	public static string[][] weapon_data_sub = makeWeaponData(1, 112);
	public static string[][] weapon_data_barrage = makeWeaponData(2, 65);

	static string[][] makeWeaponData(int code, int count)
	{
		string[] name = { "主炮", "副炮", "弹雨" };
		int[][] types = { new int[] { 1, 2, 5, 8, 9, 15, 22 }, new int[] { 6, 7, 17, 19, 25 }, new int[] { 3, 4, 18, 20, 23, 24 } };
		string[] huge = { "2", "9", "7" };
		string[] speed = { "8", "10", "5" };
		string[] homing = { "0", "0", "3" };
		string[] reload = { "2", "0.5", "3" };
		string[] shot_num = { "1", "1", "3" };
		string[] ammo = { "0", "0", "30" };
		return Enumerable.Range(0, count).Select(n => new string[] {
			// no      sprite  name              huge        speed        time   power
			n.ToString(), "0", name[code] + n, huge[code], speed[code], "2", (10 + 2 * n).ToString(),
			// penetrate homing        reload        sanpu shot_num        bomb  bomb_time
			"1",         homing[code], reload[code], "5",  shot_num[code], "-1", "0",
			// type                                       weight                              -   trail need_E ammo
			types[code][n % types[code].Length].ToString(), (2 + 8 / (code + 1) + n / 10).ToString(), "0", "0", "0", ammo[code],
			// heat electro dev_type        dev_no                         dev_num            gold                       SE   multi
			"0",   "0",    code.ToString(), (n > 0 ? n - 1 : 0).ToString(), (n > 0 ? "1" : "0"), (100 * (n + 1)).ToString(), "0", "-1"}).ToArray();
	}

	public static string[] getWeaponDataMain(int weapon_no)
	{
		return getRow(weapon_data_main, weapon_no);
	}

	public static string[] getWeaponDataSub(int weapon_no)
	{
		return getRow(weapon_data_sub, weapon_no);
	}

	public static string[] getWeaponDataBarrage(int weapon_no)
	{
		return getRow(weapon_data_barrage, weapon_no);
	}

	/// <summary>
	/// Returns a copy of the row of a table (also the area, class and job tables) whose column 0
	/// equals no in 99 slots; when no row matches (e.g. -1 for no weapon), every slot is null.
	/// </summary>
	public static string[] getRow(string[][] table, int no)
	{
		string[] rt = new string[99];
		for (int i = 0; i < table.Length; i++) {
			if (int.Parse(table[i][0]) == no) {
				table[i].CopyTo(rt, 0);
				break;
			}
		}
		return rt;
	}

	//武器タイプ（列14）、不明な番号は 0（无）
	public static int getWeaponDataMainType(int weapon_no)
	{
		return getType(getWeaponDataMain(weapon_no));
	}

	public static int getWeaponDataSubType(int weapon_no)
	{
		return getType(getWeaponDataSub(weapon_no));
	}

	public static int getWeaponDataBarrageType(int weapon_no)
	{
		return getType(getWeaponDataBarrage(weapon_no));
	}

	static int getType(string[] weapon_data)
	{
		return weapon_data[14] == null ? 0 : int.Parse(weapon_data[14]);
	}

	/// <summary>
	/// The rows of one table (0 main, 1 sub, 2 barrage), grouped by weapon type and in id order
	/// inside a type, as the type-filter list (ScrollControllerFW) needs. The rows are the shared
	/// arrays, not copies.
	/// </summary>
	public static string[][] getWeaponDataSortList(int weapon_type)
	{
		string[][] table = weapon_type == 0 ? weapon_data_main : weapon_type == 1 ? weapon_data_sub : weapon_data_barrage;
		return table.OrderBy(row => int.Parse(row[14])).ThenBy(row => int.Parse(row[0])).ToArray();
	}
}

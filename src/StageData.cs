using System.Linq;

/// <summary>
/// The battle stage's bounds and scroll speeds, and the area, stage and background-item tables,
/// shared by every caller; all table values are stored as strings and parsed by whoever reads them.
/// The rows are placeholders, one per area id 0 to 49.
/// </summary>
public static class StageData
{
	//背景の出現（左端）と戻り（右端）ポジション
	public const float startPosition = -30f;
	public const float endPosition = 30f;
	//背景物体のエンド地点
	public const float endPosition1 = 30f;
	//背景の移動スピード（奥から手前へ）
	public const float back_speed = 0.2f;
	public const float back_speed1 = 0.5f;
	public const float back_speed2 = 1.0f;
	//カメラの移動範囲
	public const float cameraStartPosition = -20f;
	public const float cameraEndPosition = 20f;
	//ステージの上下
	public const float topPosition = 10f;
	public const float bottomPosition = -10f;
	//僚艦が戻る右端、敵を消す左端
	public const float subshipReturnPositionRight = 25f;
	public const float enemyDestroyPositionLeft = -25f;

	/// <summary>
	/// One row per area, 16 columns; column 0 is the area id and equals the row's position. 1 name,
	/// 3 enemy description, 5 StageSpriteArray index, 8 resource reward for a rewarded movie, 15
	/// area kind (6 = the bombing ranges 41, 44 and 49: no game-over count, no retreat).
	/// </summary>
	public static string[][] area_data = Enumerable.Range(0, 50).Select(i => new string[] {
		// no          name        -    enemy             -    sprite -    -    reward
		i.ToString(), "区域" + i, "0", "敌舰队" + i, "0", "0", "0", "0", (10 * (i + 1)).ToString(),
		"0", "0", "0", "0", "0", "0", (i == 41 || i == 44 || i == 49) ? "6" : "0" }).ToArray();

	/// <summary>
	/// One row per stage number (DOS.stage_number); column 1 is the area the stage starts in.
	/// Stage i starts in area i.
	/// </summary>
	public static string[][] stage_data = Enumerable.Range(0, 50).Select(i => new string[] { i.ToString(), i.ToString() }).ToArray();

	/// <summary>
	/// Background items, by position: 1 sprite index, 2 side push (×-20), 3/4 min/max size, 5 1 for
	/// a random size, 6 tilt range, 7 up push (×20).
	/// </summary>
	public static string[][] backitem_data = new string[][] {
		//            no   sprite side   min    max    random tilt  up
		new string[] {"0", "0",   "0.1", "0.5", "1.0", "1",   "360", "0"},
		new string[] {"1", "0",   "0.2", "1.0", "2.0", "1",   "360", "0.01"},
		new string[] {"2", "0",   "0.05", "2.0", "3.0", "1",  "30",  "-0.01"},
	};

	/// <summary>
	/// Returns a copy of the area row whose column 0 equals area_no in 99 slots; when no row
	/// matches, every slot is null.
	/// </summary>
	public static string[] getAreaData(int area_no)
	{
		return WeaponData.getRow(area_data, area_no);
	}
}

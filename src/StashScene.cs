/// <summary>
/// Column numbers of a weapon row (WeaponData), as the equipment lists read them.
/// </summary>
public static class StashScene
{
	public const int WEAPON_DATA_NO = 0;		//番号
	public const int WEAPON_PATTERN = 1;		//画像
	public const int WEAPON_NAME = 2;			//名前
	public const int WEAPON_SPEED = 4;			//弾速
	public const int WEAPON_BASE_INTERVAL = 5;	//時間（射程 = 弾速 × 時間）
	public const int WEAPON_BASE_POWER = 6;		//威力
	public const int WEAPON_BULLET_NUM = 11;	//発射数
	public const int WEAPON_TYPE = 14;			//武器タイプ
	public const int WEAPON_WEIGHT = 15;			//重量
}

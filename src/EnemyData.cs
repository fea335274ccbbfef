using System.Linq;

/// <summary>
/// Static table of enemy ships, shared by every caller; all values are stored as strings. The
/// rows are placeholders, one per enemy number 0 to 407 that
/// FunctionScript and the arena tables of BattleRankDataScript name (DOS.enemy_list is keyed by
/// the row's position, which equals column 0).
/// </summary>
public static class EnemyData
{
	/// <summary>
	/// 16 columns: 0 number, 1 EnemySpriteArray index, 2 name, 3 size code, 5 armor, 10/11/12 main,
	/// sub and barrage weapon ids, 13 generator id, 15 the player_data row of its blueprint.
	/// </summary>
	public static string[][] enemy_data = Enumerable.Range(0, 408).Select(i => new string[] {
		// no         sprite name        size  -    armor
		i.ToString(), "0",   "敌舰" + i, "32", "0", (50 + 10 * i).ToString(), "0", "0", "0", "0",
		// main                   sub                      barrage                 generator                -    blueprint
		(i % 155).ToString(), (i % 112).ToString(), (i % 65).ToString(), (i % 110).ToString(), "0", (i % 160).ToString() }).ToArray();
}

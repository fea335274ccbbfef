using System.Linq;

/// <summary>
/// Static table of medals (titles), shared by every caller; all values are stored as strings. The
/// rows are placeholders, one per medal id 0 to 71 that
/// FunctionScript.setMedals awards.
/// </summary>
public static class MedalData
{
	/// <summary>
	/// 5 columns: 0 medal id (key of DOS.medal_list), 1 MedalSpriteArray index, 2 display group
	/// (0 to 98), 3 condition text, 4 title.
	/// </summary>
	public static string[][] medal_data = Enumerable.Range(0, 72).Select(i => new string[] {
		// id          sprite group               condition     title
		i.ToString(), "0", (i / 10).ToString(), "条件" + i, "称号" + i }).ToArray();
}

/// <summary>
/// BGM track numbers for SoundManagerScript.PlayBGM that are named rather than written as numbers
/// (0 title, 1 ending, 2 Earth, 7 and up battle).
/// </summary>
public static class BGM
{
	public const int game_over = 3;
}

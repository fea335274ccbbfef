using UnityEngine;

/// <summary>
/// The named colours the screens give buttons, texts and images.
/// </summary>
public static class Colors
{
	public static readonly Color White = new Color(1f, 1f, 1f, 1f);
	public static readonly Color Black = new Color(0f, 0f, 0f, 1f);
	public static readonly Color Dimgray = new Color(105f / 255f, 105f / 255f, 105f / 255f, 1f);
	public static readonly Color Darkgray = new Color(169f / 255f, 169f / 255f, 169f / 255f, 1f);
	public static readonly Color Red = new Color(1f, 0f, 0f, 1f);
	public static readonly Color Blue = new Color(0f, 0f, 1f, 1f);
}

using UnityEngine;

/// <summary>
/// Holds the stage pictures; the library lists them by area_data column 5.
/// </summary>
public class GameStageScript : MonoBehaviour {
	public Sprite[] StageSpriteArray;
}

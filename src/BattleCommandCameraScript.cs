/*
 * Empty type whose object BattleCommandScript finds and positions as a camera.
 */
using UnityEngine;

public class BattleCommandCameraScript : MonoBehaviour {
	
}

using UnityEngine;

/// <summary>
/// Aim point of the battle (tag "AIM"). Ships read only its position: escorts fly out toward it
/// and aim at it while they have no target. It sits where the scene places it.
/// </summary>
public class Aim : MonoBehaviour {
}

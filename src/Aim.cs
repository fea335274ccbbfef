using UnityEngine;

/// <summary>
/// Aim point of the battle (tag "AIM"). Ships read only its position: escorts fly out toward it
/// and aim at it while they have no target. A touch on the battlefield moves it to the touched
/// point; a touch within a button press (GameSceneScript.onButton) leaves it where it is.
/// </summary>
public class Aim : MonoBehaviour {
	private GameSceneScript gameScene;
	private MouseDrag2 mouseDrag;

	void Start () {
		gameScene = FindObjectOfType<GameSceneScript> ();
		mouseDrag = FindObjectOfType<MouseDrag2> ();
	}

	void Update () {
		//タッチした地点へ（ボタン押下はタッチとみなさない）
		if (Input.GetMouseButton (0) && !gameScene.onButton) {
			Camera camera = mouseDrag.main_camera;
			float unit = camera.orthographicSize * 2f / Screen.height;
			Vector3 mouse = Input.mousePosition;
			transform.position = new Vector3 (camera.transform.position.x + (mouse.x - Screen.width / 2f) * unit, camera.transform.position.y + (mouse.y - Screen.height / 2f) * unit, transform.position.z);
		}
	}
}

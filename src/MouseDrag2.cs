using UnityEngine;

/// <summary>
/// Battle camera: dragging with the mouse moves it, mouseLock() stops the drag, and while the
/// flagship's camera follow is on it keeps the flagship in the middle.
/// </summary>
public class MouseDrag2 : MonoBehaviour {
	public Camera main_camera;
	public bool isLock = false;
	private PlayerShip playerShip;
	private Vector3 drag_start;
	private bool isDrag = false;

	void Update () {
		if (playerShip == null) {
			playerShip = FunctionScript.getPlayerShip ();
		}
		//自機追従
		if (playerShip != null && playerShip.isCameraOn) {
			transform.position = new Vector3 (playerShip.transform.position.x, playerShip.transform.position.y, transform.position.z);
			isDrag = false;
			return;
		}
		if (isLock) {
			isDrag = false;
			return;
		}
		//ドラッグ
		if (Input.GetMouseButton (0)) {
			Vector3 mouse = Input.mousePosition;
			if (isDrag) {
				float unit = main_camera.orthographicSize * 2f / Screen.height;
				transform.Translate ((drag_start.x - mouse.x) * unit, (drag_start.y - mouse.y) * unit, 0, Space.World);
			}
			drag_start = mouse;
			isDrag = true;
		} else {
			isDrag = false;
		}
	}

	public bool mouseLock () {
		isLock = !isLock;
		return isLock;
	}
}

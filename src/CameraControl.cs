// 背景カメラ制御スクリプト CameraControl

using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;


/**
 * クラス: CameraControl
 * カメラ制御クラス
 */
[RequireComponent(typeof(Rigidbody2D))]

public class CameraControl : MonoBehaviour {
    /*
     * プロパティ宣言
     */
	private Camera cameraObj;   // カメラコンポーネント
    /// <summary>
    /// DOS holds the setting list and the saved camera size; both zoom methods use cameraObj and
    /// DOS, which are only assigned in Start, so Start must run before either is called.
    /// </summary>
    private DataObjectScript DOS;   // DOSコンポーネント

    // カメラのスタートと終了位置（ステージごとに変更）
	private float startPosition = StageData.cameraStartPosition;
	private float endPosition = StageData.cameraEndPosition;

    private float topPosition = StageData.topPosition;
    private float bottomPosition = StageData.bottomPosition;


	/*
	 * 初期化処理
	 */
	void Start () {
		cameraObj = GetComponent<Camera> ();
        DOS = FindObjectOfType<DataObjectScript>();

        // Key 0 is given a default of 0 when absent so the lookup below always finds a value; a
        // first run therefore uses the saved camera size.
        if (!DOS.setting_list.ContainsKey(0)) {
            DOS.setting_list[0] = 0;
        }

        // 引き継ぎIDで初回起動時は標準カメラズームで表示する
        cameraObj.orthographicSize = 3.0f;

        // Any other value keeps the 3.0 size set just above.
        if (DOS.setting_list[0] == 0) {
            // 保存データのカメラサイズで表示
            cameraObj.orthographicSize = DOS.cameraSize;
        }

    }

    /*
     * メソッド: CameraZoom
     * 概要: 外部より呼び出し、オルソサイズを変更させる
     */
    public void CameraZoom() {
        // Each call lowers the orthographic size by 1, which zooms in, with a floor of 1; for
        // example 1.5 becomes 0.5 and is then clamped to 1.
        cameraObj.orthographicSize -= 1.0f;
        if(cameraObj.orthographicSize <= 1.0f) {
            cameraObj.orthographicSize = 1.0f ;
        }
        // The new size is written to DOS so that Start applies it again when setting 0 is 0.
        DOS.cameraSize = cameraObj.orthographicSize;
    }

    /// <summary>
    /// Raises the size by 1, which zooms out, with a cap of 7; for example 6.5 becomes 7.5 and is
    /// then clamped to 7.
    /// </summary>
    public void CameraZoomOut() {
        cameraObj.orthographicSize += 1.0f;
        if(cameraObj.orthographicSize >= 7.0f) {
            cameraObj.orthographicSize = 7.0f ;
        }
        DOS.cameraSize = cameraObj.orthographicSize;
    }
}

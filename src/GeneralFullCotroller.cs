/*
 * Each managed update keeps this object inside the stage bounds from StageData and, once gameOver
 * is set, counts gameOverTime down before calling SceneCotrol.ToGameOver. UpdateMe runs only while
 * the object is enabled and registered with UpdateManager.
 */
using UnityEngine;
using UnityEngine.UI;
using ValvizoUtil.UpdateManager;

[RequireComponent(typeof(Rigidbody2D))]
public class GeneralFullCotroller : MonoBehaviour,IUpdatable {

	public Canvas canvas;//ゲームオーバー時の広告用Canvas
	public bool gameOver;
	public float speed;
	/// <summary>
	/// These values are copied from StageData when the component is created; later changes to
	/// StageData are not seen here.
	/// </summary>
	private float startPosition = StageData.cameraStartPosition;
	private float endPosition = StageData.cameraEndPosition;
	public float topPosition = StageData.topPosition;
	public float bottomPosition = StageData.bottomPosition;
	public float gameOverTime = 5.0f;
	private DataObjectScript DOS;
	private int stage_length; //ステージの長さ
	private int boss_length;//ボスガイドマップの長さ
	public bool stage_end;
	public bool boss_out;

	void OnEnable(){
		UpdateManager.AddUpdatable (this);
	}
	void OnDisable(){
		UpdateManager.RemoveUpdatable (this);
	}
	// Use this for initialization
	void Start () {
		DOS = FindObjectOfType<DataObjectScript> ();
	}
	
	// Update is called once per frame
	public void UpdateMe() {
		//ゲームオーバーメニューが出高くするために画面内の右側にプレイヤーが収まるよう制御する
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, startPosition, endPosition), 
			Mathf.Clamp(transform.position.y, bottomPosition, topPosition), transform.position.z); 
		
		//プレイヤーが消えたのを確認してからゲームオーバー判定をするために、一定時間経過後にゲームオーバー処理を呼ぶ

		if (gameOver == true)
		{
			// Setting gameOverTime to exactly zero at 47 makes this check false from then on, so
			// ToGameOver runs once. At 60 fps the default 5.0 lasts about 300 frames.
			if (gameOverTime > 0.0f) {
				gameOverTime -= 1 * Time.deltaTime;
				if (gameOverTime <= 0.0f) {
					gameOverTime = 0.0f;
					FindObjectOfType<SceneCotrol>().ToGameOver();
				}
			}
		}
	}
}

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Battle stage controller (tag "SCS"): the comment line, the count of allied ships, the scrolling
/// backgrounds with the distance and days sailed, and the end of the sortie. When no enemy is left the stage is cleared: the
/// flagship collects the drops and the fleet goes back to Earth after clear_time seconds, taking the
/// sortie's distance, days and resources into the game.
/// </summary>
public class StageCotrolScript : MonoBehaviour {
	private DataObjectScript DOS;
	private PlayerShip playerShip;
	private Text commentText;

	public int coship_num = 0;
	public bool isStageEnd = false;
	private bool isBossCheck = false;
	public float clear_time = 3f;
	private float sail = 0f;

	//当たり判定のあるレイヤーの組（他の組は当たらない）。弾どうしは当たらない
	private static string[][] hit_layers = new string[][] {
		new string[]{ "Player", "Shot(Enemy)" }, new string[]{ "Player", "Explosion(Enemy)" }, new string[]{ "Player", "ItemBox" },
		new string[]{ "Enemy", "Shot(Player)" }, new string[]{ "Enemy", "Explosion(Player)" }
	};

	/// <summary>
	/// Sets the layer collision matrix of the battle layers, as the project's physics settings do.
	/// </summary>
	void Awake () {
		string[] layers = new string[]{ "Player", "Enemy", "Shot(Player)", "Shot(Enemy)", "Explosion(Player)", "Explosion(Enemy)", "ItemBox" };
		foreach (string a in layers) {
			foreach (string b in layers) {
				bool isHit = false;
				foreach (string[] pair in hit_layers) {
					if ((pair [0] == a && pair [1] == b) || (pair [0] == b && pair [1] == a)) {
						isHit = true;
					}
				}
				Physics2D.IgnoreLayerCollision (LayerMask.NameToLayer (a), LayerMask.NameToLayer (b), !isHit);
			}
		}
	}

	void Start () {
		DOS = FunctionScript.getDOS ();
		playerShip = FunctionScript.getPlayerShip ();
		Canvas canvas = FindObjectOfType<Canvas> ();
		foreach (Transform n in canvas.transform) {
			if (n.name == "CommentLine") {
				commentText = n.GetChild (0).GetComponent<Text> ();
			}
		}
		DOS.stage_clear = false;
		dispComment (0, string.Empty, string.Empty);

	}

	void Update () {
		//ボス出現（全 Start の後）
		if (!isBossCheck) {
			isBossCheck = true;
			foreach (EnemyShip enemy in FunctionScript.getEnemyship ()) {
				if (enemy.isBoss) {
					FindObjectOfType<BossAlertScript> ().BossAppear (NameData.BATTLE_COMMENT [14], 0);
					break;
				}
			}
		}
		//背景
		foreach (Background back in FindObjectsOfType<Background> ()) {
			back.Scroll (1f);
		}
		//航行距離：手前の背景が流れた量（StageData.back_speed2 毎秒）、距離60ごとに1日
		sail += StageData.back_speed2 * Time.deltaTime;
		if (sail >= 1f) {
			sail -= 1f;
			DOS.clear_distance_num++;
			if (DOS.clear_distance_num % 60 == 0) {
				DOS.clear_days_num++;
			}
		}
		if (isStageEnd) {
			clear_time -= Time.deltaTime;
			if (clear_time <= 0f) {
				clear_time = 999f;
				//航行の結果を地球へ（敗北時は GameOverScript が同じことをする）
				DOS.distance += DOS.clear_distance_num;
				FunctionScript.DateAdd (DOS.clear_days_num, DOS);
				DOS.resource += DOS.clear_resource_num;
				if (DOS.resource > DOS.resource_max) {
					DOS.resource = DOS.resource_max;
				}
				DOS.clearTemp ();
				DOS.Save ();
				SceneManager.LoadScene ("Earth");
			}
			return;
		}
		//敵全滅でクリア
		if (FunctionScript.getEnemyship ().Length == 0) {
			stageEnd (true);
		}
	}

	/// <summary>
	/// Ends the sortie: a clear (true) or a retreat (false). A destroyed flagship never gets here.
	/// </summary>
	public void stageEnd (bool isClear) {
		if (isStageEnd || playerShip == null) {
			return;
		}
		isStageEnd = true;
		if (isClear) {
			DOS.stage_clear = true;
			dispComment (8, string.Empty, string.Empty);
		} else {
			dispComment (2, string.Empty, string.Empty);
		}
		playerShip.stageEnd (isClear);
		DOS.Save ();
	}

	//コメント表示 text1 + 定型文 + text2
	public void dispComment (int id, string text1, string text2) {
		if (commentText != null) {
			commentText.text = text1 + NameData.BATTLE_COMMENT [id] + text2;
		}
	}
}

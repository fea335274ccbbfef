/*
 * Drives the base's factory screen. Start looks up the title, button labels, comment line, info
 * panel, scroll content and gold and resource texts among its child objects by name, and fills
 * them from NameData and the shared DataObjectScript. Each list method asks the
 * ScrollControllerFactory on the scroll content to build one list and then shows the info panel,
 * which closeComment2 hides again. Update keeps the gold and resource figures current every frame,
 * and NextComment steps through comment group 1, one entry per press.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 基地の工場パネルに関する動作を行います
/// </summary>
public class EarthFactryScript : MonoBehaviour {

	private DataObjectScript DOS;
	private Text commentText;
	private Text goldText;
	private Text resourceText;
	/// <summary>
	/// Index of the entry now shown from FACTRY_COMMENT group 1; it goes back to 0 once it reaches
	/// that group's length.
	/// </summary>
	private int talk_no_1;
	private Image infoPanel;
	private ScrollRect sr;
	private ScrollControllerFactory scrf;

	private Text EarthFTitle;
	private Text ShipButton;
	private Text MainButton;
	private Text SubButton;
	private Text BarrageButton;
	private Text GeneButton;
	/// <summary>
	/// Starts at 999 so the first NextComment press finds no group 1 conversation in progress and
	/// begins at entry 0; after that it stays 1.
	/// </summary>
	private int pre_comment_id = 999;


	private Button nextCommentButton;

	/// <summary>
	/// 工場を初期化します
	/// </summary>
	void Start() {
		
		AdMobManager admobScr = FindObjectOfType<AdMobManager>();
		admobScr.showBanner ();
		
		
		DOS = FindObjectOfType<DataObjectScript> ();
		// Only direct children are matched, by exact name; a renamed child leaves its field null.
		foreach (Transform obj1 in transform) {
			if (obj1.name == "EarthFTitle") {
				EarthFTitle = obj1.transform.gameObject.GetComponent<Text> ();
				EarthFTitle.text = NameData.FACTORY_TITLE [0];
			}

			if (obj1.name == "ShipButton") {
				// The label is read from the button's first child, so each button must keep its
				// Text as child 0.
				ShipButton = obj1.transform.GetChild(0).transform.gameObject.GetComponent<Text> ();
				ShipButton.text = NameData.FACTORY_TITLE [1];
			}

			if (obj1.name == "MainButton") {
				MainButton = obj1.transform.GetChild(0).transform.gameObject.GetComponent<Text> ();
				MainButton.text = NameData.FACTORY_TITLE [2];
			}

			if (obj1.name == "SubButton") {
				SubButton = obj1.transform.GetChild(0).transform.gameObject.GetComponent<Text> ();
				SubButton.text = NameData.FACTORY_TITLE [3];
			}

			if (obj1.name == "BarrageButton") {
				BarrageButton = obj1.transform.GetChild(0).transform.gameObject.GetComponent<Text> ();
				BarrageButton.text = NameData.FACTORY_TITLE [4];
			}

			if (obj1.name == "GeneButton") {
				GeneButton = obj1.transform.GetChild(0).transform.gameObject.GetComponent<Text> ();
				GeneButton.text = NameData.FACTORY_TITLE [5];
			}

			//会話パネル
			if (obj1.name == "CommentLine") {
				foreach (Transform obj2 in obj1.transform) {
					if (obj2.name == "Comment") {
						commentText = obj2.transform.gameObject.GetComponent<Text> ();
						// Shows the opening line, entry 0 of group 0, as soon as the text is
						// found, which is why it follows the assignment above.
						dispComment (0, 0, false);
					}
					if (obj2.name == "NextComment") {
						nextCommentButton = obj2.transform.gameObject.GetComponent<Button> ();
					}
				}
			}

			if (obj1.name == "infoPanel") {
				infoPanel = obj1.transform.gameObject.GetComponent<Image> ();
				// The panel starts hidden and opens only through one of the list methods below.
				infoPanel.gameObject.SetActive(false);
				foreach (Transform obj2 in obj1.transform) {
					//スクロール
					if (obj2.name == "Scroll View") {
						// Descends Scroll View, Viewport and Content to reach the component that
						// builds the lists.
						foreach (Transform obj3 in obj2.transform) {
							if (obj3.name == "Viewport") {
								foreach (Transform obj4 in obj3.transform) {
									if (obj4.name == "Content") {
										scrf = obj4.transform.gameObject.GetComponent<ScrollControllerFactory>();
									}
								}
							}
						}
					}


					//ゴールドの確認
					if (obj2.name == "goldText") {
						goldText = obj2.transform.gameObject.GetComponent<Text> ();
						// Set here as well as in Update so the first frame already shows the
						// amount.
						goldText.text = NameData.GOLD_S + FunctionScript.changeNumberToS((int)DOS.gold);
					}

					//リソースの確認
					if (obj2.name == "resourceText") {
						resourceText = obj2.transform.gameObject.GetComponent<Text> ();
						resourceText.text = NameData.RESOURCE_S + FunctionScript.changeNumberToS((int)DOS.resource);
					}
				}
			}
		}
	}

	/// <summary>
	/// 工場の表示を更新します
	/// </summary>
	void Update() {
		// Rewritten every frame so spending from an open list shows at once; this needs Start to
		// have found both texts.
		goldText.text = NameData.GOLD_S + FunctionScript.changeNumberToS((int)DOS.gold);
		resourceText.text = NameData.RESOURCE_S + FunctionScript.changeNumberToS((int)DOS.resource);
	}

	/// <summary>
	/// 艦船一覧を表示します
	/// </summary>
	public void readShip() {
		scrf.ShipList ();
		infoPanel.gameObject.SetActive (true);
	}

	/// <summary>
	/// メイン武器一覧を表示します
	/// </summary>
	public void readWeaponMain() {
		// The argument picks the weapon category: this method passes 0, and the sub and barrage
		// methods pass 1 and 2.
		scrf.WeaponList (0);
		infoPanel.gameObject.SetActive (true);
	}

	/// <summary>
	/// サブ武器一覧を表示します
	/// </summary>
	public void readWeaponSub() {
		scrf.WeaponList (1);
		infoPanel.gameObject.SetActive (true);
	}

	/// <summary>
	/// 弾幕武器一覧を表示します
	/// </summary>
	public void readWeaponBarrage() {
		scrf.WeaponList (2);
		infoPanel.gameObject.SetActive (true);
	}

	/// <summary>
	/// ジェネレーター一覧を表示します
	/// </summary>
	public void readGene() {
		scrf.GeneratorList ();
		infoPanel.gameObject.SetActive (true);
	}

	/// <summary>
	/// 武器破棄用の一覧を表示します
	/// </summary>
	public void breakWeapon() {
		scrf.breakWeapon1 ();
		infoPanel.gameObject.SetActive (true);
	}

	//会話表示
	/// <summary>
	/// 次のコメントを表示します
	/// </summary>
	public void NextComment() {
		// With three entries in group 1, successive presses show entries 0, 1, 2 and then 0 again.
		if (pre_comment_id == 1) {
			talk_no_1 += 1;
			if(NameData.FACTRY_COMMENT[1].Length <= talk_no_1) {
				talk_no_1 = 0;
			}
		} else {
			talk_no_1 = 0;
			pre_comment_id = 1;
		}

		dispComment (1, talk_no_1, true);
	}

	//会話出力
	/// <summary>
	/// 指定した会話を表示します
	/// </summary>
	/// <param name = "comment_id"> 会話の種類 </param>
	/// <param name = "comment_num"> 対象会話が入った配列の添字 </param>
	public void dispComment(int comment_id, int comment_num, bool hasNext) {
		// comment_num must be a valid index in the chosen group's array.
		commentText.text = NameData.FACTRY_COMMENT [comment_id] [comment_num];
	}

	/// <summary>
	/// 情報パネルを閉じます
	/// </summary>
	public void closeComment2() {
		infoPanel.gameObject.SetActive(false);
	}
}

/*
 * Drives the library screen. Start finds child UI objects by name, labels the buttons from
 * NameData.LIB_TITLE, hides the info panel and shows the first library comment. Button handlers
 * either cycle text lines from NameData.LIB_COMMENT into one comment label, or ask the
 * ScrollController to build a list and then show the panel. Paging state (lib_page, lib_mode,
 * LIB_PAGE_SET) lives on the shared DataObjectScript, so it is read and written here but set
 * elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;

public class EarthLib : MonoBehaviour {

	private DataObjectScript DOS;

	private Text commentText;
	private int history_no = 0;
	private int talk_no_1;

	private int pre_comment_id = 999;

private Button nextCommentButton;
	private Image infoPanel;
	private ScrollRect sr;
	private ScrollController scr;

	private Text EarthLTitle;
	private Text HistoryButton;
	private Text ShipButton;
	private Text WeaponButton;
	private Text EnemyButton;
	private Text AreaButton;
	private Text ShipTypeButton;
	private Text GeneButton;
	private Text EarthLevelButton;

	private Text PageText;

	void Start () {
		AdMobManager admob = GameObject.FindObjectOfType<AdMobManager>();
		admob.showBanner();
		DOS = GameObject.FindObjectOfType<DataObjectScript>();
		// Only direct children are matched by name; a renamed or re-parented object leaves its
		// field null, and later handlers that use it would then throw.
		foreach (Transform i in transform) {

			if (i.name == "EarthLTitle") {
				EarthLTitle = i.transform.gameObject.GetComponent<Text>();
				EarthLTitle.text = NameData.LIB_TITLE[0];
			}
			if (i.name == "HistoryButton") {
				HistoryButton = i.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				HistoryButton.text = NameData.LIB_TITLE[1];
			}
			if (i.name == "ShipButton") {
				ShipButton = i.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				ShipButton.text = NameData.LIB_TITLE[2];
			}
			if (i.name == "WeaponButton") {
				WeaponButton = i.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				WeaponButton.text = NameData.LIB_TITLE[3];
			}
			if (i.name == "EnemyButton") {
				EnemyButton = i.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				EnemyButton.text = NameData.LIB_TITLE[4];
			}
			if (i.name == "AreaButton") {
				AreaButton = i.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				AreaButton.text = NameData.LIB_TITLE[5];
			}
			if (i.name == "ShipTypeButton") {
				ShipTypeButton = i.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				ShipTypeButton.text = NameData.LIB_TITLE[6];
			}
			if (i.name == "GeneButton") {
				GeneButton = i.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				GeneButton.text = NameData.LIB_TITLE[7];
			}
			if (i.name == "EarthLevelButton") {
				EarthLevelButton = i.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				EarthLevelButton.text = NameData.LIB_TITLE[8];
			}

			if (i.name == "CommentLine") {
				foreach (Transform c in i.transform) {
					if (c.name == "Comment") {
						commentText = c.transform.gameObject.GetComponent<Text>();
						// Needs commentText assigned on the line above, and sets pre_comment_id to
						// 0.
						dispComment(0, 0, false);
					}
					if (c.name == "NextComment") {
						nextCommentButton = c.transform.gameObject.GetComponent<Button>(); 
					}
				}
			}
	
			if (i.name == "infoPanel") {
				infoPanel = i.transform.gameObject.GetComponent<Image>();
				infoPanel.gameObject.SetActive(false);
				foreach (Transform i1 in i.transform) {
					if (i1.name == "Scroll View") {
						foreach (Transform i2 in i1.transform) {
							if (i2.name == "Viewport") {
								foreach (Transform i3 in i2.transform) {
									if (i3.name == "Content") {
										scr = i3.transform.gameObject.GetComponent<ScrollController>();
									}
								}
							}
						}
					}
					if (i1.name == "PageText") {
						PageText = i1.transform.gameObject.GetComponent<Text>();
						// DOS must already be found above; the page label is shown 1-based.
						PageText.text = (DOS.lib_page + 1).ToString();
					}
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void NextPage() {
		// Only moves forward while DOS.LIB_PAGE_SET allows it; there is no upper bound here.
		if (DOS.LIB_PAGE_SET) {
			DOS.lib_page++;
			changePage();
		}
	}
	public void PrePage() {
		// Clamped at zero, so pressing this on page 0 redraws page 0.
		DOS.lib_page--;
		if (DOS.lib_page <= 0) {
			DOS.lib_page = 0;
		}
		changePage();
	}

	public void changePage() {
		// Hidden during the rebuild and shown again afterwards, even when lib_mode is outside 0–6
		// and no list is rebuilt.
		infoPanel.gameObject.SetActive(false);
		if (DOS.lib_mode == 0) {
			scr.EnemyList(DOS);
		}
		else if (DOS.lib_mode == 1) {
			scr.WeaponList(DOS);
		}
		else if (DOS.lib_mode == 2) {
			scr.GeneratorList(DOS);
		}
		else if (DOS.lib_mode == 3) {
			scr.ShipList(DOS);
		}
		else if (DOS.lib_mode == 4) {
			scr.EarthList(DOS);
		}
		else if (DOS.lib_mode == 5) {
			scr.AreaList(DOS);
		}
		else if (DOS.lib_mode == 6) {
			scr.ShipTypeList(DOS);
		}
		infoPanel.gameObject.SetActive(true);
		PageText.text = (DOS.lib_page+1).ToString();
	}

	public void NextComment() {
		// Continues through group 1 only if it was the last group shown; with three lines this
		// gives 0, 1, 2, 0. Showing any other group first restarts it at 0.
		if (pre_comment_id == 1) {
			talk_no_1++;
			if (NameData.LIB_COMMENT[1].Length <= talk_no_1) {
				talk_no_1 = 0;
			}
		}
		else {
			talk_no_1 = 0;
			pre_comment_id = 1;
		}
		dispComment(1, talk_no_1, true);
	}

	public void readHistory() {
		// Shows the current line, then advances and wraps. Unlike talk_no_1, history_no keeps its
		// position when other comments are shown in between.
		dispComment(2, history_no, true);
		history_no++;
		if (NameData.LIB_COMMENT[2].Length <= history_no) {
			history_no = 0;
		}
	}

	public void readArea() {
		scr.AreaList(DOS);
		infoPanel.gameObject.SetActive(true);
	}
	public void readShip() {
		scr.ShipList(DOS);
		infoPanel.gameObject.SetActive(true);
	}

	public void readEnemy() {
		scr.EnemyList(DOS);
		infoPanel.gameObject.SetActive(true);
	}
	public void readShipType() {
		scr.ShipTypeList(DOS);
		infoPanel.gameObject.SetActive(true);
	}
	public void readWeapon() {
		scr.WeaponList(DOS);
		infoPanel.gameObject.SetActive(true);
	}
	public void readGene() {
		scr.GeneratorList(DOS);
		infoPanel.gameObject.SetActive(true);
	}
	public void readEarthLevel() {
		scr.EarthList(DOS);
		infoPanel.gameObject.SetActive(true);
	}


	/// <summary>
	/// Storing comment_id is what lets NextComment tell whether it is continuing its own group.
	/// </summary>
	public void dispComment(int comment_id, int comment_num, bool hasNext) {
		pre_comment_id = comment_id;
		commentText.text = NameData.LIB_COMMENT[comment_id][comment_num];
	}

	public void dispComment2(string comment2) {
		// Appends to the current text instead of replacing it, then opens the panel.
		commentText.text += comment2 + NameData.TENIOHA[14];
		infoPanel.gameObject.SetActive(true);
	}

	public void closeComment2() {
		infoPanel.gameObject.SetActive(false);
		// Closing always resets paging to the first page and sets its label to "1".
		DOS.lib_page = 0;
		PageText.text = (DOS.lib_page + 1).ToString();
	}
}

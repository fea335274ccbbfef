/*
 * Drives the home screen. Start walks the direct children of this object by name, caches their
 * Text, Button, Image and scroll-controller components, and fills the labels from NameData tables
 * indexed by values held in the shared DataObjectScript. Button handlers then change those shared
 * values (the target choice, the target mode and the setting_list entries), step each index
 * through the length of its label array, and rewrite the matching label. Comments go through
 * dispComment, which records the last comment group for NextComment. chipPlus raises chip counts
 * in DOS.chip_list and ClearChip sets them to zero, while Update keeps the chip total and resource
 * labels current.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class EarthHomeScript : MonoBehaviour {
	/// <summary>
	/// Shared game state found in the scene by Start; every handler reads and writes through it, so
	/// Start must run before any of them.
	/// </summary>
	DataObjectScript DOS;
	Text commentText;
	int pre_comment_id = 999;
	/// <summary>
	/// Position within comment group 2, advanced by NextComment.
	/// </summary>
	int talk_no_1;
	bool isClearOK;
	Text maxChipText;
	Text resourceText;
	Text targetText;
	Text targetModeText;
	Text setting0Text;
	Text setting1Text;
	Text setting2Text;
	Text setting3Text;
	Text setting4Text;
	Text setting5Text;
	Text setting6Text;
	Text setting7Text;
	Text setting8Text;
	Text setting9Text;
	Text setting10Text;
	Text setting12Text;

	Button nextCommentButton;
	Image infoPanel;
	ScrollRect sr;
	ScrollControllerHome scrh;

	Text EarthHomeTitle;
	Text RestButton;
	Text AIButton;
	Text TargetButton;
	Text toSettingButton;
	Text MedalButton;

	Image infoPanel2;
	ScrollRect sr2;
	ScrollControllerHomeM scrh2;

	Text ChipSetButton;
	Text ChipUnSetButton;

	Image infoPanel3;
	ScrollRect sr3;
	ScrollControllerChipSet scrh3;

	/// <summary>
	/// Filled by ClearChip with the data of each chip it clears.
	/// </summary>
	string[] chip_data = new string[99];



	// Use this for initialization
	void Start () {
		AdMobManager ad = GameObject.FindObjectOfType<AdMobManager> ();
		ad.showBanner();
		// Must be found before the loop below, because the target, setting and comment branches
		// all index NameData arrays with values from DOS.
		DOS = GameObject.FindObjectOfType<DataObjectScript>();
		
		// Only direct children are matched by name. The nested comment and panel objects are
		// reached by walking their own children below.
		foreach (Transform obj in gameObject.transform) {
			if (obj.name == "EarthHomeTitle") {
				EarthHomeTitle = obj.transform.gameObject.GetComponent<Text>();
				EarthHomeTitle.text = NameData.HOME_TITLE[0];
			}
			if (obj.name == "RestButton") {
				RestButton = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				RestButton.text = NameData.HOME_TITLE[1];
			}
			if (obj.name == "AIButton") {
				AIButton = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				AIButton.text = NameData.HOME_TITLE[2];
			}
			if (obj.name == "MedalButton") {
				MedalButton = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				MedalButton.text = NameData.HOME_TITLE[8];
			}
			if (obj.name == "ChipSetButton") {
				ChipSetButton = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				ChipSetButton.text = NameData.HOME_TITLE[9];
			}
			if (obj.name == "ChipUnSetButton") {
				ChipUnSetButton = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				ChipUnSetButton.text = NameData.HOME_TITLE[10];
			}
			if (obj.name == "TargetButton") {
				TargetButton = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				// The label is the title text followed by the name at the stored target index, so
				// target_obj must lie within HOME_TARGET_NAME.
				TargetButton.text = NameData.HOME_TITLE[3] + NameData.HOME_TARGET_NAME[DOS.target_obj];
			}
			if (obj.name == "Set0Button") {
				setting0Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				// Missing setting keys are created as 0 before they are used as an index, so a
				// first run reads the first label instead of failing on an absent key. Each button
				// below repeats this for its own key.
				if(!DOS.setting_list.ContainsKey(0)) {
					DOS.setting_list[0] = 0;
				}
				setting0Text.text = NameData.HOME_TITLE[5] + NameData.SETTING1[DOS.setting_list[0]];
			}
			if (obj.name == "Set1Button") {
				setting1Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(1)) {
					DOS.setting_list[1] = 0;
				}
				setting1Text.text = NameData.HOME_TITLE[6] + NameData.SETTING2[DOS.setting_list[1]];
			}
			if (obj.name == "Set2Button") {
				setting2Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(2)) {
					DOS.setting_list[2] = 0;
				}
				// Setting 2 takes its labels from the same SETTING1 array as setting 0, with its
				// own title prefix.
				setting2Text.text = NameData.HOME_TITLE[7] + NameData.SETTING1[DOS.setting_list[2]];
			}
			if (obj.name == "Set3Button") {
				setting3Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(3)) {
					DOS.setting_list[3] = 0;
				}
				// From setting 3 on, the label is the option text alone, with no HOME_TITLE
				// prefix.
				setting3Text.text = NameData.SETTING3[DOS.setting_list[3]];
			}
			if (obj.name == "Set4Button") {
				setting4Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(4)) {
					DOS.setting_list[4] = 0;
				}
				setting4Text.text = NameData.SETTING4[DOS.setting_list[4]];
			}
			if (obj.name == "Set5Button") {
				setting5Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(5)) {
					DOS.setting_list[5] = 0;
				}
				setting5Text.text = NameData.SETTING5[DOS.setting_list[5]];
			}
			if (obj.name == "Set6Button") {
				setting6Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(6)) {
					DOS.setting_list[6] = 0;
				}
				setting6Text.text = NameData.SETTING6[DOS.setting_list[6]];
			}
			if (obj.name == "Set7Button") {
				setting7Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(7)) {
					DOS.setting_list[7] = 0;
				}
				setting7Text.text = NameData.SETTING7[DOS.setting_list[7]];
			}
			if (obj.name == "Set8Button") {
				setting8Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(8)) {
					DOS.setting_list[8] = 0;
				}
				setting8Text.text = NameData.SETTING8[DOS.setting_list[8]];
			}
			if (obj.name == "Set9Button") {
				setting9Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(9)) {
					DOS.setting_list[9] = 0;
				}
				setting9Text.text = NameData.SETTING9[DOS.setting_list[9]];
			}
			if (obj.name == "Set10Button") {
				setting10Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(10)) {
					DOS.setting_list[10] = 0;
				}
				setting10Text.text = NameData.SETTING10[DOS.setting_list[10]];
			}
			if (obj.name == "Set12Button") {
				setting12Text = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				if(!DOS.setting_list.ContainsKey(12)) {
					DOS.setting_list[12] = 0;
				}
				setting12Text.text = NameData.SETTING12[DOS.setting_list[12]];
			}
			if (obj.name == "toSettingButton") {
				toSettingButton = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				toSettingButton.text = NameData.HOME_TITLE[4];
			}
			if (obj.name == "CommentLine") {
				foreach (Transform obj2 in obj.transform) {
					if (obj2.name == "Comment") {
						commentText = obj2.transform.gameObject.GetComponent<Text>();
						// The default comment (group 0) is shown first. If the game-over flag is
						// set, the flag is cleared so it fires only once, and comment group 4
						// replaces the default.
						dispComment(0, 0, false);
						if (DOS.game_over_scene) {
							DOS.game_over_scene = false;
							dispComment(4, 0, false);
						}
					}
					if (obj2.name == "NextComment") {
						nextCommentButton = obj2.transform.gameObject.GetComponent<Button>();
					}
				}
			}
			if (obj.name == "Target2Name") {
				targetModeText = obj.transform.gameObject.GetComponent<Text>();
				targetModeText.text = NameData.HOME_TARGET_MODE[DOS.target_update_mode];
			}
			if (obj.name == "infoPanel") {
				infoPanel = obj.transform.gameObject.GetComponent<Image>();
				// The three info panels start hidden and are opened later by dispChip, dispMedal
				// and readChipList. Their scroll controllers sit at Scroll View/Viewport/Content.
				infoPanel.gameObject.SetActive(false);
				foreach (Transform obj2 in obj.transform) {
					if (obj2.name == "Scroll View") {
						foreach (Transform obj3 in obj2.transform) {
							if (obj3.name == "Viewport") {
								foreach (Transform obj4 in obj3.transform) {
									if (obj4.name == "Content") {
										scrh = obj4.transform.gameObject.GetComponent<ScrollControllerHome>();
									}
								}
							}
						}
					}
					if (obj2.name == "maxChipText") {
						maxChipText = obj2.transform.gameObject.GetComponent<Text>();
						maxChipText.text = NameData.CHIP_MAX + FunctionScript.getAllChipLevel(DOS) + "/" + FunctionScript.getMaxChipLevel(DOS);
					}
					if (obj2.name == "resourceText") {
						resourceText = obj2.transform.gameObject.GetComponent<Text>();
						resourceText.text = NameData.RESOURCE + DOS.resource;
					}
				}
			}

			if (obj.name == "infoPanel2") {
				infoPanel2 = obj.transform.gameObject.GetComponent<Image>();
				infoPanel2.gameObject.SetActive(false);
				foreach (Transform obj2 in obj.transform) {
					if (obj2.name == "Scroll View") {
						foreach (Transform obj3 in obj2.transform) {
							if (obj3.name == "Viewport") {
								foreach (Transform obj4 in obj3.transform) {
									if (obj4.name == "Content") {
										scrh2 = obj4.transform.gameObject.GetComponent<ScrollControllerHomeM>();
									}
								}
							}
						}
					}
				}
			}

			if (obj.name == "infoPanel3") {
				infoPanel3 = obj.transform.gameObject.GetComponent<Image>();
				infoPanel3.gameObject.SetActive(false);
				foreach (Transform obj2 in obj.transform) {
					if (obj2.name == "Scroll View") {
						foreach (Transform obj3 in obj2.transform) {
							if (obj3.name == "Viewport") {
								foreach (Transform obj4 in obj3.transform) {
									if (obj4.name == "Content") {
										scrh3 = obj4.transform.gameObject.GetComponent<ScrollControllerChipSet>();
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Both labels are rebuilt every frame, so chip changes from chipPlus or ClearChip appear
		// without an explicit refresh. The resource value is cast to int before being formatted by
		// changeNumberToS.
		maxChipText.text = NameData.CHIP_MAX + FunctionScript.getAllChipLevel(DOS) + "/" + FunctionScript.getMaxChipLevel(DOS);
		resourceText.text = NameData.RESOURCE + FunctionScript.changeNumberToS((int)DOS.resource);
	}

	public void HomeRest() {
		isClearOK = false;
		dispComment (1, 0, false);
	}

	/// <summary>
	/// Cycles the target index. For example, with three target names an index of 2 becomes 3, which
	/// is not below the length, so it wraps to 0.
	/// </summary>
	public void changeAutoTarget() {
		DOS.target_obj++;
		if(NameData.HOME_TARGET_NAME.Length <= DOS.target_obj) {
			DOS.target_obj = 0;
		}
		TargetButton.text = NameData.HOME_TITLE[3] + NameData.HOME_TARGET_NAME[DOS.target_obj];
	}

	/// <summary>
	/// Cycles the target mode the same way, wrapping at the length of HOME_TARGET_MODE.
	/// </summary>
	public void changeTargetMode() {
		DOS.target_update_mode++;
		if(NameData.HOME_TARGET_MODE.Length <= DOS.target_update_mode) {
			DOS.target_update_mode = 0;
		}
		targetModeText.text = NameData.HOME_TARGET_MODE[DOS.target_update_mode];
	}


	/// <summary>
	/// Each setting_mode advances the entry with the same key by one, wraps it to 0 once it reaches
	/// the length of its label array, and shows the new label. Keys 0 to 2 are not created here, so
	/// they must already exist, as Start ensures when their buttons are present. A mode with no
	/// branch, such as 11, changes nothing.
	/// </summary>
	public void changeSetting(int setting_mode) {
		if(setting_mode == 0) {
			DOS.setting_list[0]++;
			if(NameData.SETTING1.Length <= DOS.setting_list[0]) {
				DOS.setting_list[0] = 0;
			}
			setting0Text.text = NameData.HOME_TITLE[5] + NameData.SETTING1[DOS.setting_list[0]];
		}
		if(setting_mode == 1) {
			DOS.setting_list[1]++;
			if(NameData.SETTING2.Length <= DOS.setting_list[1]) {
				DOS.setting_list[1] = 0;
			}
			setting1Text.text = NameData.HOME_TITLE[6] + NameData.SETTING2[DOS.setting_list[1]];

		}
		if(setting_mode == 2) {
			DOS.setting_list[2]++;
			if(NameData.SETTING1.Length <= DOS.setting_list[2]) {
				DOS.setting_list[2] = 0;
			}
			setting2Text.text = NameData.HOME_TITLE[7] + NameData.SETTING1[DOS.setting_list[2]];
		}
		if(setting_mode == 3) {
			if(!DOS.setting_list.ContainsKey(3)) {
				DOS.setting_list[3] = 0;
			}
			DOS.setting_list[3]++;
			if(NameData.SETTING3.Length <= DOS.setting_list[3]) {
				DOS.setting_list[3] = 0;
			}
			setting3Text.text = NameData.SETTING3[DOS.setting_list[3]];
			// Frame rate and physics step move together: 60 fps with a 0.03 s step, 30 with 0.06
			// and 20 with 0.09. The product stays at 1.8 in each case. Any other option value only
			// changes the label.
			if(DOS.setting_list[3] == 0) {
				Application.targetFrameRate = 60;
				Time.fixedDeltaTime = 0.03f;
			} else if(DOS.setting_list[3] == 1) {
				Application.targetFrameRate = 30;
				Time.fixedDeltaTime = 0.06f;
			} else if(DOS.setting_list[3] == 2) {
				Application.targetFrameRate = 20;
				Time.fixedDeltaTime = 0.09f;
			}
		}
		if(setting_mode == 4) {
			if(!DOS.setting_list.ContainsKey(4)) {
				DOS.setting_list[4] = 0;
			}
			DOS.setting_list[4]++;
			if(NameData.SETTING4.Length <= DOS.setting_list[4]) {
				DOS.setting_list[4] = 0;
			}
			setting4Text.text = NameData.SETTING4[DOS.setting_list[4]];
		}
		if(setting_mode == 5) {
			if(!DOS.setting_list.ContainsKey(5)) {
				DOS.setting_list[5] = 0;
			}
			DOS.setting_list[5]++;
			if(NameData.SETTING5.Length <= DOS.setting_list[5]) {
				DOS.setting_list[5] = 0;
			}
			setting5Text.text = NameData.SETTING5[DOS.setting_list[5]];
		}

		if(setting_mode == 6) {
			if(!DOS.setting_list.ContainsKey(6)) {
				DOS.setting_list[6] = 0;
			}
			DOS.setting_list[6]++;
			if(NameData.SETTING6.Length <= DOS.setting_list[6]) {
				DOS.setting_list[6] = 0;
			}
			setting6Text.text = NameData.SETTING6[DOS.setting_list[6]];
		}

		if(setting_mode == 7) {
			if(!DOS.setting_list.ContainsKey(7)) {
				DOS.setting_list[7] = 0;
			}
			DOS.setting_list[7]++;
			if(NameData.SETTING7.Length <= DOS.setting_list[7]) {
				DOS.setting_list[7] = 0;
			}
			setting7Text.text = NameData.SETTING7[DOS.setting_list[7]];
		}

		if(setting_mode == 8) {
			if(!DOS.setting_list.ContainsKey(8)) {
				DOS.setting_list[8] = 0;
			}
			DOS.setting_list[8]++;
			if(NameData.SETTING8.Length <= DOS.setting_list[8]) {
				DOS.setting_list[8] = 0;
			}
			setting8Text.text = NameData.SETTING8[DOS.setting_list[8]];
		}
		if(setting_mode == 9) {
			if(!DOS.setting_list.ContainsKey(9)) {
				DOS.setting_list[9] = 0;
			}
			DOS.setting_list[9]++;
			if(NameData.SETTING9.Length <= DOS.setting_list[9]) {
				DOS.setting_list[9] = 0;
			}
			setting9Text.text = NameData.SETTING9[DOS.setting_list[9]];
		}
		if(setting_mode == 10) {
			if(!DOS.setting_list.ContainsKey(10)) {
				DOS.setting_list[10] = 0;
			}
			DOS.setting_list[10]++;
			if(NameData.SETTING10.Length <= DOS.setting_list[10]) {
				DOS.setting_list[10] = 0;
			}
			setting10Text.text = NameData.SETTING10[DOS.setting_list[10]];
		}
		if(setting_mode == 12) {
			if(!DOS.setting_list.ContainsKey(12)) {
				DOS.setting_list[12] = 0;
			}
			DOS.setting_list[12]++;
			if(NameData.SETTING12.Length <= DOS.setting_list[12]) {
				DOS.setting_list[12] = 0;
			}
			setting12Text.text = NameData.SETTING12[DOS.setting_list[12]];
		}
	}

	/// <summary>
	/// Repeated presses step through comment group 2 and wrap at its length. With three lines the
	/// text shown is 0, 1, 2, 0. If another comment was shown in between, pre_comment_id is no
	/// longer 2 and the sequence restarts at 0.
	/// </summary>
	public void NextComment() {
		isClearOK = false;
		if(pre_comment_id == 2) {
			talk_no_1++;
			if(NameData.HOME_COMMENT[2].Length <= talk_no_1) {
				talk_no_1 = 0;
			}
		} else {
			talk_no_1 = 0;
			pre_comment_id = 2;
		}
		dispComment (2, talk_no_1, false);
	}

	public void AIEnhance() {
		isClearOK = false;
		dispComment (3, 0, false);
	}
	
	/// <summary>
	/// Records the group so NextComment can tell whether it is continuing its own sequence.
	/// comment_num must be a valid index into that group.
	/// </summary>
	public void dispComment(int comment_id, int comment_num, bool hasNext) {
		pre_comment_id = comment_id;
		commentText.text = NameData.HOME_COMMENT [comment_id][comment_num];
	}

	/// <summary>
	/// The list is rebuilt through the scroll controller before its panel is shown, and dispMedal
	/// and readChipList do the same for theirs.
	/// </summary>
	public void dispChip() {
		scrh.ChipList ();
		infoPanel.gameObject.SetActive(true);
	}
	public void readChipList() {
		scrh3.ChipList ();
		infoPanel3.gameObject.SetActive(true);
	}
	public void dispMedal() {
		scrh2.MedalList ();
		infoPanel2.gameObject.SetActive(true);
	}

	public void closeComment2() {
		infoPanel.gameObject.SetActive(false);
	}
	public void closeMedal() {
		infoPanel2.gameObject.SetActive(false);
	}
	public void closeChipList() {
		infoPanel3.gameObject.SetActive(false);
	}

	/// <summary>
	/// The keys are copied into a sorted array so chips are cleared in ascending number, and so the
	/// loop writes chip_list values while enumerating the copy rather than the dictionary. Mode 0
	/// then shows comment group 20; any other mode clears without a comment.
	/// </summary>
	public void ClearChip(int mode) {
		int[] keyArr = new int[DOS.chip_list.Count];
		DOS.chip_list.Keys.CopyTo(keyArr, 0);
		Array.Sort(keyArr); 
		
		foreach(int nxchip_no in keyArr) {
			while(DOS.chip_list[nxchip_no] > 0) {
				chip_data = ChipData.getChipData (nxchip_no);
				chipAllMinus(nxchip_no);
			}
		}
		if(mode == 0) {
			dispComment (20, 0, false);
		}
	}
	
	/// <summary>
	/// Adds one level only when the chip exists in both dictionaries, is below its own maximum, and
	/// the total of all chip levels is below the overall maximum. For example, a total of 10 out of
	/// 10 blocks the increase unless isDEBUG is set.
	/// </summary>
	public void chipPlus(int chip_no) {
		if(DOS.chip_list.ContainsKey(chip_no) && DOS.chip_list_max.ContainsKey(chip_no)) {
			if(DOS.chip_list[chip_no] < DOS.chip_list_max[chip_no]) {
				if(FunctionScript.getAllChipLevel(DOS) < FunctionScript.getMaxChipLevel(DOS) || DOS.isDEBUG) {
					DOS.chip_list[chip_no]++;
				}
			}
		}
	}

	/// <summary>
	/// Lowers the count one step at a time until it reaches 0. A count that is already 0 or
	/// negative is left unchanged.
	/// </summary>
	public void chipAllMinus(int chip_no) {
		if(DOS.chip_list.ContainsKey(chip_no) && DOS.chip_list_max.ContainsKey(chip_no)) {
			while(DOS.chip_list[chip_no] > 0) {
				DOS.chip_list[chip_no]--;
			}
		}
	}
}

/*
 * Runs the settings screen: Start walks this object's direct children by name, caches their
 * buttons and texts, fills labels from NameData and shows each repair button only when the saved
 * data in DataObjectScript meets its condition. Each destructive action needs repeated presses:
 * its own counter rises per call, and only when it reaches its maximum is the change applied,
 * saved through DOS.Save and the counter reset. Prompts go to the comment line via dispComment, so
 * commentText must be found before any other call uses it. Leaving to the title takes two presses,
 * gated by isTitleOK2.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class SettingScript2 : MonoBehaviour {
	
	DataObjectScript DOS;
	
	Text commentText;
	int talk_no_1;
	
	bool isTitleOK = false;
	bool isTitleOK2 = false;
	
	int clearOkNum = 0;
	int max_num = 10;
	
	int minus_clearOkNum = 0;
	int minus_clear_max_num = 2;
	
	int exp_clearOkNum = 0;
	int exp_clear_max_num = 2;
	
	int id_clearOkNum = 0;
	int id_clear_max_num = 2;
	
	Button MinusClearButton;
	Text MinusClearButtonText;
	
	Button dataDeleteButton;
	Text dataDeleteText;
	
	Button toTitleButton;
	
	Text SettigTitle;
	
	Button ReturnTitleButton;
	Text ReturnTitleButtonT;
	
	Button SettigReturn;
	
	Button EXPInitButton;
	Text EXPInitButtonText;
	
	Button IDInitButton;
	Text IDInitButtonText;

	Button nextCommentButton;


	// Use this for initialization
	void Start () {
		
		DOS = FindObjectOfType<DataObjectScript>();

		foreach(Transform tms in transform) {
			
			if(tms.name == "SettigTitle") {
				
				SettigTitle = tms.transform.gameObject.GetComponent<Text>();
				
				SettigTitle.text = NameData.HOME_TITLE3[0];

			}

			//コメント
			if(tms.name == "CommentLine") {
				
				foreach(Transform tmls  in tms.transform) {
					if (tmls.name == "Comment") {
						commentText = tmls.transform.gameObject.GetComponent<Text>();
						// Shows the opening prompt as soon as the comment text is found, since
						// commentText is null before this point.
						dispComment(14, 0, false);
					}

					//次へ
					if(tmls.name == "NextComment") {
						nextCommentButton = tmls.transform.gameObject.GetComponent<Button>();
					}
				}
			}
			
			if(tms.name == "MinusClearButton") {
				
				MinusClearButton = tms.transform.gameObject.GetComponent<Button>();
				
				foreach(Transform rts in tms.transform) {
					if(rts.name == "Text") {
					
						MinusClearButtonText = rts.transform.gameObject.GetComponent<Text>();
						
						MinusClearButtonText.text = NameData.HOME_TITLE3[2];
					}
				}
				
				MinusClearButton.gameObject.SetActive(false);
				
				// Shown only when any of gold, resource or population is below zero; minusClear
				// clamps exactly these three back to zero.
				if(DOS.gold < 0 || (int)DOS.resource < 0 || (int)DOS.population < 0) {
					MinusClearButton.gameObject.SetActive(true);
				}
			}
			
			if(tms.name == "IDInitButton") {
				
				IDInitButton = tms.transform.gameObject.GetComponent<Button>();
				
				foreach(Transform its in tms.transform) {
					if(its.name == "Text") {
					
						IDInitButtonText = its.transform.gameObject.GetComponent<Text>();
						
						IDInitButtonText.text = NameData.HOME_TITLE3[4];
					}
				}
				
				IDInitButton.gameObject.SetActive(false);
				
				// Shown only for a user_id at or above this bound; idClear tests the same bound
				// before setting -1.
				if((int)DOS.user_id >= 1000000000) {
					IDInitButton.gameObject.SetActive(true);
				}
			}
			
			if(tms.name == "EXPInitButton") {
				
				EXPInitButton = tms.transform.gameObject.GetComponent<Button>();
				
				foreach(Transform yts in tms.transform) {
					if(yts.name == "Text") {
					
						EXPInitButtonText = yts.transform.gameObject.GetComponent<Text>();
						
						EXPInitButtonText.text = NameData.HOME_TITLE3[5];
					}
				}
				
				EXPInitButton.gameObject.SetActive(false);
				
				// Shown when the level is at least 3 and exp2 sits below the level-up threshold of
				// the level beneath it; EXPinitClear uses the same test and raises exp2 to that
				// threshold plus one, e.g. level 5 takes the threshold for level 4.
				if((int)DOS.status_level >= 3 && DOS.exp2 < FunctionScript.getStatusLevelUpCheck((int)DOS.status_level-1)) {
					EXPInitButton.gameObject.SetActive(true);
				}
			}
			
			if(tms.name == "ClearButton") {
				
				dataDeleteButton = tms.transform.gameObject.GetComponent<Button>();
				
				foreach(Transform uts in tms.transform) {
					if(uts.name == "Text") {
					
						dataDeleteText = uts.transform.gameObject.GetComponent<Text>();
						
						// Label is the press count and max_num joined by NameData text; it starts
						// at 0 of 10.
						dataDeleteText.text = NameData.SET_DEL+clearOkNum+NameData.SRASH+max_num;
					}
				}
			}
			
			if(tms.name == "SettigReturn") {
				
				SettigReturn = tms.transform.gameObject.GetComponent<Button>();
			}
			
			if(tms.name == "ReturnTitleButton") {
				
				ReturnTitleButton = tms.transform.gameObject.GetComponent<Button>();
				
				foreach(Transform pts in tms.transform) {
					if(pts.name == "Text") {
					
						ReturnTitleButtonT = pts.transform.gameObject.GetComponent<Text>();
						
						ReturnTitleButtonT.text = NameData.HOME_TITLE3[3];
					}
				}
			}
			
		}
	}
	
	// Update is called once per frame
	void Update () {

	}


	public void NextComment() {

		// Disarms the pending title jump and zeroes the delete counter, so a half-finished delete
		// must be pressed all ten times again.
		isTitleOK2 = false;
		
		clearOkNum = 0;
		dataDeleteText.text = NameData.SET_DEL+clearOkNum+NameData.SRASH+max_num;

		talk_no_1 = Random.Range(0, NameData.HOME_COMMENT[15].Length);
		dispComment(15, talk_no_1, false);
		
	}
	
	public void dispComment(int comment_id, int comment_num, bool hasNext) {

		commentText.text = NameData.HOME_COMMENT[comment_id][comment_num];

	}

	public void dispComment(int comment_id, int num, int comment_id2, int comment_num, bool hasNext) {
		// Joins the first comment's text, the number and the second comment's text, both taken at
		// the same comment_num index; DataClear passes the presses still needed, e.g. 6 after 4 of
		// 10.
		commentText.text = NameData.HOME_COMMENT[comment_id][comment_num] + "" + num + NameData.HOME_COMMENT[comment_id2][comment_num];
	}
	
	
	public void minusClear() {
		
		if(minus_clearOkNum < minus_clear_max_num) {
			
			// First press (1 of 2) only shows a warning; the second press applies the clamp,
			// saves, resets the counter and hides the button.
			minus_clearOkNum++;
			
			if(minus_clearOkNum >= minus_clear_max_num) {
				if(DOS.gold < 0) {
					DOS.gold = 0;
				}
				if((int)DOS.population < 0) {
					DOS.population = 0;
				}
				if((int)DOS.resource < 0) {
					DOS.resource = 0;
				}

				DOS.Save();
				
				minus_clearOkNum = 0;
				
				dispComment(17, 0, false);
				
				MinusClearButton.gameObject.SetActive(false);
			} else {
				
				dispComment(16, 0, false);
			}
		}
	}
	
	public void idClear() {
		
		if(id_clearOkNum < id_clear_max_num) {
			
			id_clearOkNum++;
			
			// Same two-press pattern as minusClear, applied to user_id.
			if(id_clearOkNum >= id_clear_max_num) {

				if((int)DOS.user_id >= 1000000000) {
					DOS.user_id = -1;
				}

				DOS.Save();

				id_clearOkNum = 0;
				
				dispComment(23, 0, false);
				
				IDInitButton.gameObject.SetActive(false);
			} else {
				
				dispComment(22, 0, false);
			}
		}
	}
	
	public void EXPinitClear() {
		
		if(exp_clearOkNum < exp_clear_max_num) {
			
			exp_clearOkNum++;
			
			// Same two-press pattern; the condition is checked again here rather than trusting
			// that the button was shown.
			if(exp_clearOkNum >= exp_clear_max_num) {
				
				if((int)DOS.status_level >= 3 && DOS.exp2 < FunctionScript.getStatusLevelUpCheck((int)DOS.status_level-1)) {
					DOS.exp2 = FunctionScript.getStatusLevelUpCheck((int)DOS.status_level-1)+1;
				}
				
				DOS.Save();
				
				exp_clearOkNum = 0;
				
				dispComment(25, 0, false);
				
				EXPInitButton.gameObject.SetActive(false);
			} else {
				
				dispComment(24, 0, false);
				
			}
		}
	}
	
	
	public void DataClear() {
		
		isTitleOK = false;
		
		if(clearOkNum < max_num) {
			
			clearOkNum++;
			
			// On the tenth press the counter resets, all data is deleted, the delete and return
			// buttons are hidden and isTitleOK2 is armed, so one toTitle press leaves at once.
			if(clearOkNum >= max_num) {
				
				clearOkNum = 0;
				
				dispComment(6, 0, false);
				
				DOS.DeleteAll();
				
				dataDeleteButton.gameObject.SetActive(false);
				
				isTitleOK2 = true;
				
				SettigReturn.gameObject.SetActive(false);
			} else {
				
				dispComment(12, (max_num-clearOkNum), 13, 0, false);
				
			}
		}
		
		// Refreshed on every call, so after a completed delete the label reads 0 again.
		dataDeleteText.text = NameData.SET_DEL+clearOkNum+NameData.SRASH+max_num;
	}

	public void toTitle() {
		
		// First press arms the flag and shows a confirmation; the second press clears it and asks
		// SceneCotrol to load the title.
		if(isTitleOK2 == false) {
			
			isTitleOK2 = true;
			
			dispComment(9, 0, false);
			
		} else if(isTitleOK2 == true) {
			
			isTitleOK2 = false;
			
			FindObjectOfType<SceneCotrol>().ToTitle();
		}
	}
}

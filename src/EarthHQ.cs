/*
 * Drives the base's headquarters screen, where the player rises to a higher class and switches
 * between owned jobs. Start finds the labels, status texts and comment line among its children by
 * name, shows entry 0 of comment group 0 and then calls dispData, which rewrites every status text
 * from the shared DataObjectScript. upClass, changeJob and changeJobPre change class_id, job_list,
 * job_id or status_list and call DOS.Save after a promotion or a job switch attempt. Each sets a
 * reply in the comment line and ends with dispData so the screen matches the new state.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 基地の本部パネルに関する動作を行います。本部はクラスチェンジと転職を行います
/// </summary>
public class EarthHQ : MonoBehaviour {
	
	private DataObjectScript DOS;
	private Text commentText;
	private Text classText;
	private Text nextClassText;
	private Text expText;
	private Text jobText;
	private Text jobExpText;
	private Text jobRemarkText;
	private Text jobSP;
	/// <summary>
	/// This is the position within HQ_COMMENT group 1, and it is only meaningful while
	/// pre_comment_id is 1.
	/// </summary>
	private int talk_no_1;

	private Text EarthHQTitle;
	private Text UpButton;
	/// <summary>
	/// 999 means no group 1 conversation has started yet, so the first NextComment press begins at
	/// entry 0.
	/// </summary>
	private int pre_comment_id = 999;

	private Button nextCommentButton;
	
	/// <summary>
	/// 本部を初期化します
	/// </summary>
	void Start() {
		
		AdMobManager admobScr = FindObjectOfType<AdMobManager>();
		admobScr.showBanner ();
		

		DOS = FindObjectOfType<DataObjectScript>();
		// Children are matched by exact name, one level deep; dispData writes to every status text
		// found here.
		foreach (Transform obj1 in transform) {
			if (obj1.name == "EarthHQTitle") {
				EarthHQTitle = obj1.transform.gameObject.GetComponent<Text> ();
				EarthHQTitle.text = NameData.HQ_TITLE [0];
			}

			if (obj1.name == "UpButton") {
				UpButton = obj1.transform.GetChild(0).transform.gameObject.GetComponent<Text> ();
				UpButton.text = NameData.HQ_TITLE [1];
			}

			//ステータス情報出力
			if (obj1.name == "StatusClass") {
				classText = obj1.transform.gameObject.GetComponent<Text> ();
			}

			if (obj1.name == "StatusClassNext") {
				nextClassText = obj1.transform.gameObject.GetComponent<Text> ();
			}

			if (obj1.name == "StatusEXP") {
				expText = obj1.transform.gameObject.GetComponent<Text> ();
			}

			if (obj1.name == "StatusJob") {
				jobText = obj1.transform.gameObject.GetComponent<Text> ();
			}

			if (obj1.name == "StatusJobExp") {
				jobExpText = obj1.transform.gameObject.GetComponent<Text> ();
			}

			if (obj1.name == "StatusJobRemark") {
				jobRemarkText = obj1.transform.gameObject.GetComponent<Text> ();
			}

			if (obj1.name == "StatusJobSP") {
				jobSP = obj1.transform.gameObject.GetComponent<Text> ();
			}

			//会話パネル
			if (obj1.name == "CommentLine") {
				foreach (Transform obj2 in obj1.transform) {
					if (obj2.name == "Comment") {
						commentText = obj2.transform.gameObject.GetComponent<Text> ();
						dispComment (0, 0, false);
					}
					if (obj2.name == "NextComment") {
						nextCommentButton = obj2.transform.gameObject.GetComponent<Button> ();
					}
				}
			}

		}

		//ステータス表示
		dispData ();
	}
	
	/// <summary>
	/// 本部を更新します
	/// </summary>
	void Update() {
	}

	/// <summary>
	/// キャラクター情報を表示します
	/// </summary>
	private void dispData() {
		// Entry 1 of a class record is its display name.
		classText.text = NameData.CLASS_NOW + JobClassData.getClassData ((int)DOS.class_id) [1];
		// A next class exists only while class_id + 1 is below the table length; with 4 classes
		// and class_id 3, the next-class and defeat rows show their labels alone.
		if (JobClassData.class_data.Length > (int)DOS.class_id + 1) {
			nextClassText.text = NameData.CLASS_NEXT + JobClassData.getClassData ((int)DOS.class_id + 1) [1];
		} else {
			nextClassText.text = NameData.CLASS_NEXT;
		}
		if (JobClassData.class_data.Length > (int)DOS.class_id + 1) {
			// Shows enemies defeated over the count the next class requires, taken from its entry
			// 3.
			expText.text = NameData.CLASS_DEFEAT + DOS.enemy_defeat + NameData.SRASH + JobClassData.getClassData ((int)DOS.class_id + 1) [3];
		} else {
			expText.text = NameData.CLASS_DEFEAT;
		}
		// The job's experience in job_list gives its level, and getJobLevelEXP of that level is
		// the figure shown after the slash; job_id must be a key in both job_list and status_list.
		int job_level = FunctionScript.getJobLevel (DOS.job_list [(int)DOS.job_id]);
		jobText.text = NameData.JOB_NAME + JobClassData.getJobData ((int)DOS.job_id) [1] + NameData.PLUS + DOS.status_list [(int)DOS.job_id];
		jobExpText.text = NameData.JOBEXP_S + DOS.job_list [(int)DOS.job_id] + NameData.SRASH + FunctionScript.getJobLevelEXP (job_level);
		jobSP.text = NameData.JOB_SP + JobClassData.getJobData ((int)DOS.job_id) [3] + NameData.PLUS + JobClassData.getJobData ((int)DOS.job_id) [2];
		jobRemarkText.text = NameData.JOB_REMARK + JobClassData.getJobData ((int)DOS.job_id) [5];
	}


	//会話表示
	/// <summary>
	/// 次のコメントを表示します
	/// </summary>
	public void NextComment() {
		// The first press shows entry 0; each later press moves one entry on and wraps at the
		// group's length.
		if (pre_comment_id == 1) {
			talk_no_1 += 1;
			if(NameData.HQ_COMMENT[1].Length <= talk_no_1) {
				talk_no_1 = 0;
			}
		} else {
			talk_no_1 = 0;
			pre_comment_id = 1;
		}

		dispComment (1, talk_no_1, false);

		//ステータス表示
		dispData();
	}
	
	//会話出力
	/// <summary>
	/// 指定した会話を表示します
	/// </summary>
	/// <param name = "comment_id"> 会話の種類 </param>
	/// <param name = "comment_num"> 対象会話が入った配列の添字 </param>
	public void dispComment(int comment_id, int comment_num, bool hasNext) {
		commentText.text = NameData.HQ_COMMENT [comment_id] [comment_num];
		dispData ();
	}

	//上位クラスへのクラスチェンジ
	/// <summary>
	/// ボタンで押せるクラスチェンジ用コンポーネント<br />
	/// 規定の撃破数に達していれば上位クラスに昇格し、
	/// そのクラスで解放される職業を習得できる
	/// </summary>
	public void upClass() {
		int nextExp = 0;
		string meg = string.Empty;
		// When no higher class remains, nothing changes and the comment is left as it was; only
		// dispData runs.
		if (JobClassData.class_data.Length > (int)DOS.class_id + 1) {
			// Entry 3 of the next class record is the defeat count needed, parsed from text on
			// each call.
			nextExp = int.Parse (JobClassData.getClassData ((int)DOS.class_id + 1) [3]);
			if ((int)DOS.enemy_defeat >= nextExp) {
				// Enough defeats while already at class_max gives message 3 instead of a
				// promotion.
				if((int)DOS.class_id >= (int)DOS.class_max){
					commentText.text = NameData.HQ_COMMENT1 [3];
				} else {
					DOS.class_id += 1;
					int limit = int.Parse (JobClassData.getClassData ((int)DOS.class_id) [5]);
					// Adds, at 0 experience, every job id from 0 up to and including the new
					// class's entry 5 that is not owned yet. With limit 3 and jobs 0 and 1 owned,
					// this adds 2 and 3 and names both in meg.
					for (int i = 0; i <= limit; i++) {
						if (!DOS.job_list.ContainsKey (i)) {
							DOS.job_list [i] = 0;
							meg += NameData.TENIOHA [4] + JobClassData.getJobData (i) [1] + NameData.TENIOHA [5];
						}
					}
					// Saves after both class_id and job_list have changed, before the reply is
					// built.
					DOS.Save ();
					// The unlocked-jobs part, message 4 plus meg, is appended only when a job was
					// added.
					if (meg == string.Empty) {
						commentText.text = NameData.HQ_COMMENT1 [0] + JobClassData.getClassData ((int)DOS.class_id) [1]
									+ NameData.HQ_COMMENT1 [1];
					} else {
						commentText.text = NameData.HQ_COMMENT1 [0] + JobClassData.getClassData ((int)DOS.class_id) [1] 
									+ NameData.HQ_COMMENT1 [1] + NameData.HQ_COMMENT1 [4] + meg;
					}
				}
			} else {
				commentText.text = NameData.HQ_COMMENT1 [2];
			}
		}

		//ステータス表示
		dispData();
	}
	
	/// <summary>
	/// ボタンで押せるジョブチェンジ用コンポーネント<br />
	/// 所有している職業の内、次の職業に転職
	/// </summary>
	public void changeJob() {
		// Class 0 may not change jobs; the player gets message 1 and nothing is saved.
		if ((int)DOS.class_id == 0) {
			commentText.text = NameData.HQ_COMMENT2 [1];
		} else {
			// Keys are copied in the order the key collection yields them, and that order defines
			// which job is next or previous.
			int[] key = new int[DOS.job_list.Count];
			DOS.job_list.Keys.CopyTo(key, 0);
			// i counts iterations, so when the current job matches, i holds that job's index. With
			// keys [0, 2, 5], job 2 moves to 5 and job 5 wraps to 0.
			int i = 0;
			foreach (int obj1 in key) {
				if(obj1 == (int)DOS.job_id){
					i += 1;
					if(i >= key.Length){
						i = 0;
					}
					DOS.job_id = key[i];
					commentText.text = NameData.HQ_COMMENT2 [0];
					// A job chosen for the first time gets a status_list entry of 0, so dispData
					// can read it.
					if(!DOS.status_list.ContainsKey((int)DOS.job_id)){
						DOS.status_list[(int)DOS.job_id] = 0;
					}
					break;
				}
				i += 1;
			}
			// Runs even when job_id was not among the keys and nothing changed.
			DOS.Save ();
		}

		//ステータス表示
		dispData();
	}

	/// <summary>
	/// ボタンで押せるジョブチェンジ用コンポーネント<br />
	/// 所有している職業の内、前の職業に転職
	/// </summary>
	public void changeJobPre() {
		// Works like changeJob except for the direction of the step; class 0 is refused in the
		// same way.
		if ((int)DOS.class_id == 0) {
			commentText.text = NameData.HQ_COMMENT2 [1];
		} else {
			int[] key = new int[DOS.job_list.Count];
			DOS.job_list.Keys.CopyTo(key, 0);
			int i = 0;
			foreach (int obj1 in key) {
				if(obj1 == (int)DOS.job_id){
					// Stepping back from index 0 wraps to the last key; with keys [0, 2, 5], job 0
					// moves to 5.
					i -= 1;
					if(i < 0){
						i = key.Length - 1;
					}
					DOS.job_id = key[i];
					commentText.text = NameData.HQ_COMMENT2 [0];
					if(!DOS.status_list.ContainsKey((int)DOS.job_id)){
						DOS.status_list[(int)DOS.job_id] = 0;
					}
					break;
				}
				i += 1;
			}
			DOS.Save ();
		}

		//ステータス表示
		dispData();
	}
}

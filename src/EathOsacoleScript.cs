/*
 * Runs a menu screen. Start shows the banner ad, labels the title and buttons from OSACORE_TITLE,
 * hides the M06 and M07 buttons until max_area reaches 9 and 21, and shows the first comment.
 * setComment and NextComment step through a comment group of OSACOLE_COMMENT, restarting at its
 * first line when the group changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class EathOsacoleScript : MonoBehaviour {

	private DataObjectScript DOS;
	private Text commentText;
	private int pre_comment_id = 999;
	private int talk_no_1 = 0;

	private Text Earth0Title;
	private Text M02T;
	private Text M03T;
	private Text M04T;
	private Text M05T;
	private Text M06T;
	private Text M07T;


	private Button nextCommentButton;

	// Use this for initialization
	void Start () {

		GameObject.FindObjectOfType<AdMobManager>().showBanner();

		this.DOS = GameObject.FindObjectOfType<DataObjectScript>();

		foreach(Transform child1 in transform) {

			if(child1.name == "Earth0Title") {
				Earth0Title = child1.transform.gameObject.GetComponent<Text>();
				Earth0Title.text = NameData.OSACORE_TITLE[0];
			}

			if(child1.name == "M02Button") {
				// Each button's label is its first child, and its Text is taken from there.
				M02T = child1.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				M02T.text = NameData.OSACORE_TITLE[1];
			}
			if(child1.name == "M03Button") {
				M03T = child1.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				// Titles do not follow button order: M03 uses index 4, M04 index 2 and M05 index
				// 3.
				M03T.text = NameData.OSACORE_TITLE[4];
			}
			if(child1.name == "M04Button") {
				M04T = child1.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				M04T.text = NameData.OSACORE_TITLE[2];
			}
			if(child1.name == "M05Button") {
				M05T = child1.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				M05T.text = NameData.OSACORE_TITLE[3];
			}
			if(child1.name == "M06Button") {
				M06T = child1.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				M06T.text = NameData.OSACORE_TITLE[5];
				if(DOS.max_area < 9 ) {
					child1.transform.gameObject.SetActive( false );
				}
			}
			if(child1.name == "M07Button") {
				M07T = child1.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
				M07T.text = NameData.OSACORE_TITLE[6];
				if(DOS.max_area < 21 ) {
					child1.transform.gameObject.SetActive( false );
				}
			}

			if(child1.name == "CommentLine") {

				foreach(Transform child2 in child1.transform) {

					if(child2.name == "Comment") {
						commentText = child2.transform.gameObject.GetComponent<Text>();
						dispComment(0, 0, false);
					}
					if(child2.name == "NextComment") {
						nextCommentButton = child2.transform.gameObject.GetComponent<Button>();
					}
				}
			}
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setComment(int comment_id) {
		if(pre_comment_id == comment_id) {
			talk_no_1 ++;
			if(NameData.OSACOLE_COMMENT[comment_id].Length <= talk_no_1) {
				talk_no_1 = 0;
			}
		} else {
			talk_no_1 = 0;
			pre_comment_id = comment_id;
		}
		dispComment(comment_id, talk_no_1, false);

	}

	/// <summary>
	/// Same stepping as setComment, fixed to group 1, so it continues from where setComment(1) left
	/// off.
	/// </summary>
	public void NextComment() {
		if(pre_comment_id == 1) {
			talk_no_1 ++;
			if(NameData.OSACOLE_COMMENT[1].Length <= talk_no_1) {
				talk_no_1 = 0;
			}
		} else {
			talk_no_1 = 0;
			pre_comment_id = 1;
		}
		dispComment(1, talk_no_1, true);
	}

	public void dispComment(int comment_id, int comment_num, bool hasNext ) {
		commentText.text = NameData.OSACOLE_COMMENT[comment_id][comment_num];
	}
}

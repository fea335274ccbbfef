/*
 * Shows an ending screen chosen by DOS.ending_id. An id of 2 uses comment group 0, title 1 and
 * sprite 0 and leaves images 2 to 5 visible. An id of 3 uses comment group 1, title 2 and sprite 1
 * and hides images 2 to 5. Any other id leaves the scene's default texts and images unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ending1Script : MonoBehaviour {


	private DataObjectScript DOS;
	private Text commentText;

	private Text ProlTitle;

	private GameObject Ending1Image;
	private GameObject Ending1Image2;

	private GameObject Ending1Image3;
	private GameObject Ending1Image4;
	private GameObject Ending1Image5;

	public Sprite[] EndingSpriteArray;

	private Button nextCommentButton;
	// Use this for initialization
	void Start () {

		SoundManagerScript.Instance.PlayBGM (1);

		this.DOS = GameObject.FindObjectOfType<DataObjectScript>();

		foreach(Transform child1 in transform) {

			if(child1.name == "CommentLine") {
				
				foreach(Transform child2 in child1.transform) {
					
					if(child2.name == "Comment") {
						commentText = child2.transform.gameObject.GetComponent<Text>();
						// With any other ending id the comment text is left as set in the scene.
						if(DOS.ending_id == 2) {
							dispComment(0, 0, false) ;
						} else if(DOS.ending_id == 3) {
							dispComment(1, 0, false) ;
						}
					}
					if(child2.name == "NextComment") {
						nextCommentButton = child2.transform.gameObject.GetComponent<Button>();
					}
				}
			}

			if(child1.name == "ProlTitle") {
				ProlTitle = child1.gameObject.GetComponent<Text>();
				if(DOS.ending_id == 2) {
					ProlTitle.text = NameData.END_TITLE[1];
				} else if(DOS.ending_id == 3) {
					ProlTitle.text = NameData.END_TITLE[2];
				}
			}

			if(child1.name == "Ending1Image") {
				Ending1Image = child1.gameObject;
				if(DOS.ending_id == 2) {
					Ending1Image.GetComponent<Image>().sprite = EndingSpriteArray[0];
				} else if(DOS.ending_id == 3) {
					Ending1Image.GetComponent<Image>().sprite = EndingSpriteArray[1];
				}
			}

			// An id of 2 keeps the extra images as they are; only id 3 hides them.
			if(child1.name == "Ending1Image2") {
				Ending1Image2 = child1.gameObject;
				if(DOS.ending_id == 2) {
				} else if(DOS.ending_id == 3) {
					Ending1Image2.SetActive(false);
				}
			}

			if(child1.name == "Ending1Image3") {
				Ending1Image3 = child1.gameObject;
				if(DOS.ending_id == 2) {
				} else if(DOS.ending_id == 3) {
					Ending1Image3.SetActive(false);
				}
			}

			if(child1.name == "Ending1Image4") {
				Ending1Image4 = child1.gameObject;
				if(DOS.ending_id == 2) {
				} else if(DOS.ending_id == 3) {
					Ending1Image4.SetActive(false);
				}
			}

			if(child1.name == "Ending1Image5") {
				Ending1Image5 = child1.gameObject;
				if(DOS.ending_id == 2) {
				} else if(DOS.ending_id == 3) {
					Ending1Image5.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Prefixes the ending line with the current game date built from the REKI parts, joined by
	/// CONMA1, so the date shown is the date at which the ending was reached.
	/// </summary>
	public void dispComment(int comment_id, int comment_num, bool hasNext ) {

		string dateStr = NameData.REKI + DOS.game_year + NameData.REKI_Y + DOS.game_month + NameData.REKI_M + DOS.game_date + NameData.REKI_D;

		commentText.text = dateStr + NameData.CONMA1 + NameData.ENDING_COMMENT[comment_id][comment_num];
	}
}

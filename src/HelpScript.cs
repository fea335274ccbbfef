/*
 * Shows one page of help at a time, taking the title and text for topic DOS.help_id from NameData.
 * nextPage and prePage step page_num and keep it between 1 and the topic's page count.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpScript : MonoBehaviour {

	private int page_num = 1;
	private int max_page_num = 1;
	private Text helpTitle;//ヘルプ
	private Text helpText;//ヘルプ
	private Text helpNum;//ヘルプ
	private DataObjectScript DOS;
	private GameObject panel1;

	// Use this for initialization
	void Start () {
		DOS = GameObject.FindObjectOfType<DataObjectScript> ();
		// The page count comes only from HELP_TEXT, so HELP_TITLE needs at least as many entries
		// for this topic.
		max_page_num = NameData.HELP_TEXT [DOS.help_id].Length;
		
		foreach (Transform child  in this.transform) {
			if (child.name == "HelpPanel") {//パネル表示
				panel1 = child.gameObject;
				foreach(Transform child2 in child.transform){
					if (child2.name == "HelpTitle") {//name
						helpTitle = child2.gameObject.GetComponent<Text> ();
					}
					if (child2.name == "HelpText") {//name
						helpText = child2.gameObject.GetComponent<Text> ();
					}
					if (child2.name == "HelpNum") {//name
						helpNum = child2.gameObject.GetComponent<Text> ();
					}
				}
				// Runs only when a direct child is named HelpPanel; if any of the three labels was
				// not found, setPageData throws NullReferenceException.
				setPageData();
			}
		}

	}

	public void setPageData(){
		helpTitle.text = NameData.HELP_TITLE [DOS.help_id] [page_num-1];
		helpText.text = NameData.HELP_TEXT [DOS.help_id] [page_num-1];
		helpNum.text = page_num + NameData.SRASH + max_page_num;
	}

	public void nextPage()
	{
		if(page_num < max_page_num){
			page_num++;
			setPageData ();
		}
	}
	
	public void prePage()
	{
		if(page_num > 1){
			page_num--;
			setPageData ();
		}
	}
	
}

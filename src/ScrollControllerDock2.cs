/*
 * Handles a click on a dock row: it stores the row's Key index in DOS.ship_no, then has SpaceDock
 * rewrite its data and close the panel. Without a Key child, ship_no is left unchanged but both
 * calls still run.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerDock2 : MonoBehaviour {

	private DataObjectScript DOS;

	void Start ()
	{
	}

	public void choiceShipAction ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();
		int selectingShipNum = 0;
		foreach (Transform child in gameObject.transform) {
			if (child.name == "Key") {
				//child is your child transform
				Text text1 = child.transform.gameObject.GetComponent<Text> ();
				selectingShipNum = int.Parse (text1.text);
				DOS.ship_no = selectingShipNum;
			}
		}
		FindObjectOfType<SpaceDock> ().dataRewrite ();
		FindObjectOfType<SpaceDock> ().closePanel ();
	}
}

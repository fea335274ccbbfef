/*
 * Provides the button handlers on one chip-set row. Each handler reads the row index from the
 * hidden "Key" text, then reads or changes DOS.chip_set_list1 or DOS.chip_set_list_name. Most
 * handlers then ask EarthHomeScript.readChipList to rebuild the list. updateName switches between
 * editing and committing the set name. unSetChipSet empties a slot, updateChipSet saves the
 * current chip counts into it, and setChipSet applies a saved set through EarthHomeScript.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class ScrollControllerChipSet2 : MonoBehaviour {

	DataObjectScript DOS;
	InputField inputnameField;
	Text input_name;

	string[] chip_data = new string[99];
	/// <summary>
	/// Buffer for each ChipData.chip_data row while updateChipSet builds the count string.
	/// </summary>
	string[] chip_data_set = new string[99];

	void Start ()
	{
	}

	public void updateName ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();
		int selectingChipSet = 0;

		// The key must be found before the second loop uses it; if there is no Key child, slot 0
		// is used.
		foreach (Transform child in gameObject.transform) {
			if (child.name == "Key") {
				//child is your child transform
				Text text = child.transform.gameObject.GetComponent<Text> ();
				selectingChipSet = int.Parse (text.text);
			}
		}

		foreach (Transform child in gameObject.transform) {
			if (child.name == "InputField") {
				//child is your child transform
				inputnameField = child.transform.gameObject.GetComponent<InputField> ();
				foreach (Transform text in inputnameField.transform) {
					if (text.name == "TextName") {
						//child is your child transform
						input_name = text.transform.gameObject.GetComponent<Text> ();
					}
				}
				// Toggle: an active field means the edit is being committed, and an inactive one
				// means editing is starting.
				if (child.transform.gameObject.activeSelf) {
					inputnameField.gameObject.SetActive (false);
					// An empty input keeps the previous name instead of blanking it.
					if (input_name.text != string.Empty) {
						DOS.chip_set_list_name [selectingChipSet] = input_name.text;
					}
					FindObjectOfType<EarthHomeScript> ().readChipList ();
					gameObject.transform.FindChild ("Text1").transform.gameObject.SetActive (true);
				} else {
					inputnameField.gameObject.SetActive (true);
					gameObject.transform.FindChild ("Text1").transform.gameObject.SetActive (false);
					input_name.gameObject.SetActive (true);
					// The editor is prefilled with the stored name, so committing without changes
					// keeps it.
					input_name.text = DOS.chip_set_list_name [selectingChipSet];
				}
			}
		}
	}

	public void unSetChipSet ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();
		int selectingChipSet = 0;

		foreach (Transform child in gameObject.transform) {
			if (child.name == "Key") {
				//child is your child transform
				Text text = child.transform.gameObject.GetComponent<Text> ();
				selectingChipSet = int.Parse (text.text);
				// An empty slot makes getChipSet show its placeholder text on the next rebuild.
				DOS.chip_set_list1 [selectingChipSet] = string.Empty;
			}
		}

		FindObjectOfType<EarthHomeScript> ().readChipList ();
	}

	public void setChipSet ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();
		bool changeFlg = false;
		int selectingChipSet = 0;

		foreach (Transform child in gameObject.transform) {
			if (child.name == "Key") {
				//child is your child transform
				Text text = child.transform.gameObject.GetComponent<Text> ();
				selectingChipSet = int.Parse (text.text);
				if (DOS.chip_set_list1 [selectingChipSet] != string.Empty) {
					// ClearChip(1) runs only for a non-empty set, and before any chipPlus call.
					FindObjectOfType<EarthHomeScript> ().ClearChip (1);

					// カンマ区切り → 配列
					string[] chip_set_array = Regex.Split (DOS.chip_set_list1 [selectingChipSet], ",");
					for (int i = 0; chip_set_array.Length > i; i++) {
						int chip_set_num = int.Parse (chip_set_array [i]);
						chip_data = ChipData.getChipData (i);
						// Example: "0,2" calls chipPlus(0) zero times and chipPlus(1) twice; any
						// positive count sets changeFlg.
						while (chip_set_num > 0) {
							// 個数分plus
							FindObjectOfType<EarthHomeScript> ().chipPlus (i);
							chip_set_num--;
							changeFlg = true;
						}
					}
				}
			}
		}

		// An empty or all-zero set shows no comment and leaves the list open.
		if (changeFlg) {
			FindObjectOfType<EarthHomeScript> ().dispComment (21, 0, false);
			FindObjectOfType<EarthHomeScript> ().closeChipList ();
		}
	}

	public void updateChipSet ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();
		int selectingChipSet = 0;

		foreach (Transform child in gameObject.transform) {
			if (child.name == "Key") {
				//child is your child transform
				Text text = child.transform.gameObject.GetComponent<Text> ();
				selectingChipSet = int.Parse (text.text);

				string chipList = string.Empty;
				int chipNum = 0;
				// Positions follow ChipData.chip_data order, which is how getChipSet and
				// setChipSet read index i back. The owned count is still looked up by the row's
				// field 0.
				for (int i = 0; i < ChipData.chip_data.Length; i++) {
					chip_data_set = ChipData.chip_data [i];
					// Example: rows with keys 0, 1 and 2 and chip_list {1:3} give "0,3,0" and
					// chipNum 3.
					int chip_no = int.Parse (chip_data_set [0]); // Key=0

					if (chipList != string.Empty) {
						chipList += ",";
					}
					if (DOS.chip_list.ContainsKey (chip_no)) {
						chipList += DOS.chip_list [chip_no].ToString ();
						chipNum += DOS.chip_list [chip_no];
					} else {
						chipList += "0";
					}
				}
				// If no chips are owned, the slot keeps its previous value rather than storing all
				// zeros.
				if (chipNum > 0) {
					DOS.chip_set_list1 [selectingChipSet] = chipList;
				} 
			}
		}
		FindObjectOfType<EarthHomeScript> ().readChipList ();
	}
}

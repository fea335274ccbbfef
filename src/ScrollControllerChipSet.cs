/*
 * Builds the scrolling list of saved chip sets. ChipList destroys the old rows, then adds one
 * prefab row per entry of DOS.chip_set_list1, showing the set's name, a summary from getChipSet
 * and the entry's index as a hidden key. A set is stored as a comma-separated string of counts,
 * where position i is chip index i in ChipData. The row scripts in ScrollControllerChipSet2 later
 * parse the key back to find the entry.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class ScrollControllerChipSet : MonoBehaviour {

	/// <summary>
	/// Looked up again in ChipList, so the list can be built even if Start has not run yet.
	/// </summary>
	DataObjectScript DOS;

	[SerializeField]
	RectTransform prefab;

	public PlayerShip player_info;

	/// <summary>
	/// Reused buffer; each ChipData.getChipData call replaces it, so the initial 99-slot array is
	/// never read.
	/// </summary>
	string[] chip_data = new string[99];

	void Start ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();
	}

	public void ChipList ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();
		// Unity's Destroy takes effect at the end of the frame, so the old rows are still children
		// while the new ones are added.
		removeAllItem ();

		if (DOS.chip_set_list1.Count <= 0) {
			for (int i = 0; i < 20; i++) {
				DOS.chip_set_list1 [i] = string.Empty;
			}
		}

		for (int i = 0; i < DOS.chip_set_list1.Count; i++) {
			string item_text1 = "??????";
			string item_text2 = string.Empty;
			string item_text3 = string.Empty;
			// The key is the list index as text; ScrollControllerChipSet2 reads it back with
			// int.Parse.
			string item_key = i.ToString ();

			item_text1 = DOS.chip_set_list_name [i];
			item_text2 = getChipSet (i);
			item_text3 = string.Empty;

			dispItem (item_text1, item_text2, item_text3, item_key);
		}
	}

	string getChipSet (int chip_set_no)
	{
		string chip_set_text = string.Empty;
		string chip_set = string.Empty;

		// An empty string means no set is saved in this slot, and a placeholder text is shown
		// instead.
		if (DOS.chip_set_list1 [chip_set_no] != string.Empty) {
			// Example: "0,2,0,1" gives field 3 of chip 1 + KAKERU + "2", then CONMA, then field 3
			// of chip 3 + KAKERU + "1"; positions with a zero count are skipped.
			string[] chip_set_array = Regex.Split (DOS.chip_set_list1 [chip_set_no], ",");
			for (int i = 0; chip_set_array.Length > i; i++) {
				// int.Parse throws if any entry is not a plain integer.
				int chip_set_num = int.Parse (chip_set_array [i]);
				chip_data = ChipData.getChipData (i);
				if (chip_set_num > 0) {
					// The separator is only added between entries, never before the first one.
					if (chip_set != string.Empty) {
						chip_set += NameData.CONMA;
					}
					chip_set += chip_data [3] + NameData.KAKERU + chip_set_array [i];
				}
			}
			chip_set_text += chip_set;
		} else {
			chip_set_text += NameData.INFO_OPT_SET1 [5];
		}
		return chip_set_text;
	}

	void dispItem (string item_text1, string item_text2, string item_text3, string item_key)
	{
		RectTransform item = Instantiate (prefab);
		// Passing false keeps the prefab's local layout values instead of preserving its world
		// position under the new parent.
		item.SetParent (transform, false);

		// Children are matched by exact name; a child with any other name keeps its prefab
		// content.
		foreach (Transform x in item) {
			if (x.name == "Text1") {
				//child is your child transform
				Text text1 = x.transform.gameObject.GetComponent<Text> ();
				text1.text = item_text1;
			}

			if (x.name == "Text2") {
				//child is your child transform
				Text text2 = x.transform.gameObject.GetComponent<Text> ();
				text2.text = item_text2;
			}

			if (x.name == "Text3") {
				//child is your child transform
				Text text3 = x.transform.gameObject.GetComponent<Text> ();
				text3.text = item_text3;
			}

			if (x.name == "Key") {
				//child is your child transform
				Text text4 = x.transform.gameObject.GetComponent<Text> ();
				text4.text = item_key;
			}

			if (x.name == "Button") {
				Button button = x.transform.gameObject.GetComponent<Button> ();
				button.GetComponentInChildren<Text> ().text = NameData.INFO_OPT_SET3 [1];
				button.GetComponent<Image> ().color = Colors.Black;
				button.GetComponentInChildren<Text> ().color = Colors.White;
			}

			if (x.name == "Button2") {
				Button button2 = x.transform.gameObject.GetComponent<Button> ();
				button2.GetComponentInChildren<Text> ().text = NameData.INFO_OPT_SET3 [2];
				button2.GetComponent<Image> ().color = Colors.Black;
				button2.GetComponentInChildren<Text> ().color = Colors.White;
			}

			if (x.name == "Button3") {
				Button button3 = x.transform.gameObject.GetComponent<Button> ();
				button3.GetComponentInChildren<Text> ().text = NameData.INFO_OPT_SET3 [4];
				button3.GetComponent<Image> ().color = Colors.Black;
				button3.GetComponentInChildren<Text> ().color = Colors.White;
			}

			if (x.name == "Button4") {
				Button button4 = x.transform.gameObject.GetComponent<Button> ();
				button4.GetComponentInChildren<Text> ().text = NameData.INFO_OPT_SET3 [6];
				button4.GetComponent<Image> ().color = Colors.Black;
				button4.GetComponentInChildren<Text> ().color = Colors.White;
			}
		}
	}

	/// <summary>
	/// Used before each rebuild so rows are not duplicated.
	/// </summary>
	void removeAllItem ()
	{
		foreach (Transform child in transform) {
			GameObject.Destroy (child.gameObject);
		}
	}
}

/*
 * Lists the saved equipment sets in DOS.equip_set_list1, one prefab row per slot, after padding
 * the list with empty slots. Each slot is either empty or a comma-separated string of six numbers:
 * ship, main weapon, sub weapon, barrage, generator and sub ship, in the order updateEquipSet in
 * ScrollControllerDockSet2 writes them. getEquipSet0 looks up the ship record into player_data,
 * which getEquipSet1 and getEquipSet2 then read for the same slot, so the three must run in that
 * order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;

public class ScrollControllerDockSet : MonoBehaviour {

	DataObjectScript DOS;
	[SerializeField]
	RectTransform prefab;
	public PlayerShip player_info;

	/// <summary>
	/// Filled by getEquipSet0 with the current slot's ship record; fields 7, 8, 9 and 11 decide
	/// which equipment names are shown.
	/// </summary>
	string[] player_data = new string[99];

	void Start () {
		DOS = FindObjectOfType<DataObjectScript> ();
	}
		
	public void EquipList(){
		DOS = FindObjectOfType<DataObjectScript> ();
		// Adds empty slots up to 20 when the list is empty or holds ten or fewer.
		if (DOS.equip_set_list1.Count <= 0) {
			for (int i = 0; i < 20; i++) {
				DOS.equip_set_list1.Add (string.Empty);
			}
		} else if (DOS.equip_set_list1.Count <= 10){
			// For example, a list of 7 gains 13 empty slots to reach 20, while a list of 15 is
			// left as it is.
			for (int j = DOS.equip_set_list1.Count; j < 20; j++) {
				DOS.equip_set_list1.Add (string.Empty);
			}
		}

		removeAllItem ();

		// DOS.equip_set_list_name is indexed by the same k, so it needs at least as many entries
		// as the padded slot list.
		for (int k = 0; k < DOS.equip_set_list1.Count; k++) {
			string item_text1 = "??????";
			string item_text2 = string.Empty;
			string item_text2x = string.Empty;
			string item_text3 = string.Empty;
			// The row's Key text carries the slot index that ScrollControllerDockSet2 parses back
			// to know which slot its buttons act on.
			string item_key = k.ToString ();
			item_text1 = DOS.equip_set_list_name [k];
			item_text2 = getEquipSet0 (k);
			item_text2x = getEquipSet1 (k);
			item_text3 = getEquipSet2 (k);
			dispItem (item_text1, item_text2, item_text2x, item_text3, item_key);
		}
	}

	string getEquipSet0(int equip_set_no){
		string result = string.Empty;

		// An empty slot shows NameData.INFO_OPT_SET1[5] here, while getEquipSet1 and getEquipSet2
		// return an empty string for it.
		if (DOS.equip_set_list1 [equip_set_no] != string.Empty) {
			string[] p_set = Regex.Split (DOS.equip_set_list1 [equip_set_no], ",");

			player_data = PlayerData.getPlayerData (int.Parse (p_set [0]));
			result = player_data [2];
		} else {
			result += NameData.INFO_OPT_SET1 [5];
		}

		return result;
	}

	string getEquipSet1(int equip_set_no){
		string result = string.Empty;

		if (DOS.equip_set_list1 [equip_set_no] != string.Empty) {
			string[] p_set = Regex.Split (DOS.equip_set_list1 [equip_set_no], ",");

			string weapon_name1 = string.Empty;
			// A negative number means nothing is equipped and leaves the name empty; a ship whose
			// field 7 is -2 or lower also hides the main weapon name. For slot "3,5,-1,2,0,-1",
			// main weapon 5 and barrage 2 are looked up and the sub weapon line stays blank.
			if (int.Parse (p_set [1]) >= 0) {
				weapon_name1 =
					WeaponData.getWeaponDataMain (int.Parse (p_set [1])) [2];
				if (int.Parse (this.player_data [7]) <= -2) {
					weapon_name1 = string.Empty;
				}
			}

			string weapon_name2 = string.Empty;
			if (int.Parse (p_set [2]) >= 0) {
				weapon_name2 =
					WeaponData.getWeaponDataSub (int.Parse (p_set [2])) [2];
				if (int.Parse (this.player_data [8]) <= -2) {
					weapon_name2 = string.Empty;
				}
			}

			string barrage_name3 = string.Empty;
			if (int.Parse (p_set [3]) >= 0) {
				barrage_name3 =
					WeaponData.getWeaponDataBarrage (int.Parse (p_set [3])) [2];
				if (int.Parse (this.player_data [9]) <= -2) {
					barrage_name3 = string.Empty;
				}
			}

			// NameData.KAIGYOU separates the three labelled lines for the main, sub and barrage
			// names.
			result =
				NameData.NAME_MAIN + weapon_name1 + NameData.KAIGYOU +
				NameData.NAME_SUB + weapon_name2 + NameData.KAIGYOU +
				NameData.NAME_BARRAGE + barrage_name3;
		}

		return result;
	}

	string getEquipSet2(int equip_set_no){
		string result = string.Empty;

		if (DOS.equip_set_list1 [equip_set_no] != string.Empty) {
			string[] p_set = Regex.Split (DOS.equip_set_list1 [equip_set_no], ",");

			string gene_name4 = string.Empty;
			// The generator number has no sign check, so p_set[4] is always looked up and must
			// index a generator record.
			gene_name4 =
				GeneratorData.getGeneratorData (int.Parse (p_set [4])) [1];
			
			string ship_name5 = string.Empty;
			if (int.Parse (p_set [5]) >= 0) {
				ship_name5 =
					PlayerData.getPlayerData (int.Parse (p_set [5])) [2];
				// The sub ship name is hidden when field 11 of the main ship record is 0 or less.
				if (int.Parse (this.player_data [11]) <= 0) {
					ship_name5 = string.Empty;
				}
			}
				
			result =
				NameData.NAME_GENE + gene_name4 + NameData.KAIGYOU +
				NameData.NAME_SUBSHIP_NAME + ship_name5;
		}
		return result;
	}

	void dispItem(string item_text1, string item_text2, string item_text2x,
		string item_text3, string item_key){
		var itemView = Instantiate (this.prefab);
		itemView.SetParent (this.transform, false);
		// Children are matched by direct child name; the four buttons get fixed labels from
		// NameData.INFO_OPT_SET2 at indices 1, 2, 4 and 6, with white text on black.
		foreach (Transform child in itemView){
			if (child.name == "Text1") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text1;
			}
			if (child.name == "Text2") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text2;
			}
			if (child.name == "Text2x") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text2x;
			}
			if (child.name == "Text3") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text3;
			}
			if (child.name == "Key") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_key;
			}
			if (child.name == "Button") {
				Button itemTextButton = child.transform.gameObject.GetComponent<Button> ();
				itemTextButton.GetComponentInChildren<Text> ().text = NameData.INFO_OPT_SET2 [1];
				itemTextButton.GetComponent<Image> ().color = Colors.Black;
				itemTextButton.GetComponentInChildren<Text> ().color = Colors.White;
			}
			if (child.name == "Button2") {
				Button itemTextButton = child.transform.gameObject.GetComponent<Button> ();
				itemTextButton.GetComponentInChildren<Text> ().text = NameData.INFO_OPT_SET2 [2];
				itemTextButton.GetComponent<Image> ().color = Colors.Black;
				itemTextButton.GetComponentInChildren<Text> ().color = Colors.White;
			}
			if (child.name == "Button3") {
				Button itemTextButton = child.transform.gameObject.GetComponent<Button> ();
				itemTextButton.GetComponentInChildren<Text> ().text = NameData.INFO_OPT_SET2 [4];
				itemTextButton.GetComponent<Image> ().color = Colors.Black;
				itemTextButton.GetComponentInChildren<Text> ().color = Colors.White;
			}
			if (child.name == "Button4") {
				Button itemTextButton = child.transform.gameObject.GetComponent<Button> ();
				itemTextButton.GetComponentInChildren<Text> ().text = NameData.INFO_OPT_SET2 [6];
				itemTextButton.GetComponent<Image> ().color = Colors.Black;
				itemTextButton.GetComponentInChildren<Text> ().color = Colors.White;
			}
		}
	}

	void removeAllItem(){
		foreach (Transform child in this.transform) {
			GameObject.Destroy (child.gameObject);
		}
	}
}

/*
 * Handles the buttons on one equipment-set row. Each action first parses the slot index from the
 * child Text named Key, which ScrollControllerDockSet writes, then changes that slot's name or
 * comma-separated entry in DOS and calls back into SpaceDock. Renaming toggles an inline editor;
 * the other actions clear the slot, load it into the current loadout fields, or save those fields
 * into it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;

public class ScrollControllerDockSet2 : MonoBehaviour {

	DataObjectScript DOS;
	InputField inputnameField;
	Text input_name;

	string[] player_data = new string[99];
	string[] player_data_set = new string[99];

	void Start () {
	
	}

	public void updateName(){
		DOS = FindObjectOfType<DataObjectScript> ();
		int equip_set_no = 0;
		foreach (Transform child in this.gameObject.transform){
			if (child.name == "Key"){
				Text keyText = child.transform.gameObject.GetComponent<Text> ();
				equip_set_no = int.Parse (keyText.text);
			}
		}
		// Running this as a separate pass after the Key loop means equip_set_no is known whatever
		// the order of the children.
		foreach (Transform child in this.gameObject.transform){
			if (child.name == "InputField") {
				this.inputnameField = child.transform.gameObject.GetComponent<InputField>();
				foreach (Transform child_ in this.inputnameField.transform) {
					if (child_.name == "TextName") {
						input_name = child_.transform.gameObject.GetComponent<Text> ();
					}
				}
				// The field's active state decides the mode: if the editor is open, this click
				// saves and closes it; otherwise it opens it prefilled with the current name.
				if (child.transform.gameObject.activeSelf) {
					this.inputnameField.gameObject.SetActive (false);
					// An empty input keeps the previous name.
					if (this.input_name.text != string.Empty) {
						DOS.equip_set_list_name [equip_set_no] = this.input_name.text;
					}
					FindObjectOfType<SpaceDock> ().readSet ();
					this.gameObject.transform.FindChild("Text1").transform.gameObject.SetActive(true);
				} else {
					this.inputnameField.gameObject.SetActive (true);
					this.gameObject.transform.FindChild("Text1").transform.gameObject.SetActive(false);
					this.input_name.gameObject.SetActive (true);
					this.input_name.text = DOS.equip_set_list_name [equip_set_no];
				}
			}
		}
	}

	public void unSetEquipSet(){
		this.DOS = FindObjectOfType<DataObjectScript> ();
		int equip_set_no = 0;
		foreach (Transform child in this.gameObject.transform){
			if (child.name == "Key"){
				Text keyText = child.transform.gameObject.GetComponent<Text> ();
				equip_set_no = int.Parse (keyText.text);
				// An empty string is what the list code treats as an unassigned slot.
				this.DOS.equip_set_list1 [equip_set_no] = string.Empty;
			}
		}
		FindObjectOfType<SpaceDock> ().readSet ();
	}

	public void setEquipSet(){
		this.DOS = FindObjectOfType<DataObjectScript> ();
		bool flag = false;
		int equip_set_no = 0;
		foreach (Transform child in this.gameObject.transform){
			if (child.name == "Key"){
				Text keyText = child.transform.gameObject.GetComponent<Text> ();
				equip_set_no = int.Parse (keyText.text);
				if (this.DOS.equip_set_list1 [equip_set_no] != string.Empty) {
					string[] p_set = Regex.Split (this.DOS.equip_set_list1 [equip_set_no], ",");
					// Fields are read in the order updateEquipSet writes them: ship, main, sub,
					// barrage, generator, sub ship.
					this.DOS.ship_no = int.Parse (p_set [0]);
					this.DOS.main_weapon_no = int.Parse (p_set [1]);
					this.DOS.sub_weapon_no = int.Parse (p_set [2]);
					this.DOS.barrage_weapon_no = int.Parse (p_set [3]);
					this.DOS.generator_no = int.Parse (p_set [4]);
					this.DOS.subship_no = int.Parse (p_set [5]);
					FindObjectOfType<SpaceDock> ().dataRewrite ();
					flag = true;
				}
			}
		}
		// The panel closes only when a non-empty slot was applied; clicking an empty slot changes
		// nothing and leaves the panel open.
		if (flag) {
			FindObjectOfType<SpaceDock> ().closePanel2 ();
		}
	}

	public void updateEquipSet(){
		DOS = FindObjectOfType<DataObjectScript> ();
		int equip_set_no = 0;
		foreach (Transform child in this.gameObject.transform){
			if (child.name == "Key"){
				Text keyText = child.transform.gameObject.GetComponent<Text> ();
				equip_set_no = int.Parse (keyText.text);
				string item_text1 = string.Empty;
				// For ship 3, main 5, sub -1, barrage 2, generator 0 and sub ship -1, this stores
				// "3,5,-1,2,0,-1", overwriting any earlier entry.
				item_text1 = this.DOS.ship_no.ToString()+","+this.DOS.main_weapon_no+","
					+this.DOS.sub_weapon_no+","+this.DOS.barrage_weapon_no
					+","+this.DOS.generator_no+","+this.DOS.subship_no;
				DOS.equip_set_list1 [equip_set_no] = item_text1;
			}
		}
		FindObjectOfType<SpaceDock> ().readSet ();
	}
}

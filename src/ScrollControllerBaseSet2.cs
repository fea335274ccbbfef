/*
 * Button handlers for one fleet-set row, each finding its slot by parsing the row's Key text. A
 * slot holds two comma-separated strings, per-ship counts in ship_set_list1 and groups in
 * ship_set_list2, with one entry per PlayerData.player_data record. Saving builds these strings
 * from the live DOS fleet, loading replays them through SpaceBase.PlusShip, and clearing blanks
 * both. After saving, clearing or a confirmed rename, SpaceBase.readSet rebuilds the list.
 * Renaming toggles the row between its Text1 label and an InputField.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class ScrollControllerBaseSet2 : MonoBehaviour {
	private DataObjectScript DOS;
    UnityEngine.UI.InputField inputnameField;
    UnityEngine.UI.Text input_name;
    private string[] player_data = new string[99];      //プレイヤー機体情報データ
    private string[] player_data_set = new string[99];      //プレイヤー機体情報データ

	void Start () {
		
	}

	//編成名更新
	public void updateName(){
		DOS = FindObjectOfType<DataObjectScript>();
		int ship_key = 0;
		foreach(Transform child in this.gameObject.transform){
			if(child.name == "Key"){
				var c = child.transform.gameObject.GetComponent<Text>();
				ship_key = int.Parse(c.text);
			}
		}

        foreach(Transform child in this.gameObject.transform){
			if(child.name == "InputField"){
                inputnameField = child.transform.gameObject.GetComponent<UnityEngine.UI.InputField>();
                // input_name is taken from the field's child named TextName.
                foreach(Transform child2 in inputnameField.transform){
            		if(child2.name == "TextName"){
	            		input_name = child2.transform.gameObject.GetComponent<UnityEngine.UI.Text>();
            		}
                }
                // While the field is visible, a press hides it, stores the text and rebuilds the
                // list. While it is hidden, a press shows it prefilled with the current name and
                // hides Text1.
                if(child.transform.gameObject.activeSelf){
                    inputnameField.gameObject.SetActive(false);
                    // An empty entry keeps the previous name.
                    if(input_name.text != ""){
                        DOS.ship_set_list_name[ship_key] = input_name.text;
                    }
		            FindObjectOfType<SpaceBase>().readSet();
                    this.gameObject.transform.FindChild("Text1").transform.gameObject.SetActive(true);
                }else{
                    inputnameField.gameObject.SetActive(true);
                    this.gameObject.transform.FindChild("Text1").transform.gameObject.SetActive(false);
                    input_name.gameObject.SetActive(true);
                    input_name.text = DOS.ship_set_list_name[ship_key];
                }
            }
		}

	}


	//編成破棄
	public void unSetShipSet(){

		DOS = FindObjectOfType<DataObjectScript>();
		int ship_set_key = 0;
		foreach(Transform child in this.gameObject.transform){
			if(child.name == "Key"){
				var c = child.transform.gameObject.GetComponent<Text>();
				ship_set_key = int.Parse(c.text);
				// Both strings are blanked, which getShipSet shows as an empty slot.
				DOS.ship_set_list1[ship_set_key] = "";
				DOS.ship_set_list2[ship_set_key] = "";
			}
		}
		FindObjectOfType<SpaceBase>().readSet();

	}

	//編成設定
	public void setShipSet(){

		DOS = FindObjectOfType<DataObjectScript>();
		bool setjudge = false;
		int ship_set_key = 0;
		foreach(Transform child in this.gameObject.transform){
			if(child.name == "Key"){
				var c = child.transform.gameObject.GetComponent<Text>();
				ship_set_key = int.Parse(c.text);
				// An empty slot does nothing: the current fleet isn't cleared and the panel stays
				// open.
				if(DOS.ship_set_list1[ship_set_key] != ""){
					FindObjectOfType<SpaceBase>().ClearShip2();
					string[] shipset1 = Regex.Split(DOS.ship_set_list1[ship_set_key], ",");
					string[] shipset2 = Regex.Split(DOS.ship_set_list2[ship_set_key], ",");

					for(int i = 0;shipset1.Length > i;i++){
						int shipnum = int.Parse(shipset1[i]);
						int groupnum = int.Parse(shipset2[i]);
						player_data = PlayerData.getPlayerData(i);	//初期データを返す
						// Adds the ship count times, setting consortship_no before each PlusShip
						// and assigning the group afterwards. Example: count 3 with group 2 gives
						// three PlusShip calls and group 2 for that ship number.
						while(shipnum > 0){
		    				DOS.consortship_no = int.Parse(player_data[0]);
							FindObjectOfType<SpaceBase>().PlusShip();
							shipnum--;
							DOS.consortship_group_list[DOS.consortship_no] = groupnum;

                            setjudge = true;

						}
					}
				}
			}
		}

        // The panel closes only if at least one ship was added.
        if(setjudge){
	        FindObjectOfType<SpaceBase>().closePanel2();
        }
	}
		
//	編成更新
	public void updateShipSet(){

		DOS = FindObjectOfType<DataObjectScript>();
		int ship_set_key = 0;
		foreach(Transform child in this.gameObject.transform){
            if(child.name == "Key"){
				var c = child.transform.gameObject.GetComponent<Text>();
				ship_set_key = int.Parse(c.text);
				string result_set1 = "";
				string result_set2 = "";
				int ship_total = 0;
				// Every record adds one entry, 0 when the ship has no count or no group, so both
				// strings have one entry per record. Example: ships 1, 2 and 3, with a count of 3
				// and group 1 only for ship 2, give "0,3,0" and "0,1,0".
				for(int i = 0;i < PlayerData.player_data.Length;i++){
					player_data_set = PlayerData.player_data[i];	//初期データを返す
					int ship_num = int.Parse(player_data_set[0]);
					if(result_set1 != ""){ result_set1 += ","; }
					if(DOS.consortship_list.ContainsKey(ship_num)){
						result_set1 += (DOS.consortship_list[ship_num]).ToString();
						ship_total += DOS.consortship_list[ship_num];
					}else{
						result_set1 += "0";
					}

					if(result_set2 != ""){ result_set2 += "," ; }
                    if(DOS.consortship_group_list.ContainsKey(ship_num)){
                        result_set2 += DOS.consortship_group_list[ship_num].ToString();
                    }else{
						result_set2 += "0";
                    }
				}
				// A fleet totalling zero ships doesn't overwrite the slot; readSet still runs
				// afterwards.
				if(ship_total > 0){
					DOS.ship_set_list1[ship_set_key] = result_set1;
					DOS.ship_set_list2[ship_set_key] = result_set2;
				}
				
			}
		}
		FindObjectOfType<SpaceBase>().readSet();

	}

}

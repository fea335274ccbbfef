/*
 * Shows the saved fleet sets. ShipList clears the panel, writes empty entries into
 * DOS.ship_set_list1 and ship_set_list2 when they have few or none, and adds one row per slot with
 * its name, a summary and the slot index as Key. Each slot holds two comma-separated strings
 * written by ScrollControllerBaseSet2.updateShipSet: per-ship counts in list1 and group numbers in
 * list2, matched by position. getShipSet turns that pair into a summary split into groups 0, 1 and
 * 2. The four row buttons take their labels from NameData.INFO_OPT_SET1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class ScrollControllerBaseSet : MonoBehaviour {
    private DataObjectScript DOS;
	[SerializeField]
	private RectTransform prefab;

    public PlayerShip player_info;       //プレイヤー機体情報クラス
    private string[] player_data = new string[99];      //プレイヤー機体情報データ

	// Use this for initialization
	void Start () {
        DOS = FindObjectOfType<DataObjectScript>();
	}
	
    //リスト表示
    public void ShipList(){

        DOS = FindObjectOfType<DataObjectScript>();
        //Panelの中にあるPrefab全削除;
        removeAllItem();

		// With no entries, indices 0 to 19 are written as empty strings. With ten or fewer,
		// indices 10 to 19 are written, and existing entries below 10 are left untouched.
		if(DOS.ship_set_list1.Count <= 0){
			for(int i = 0;i < 20;i++){
				DOS.ship_set_list1[i] = "";
			}
		}else if(DOS.ship_set_list1.Count <= 10){
			for(int i = 10;i < 20;i++){
				DOS.ship_set_list1[i] = "";
			}
		}

		if(DOS.ship_set_list2.Count <= 0){
			for(int i = 0;i < 20;i++){
				DOS.ship_set_list2[i] = "";
			}
		}else if(DOS.ship_set_list2.Count <= 10){
			for(int i = 10;i < 20;i++){
				DOS.ship_set_list2[i] = "";
			}
		}

		// One row is made per list1 entry, so ship_set_list_name needs a name at every such index.
		for(int i = 0;i < DOS.ship_set_list1.Count;i++){

			string item_text = "??????";
			string item_text1 = "";
			string item_text2 = "";
			string item_key = i.ToString();

			item_text = DOS.ship_set_list_name[i];
			item_text1 = getShipSet(i);
			item_text2 = "";
			dispItem(item_text,item_text1,item_text2,item_key);
			
		}
	
    }

	/// <summary>
	/// Builds a slot's summary. Each position i pairs a count from list1 with a group from list2,
	/// and the record for position i supplies the text at index 2. Example: list1 "0,2,1" with
	/// list2 "0,1,1" puts the texts at positions 1 and 2, with counts 2 and 1, into group 1, giving
	/// a single GROUP[1] section with both joined by CONMA.
	/// </summary>
	private string getShipSet(int ship_set_no){
		string ret_str = "";
		string ret_str2 = "";
		string ret_str3 = "";
		string ret_str4 = "";

		if(DOS.ship_set_list1[ship_set_no] != ""){
			// list2 must have at least as many items as list1, or indexing shipset2 throws.
			string[] shipset1 = Regex.Split(DOS.ship_set_list1[ship_set_no], ",");
			string[] shipset2 = Regex.Split(DOS.ship_set_list2[ship_set_no], ",");

			for(int i = 0;shipset1.Length > i;i++){
				int shipnum = int.Parse(shipset1[i]);
				int groupnum = int.Parse(shipset2[i]);
				// The record is looked up by the position i, not by a ship number.
				player_data = PlayerData.getPlayerData(i);	//初期データを返す
				// Zero counts are skipped, so those ships don't appear. Groups other than 0, 1 and
				// 2 are left out as well.
				if(shipnum > 0){
					//該当グループにデータを格納
					if(groupnum == 0){
						if(ret_str2 != ""){ret_str2 += NameData.CONMA;}
						ret_str2 = ret_str2 + player_data[2] + NameData.KAKERU + shipset1[i];
					}
					if(groupnum == 1){
						if(ret_str3 != ""){ret_str3 += NameData.CONMA;}
						ret_str3 = ret_str3 + player_data[2] + NameData.KAKERU + shipset1[i];
					}
					if(groupnum == 2){
						if(ret_str4 != ""){ret_str4 += NameData.CONMA;}
						ret_str4 = ret_str4 + player_data[2] + NameData.KAKERU + shipset1[i];						
					}
				}
			}

			// Each non-empty group adds a heading built from TENIOHA[19], the group name and
			// TENIOHA[20]. Sections always appear in the order 0, 1, 2.
			if(ret_str2 != ""){
				ret_str += NameData.TENIOHA[19] + NameData.GROUP[0] + NameData.TENIOHA[20] + ret_str2 + " ";
			}

			if(ret_str3 != ""){
				ret_str += NameData.TENIOHA[19] + NameData.GROUP[1] + NameData.TENIOHA[20] + ret_str3 + " ";
			}

			if(ret_str4 != ""){
				ret_str += NameData.TENIOHA[19] + NameData.GROUP[2] + NameData.TENIOHA[20] + ret_str4;
			}

		}else{
			// An empty slot shows INFO_OPT_SET1[5] instead.
			ret_str += NameData.INFO_OPT_SET1[5];
		}
		
		return ret_str;
	}

	/// <summary>
	/// Fills a row of the set list: three texts, the Key, and four buttons labelled with
	/// INFO_OPT_SET1 entries 1, 2, 4 and 6.
	/// </summary>
	private void dispItem(string item_text1,string item_text2,string item_text3,string item_key){

		var item = Instantiate(prefab);
		item.SetParent(this.transform,false);

		foreach(Transform child in item){
			if(child.name == "Text1"){
				var c = child.transform;
				var text = c.GetComponent<Text>();
				text.text = item_text1;
			}
			if(child.name == "Text2"){
				var c = child.transform;
				var text = c.GetComponent<Text>();
				text.text = item_text2;
			}
			if(child.name == "Text3"){
				var c = child.transform;
				var text = c.GetComponent<Text>();
				text.text = item_text3;
			}
			if(child.name == "Key"){
				var c = child.transform;
				var text = c.GetComponent<Text>();
				text.text = item_key;
			}
			if(child.name == "Button"){
				var button_obj = child.transform;
				var button = button_obj.GetComponent<Button>();
				button.GetComponentInChildren< UnityEngine.UI.Text >().text = NameData.INFO_OPT_SET1[1];
				button.GetComponent<Image>().color = Colors.Black;
				button.GetComponentInChildren< UnityEngine.UI.Text >().color = Colors.White;
			}
			if(child.name == "Button2"){
				var button_obj = child.transform;
				var button = button_obj.GetComponent<Button>();
				button.GetComponentInChildren< UnityEngine.UI.Text >().text = NameData.INFO_OPT_SET1[2];
				button.GetComponent<Image>().color = Colors.Black;
				button.GetComponentInChildren< UnityEngine.UI.Text >().color = Colors.White;
			}
			if(child.name == "Button3"){
				var button_obj = child.transform;
				var button = button_obj.GetComponent<Button>();
				button.GetComponentInChildren< UnityEngine.UI.Text >().text = NameData.INFO_OPT_SET1[4];
				button.GetComponent<Image>().color = Colors.Black;
				button.GetComponentInChildren< UnityEngine.UI.Text >().color = Colors.White;
			}
			if(child.name == "Button4"){
				var button_obj = child.transform;
				var button = button_obj.GetComponent<Button>();
				button.GetComponentInChildren< UnityEngine.UI.Text >().text = NameData.INFO_OPT_SET1[6];
				button.GetComponent<Image>().color = Colors.Black;
				button.GetComponentInChildren< UnityEngine.UI.Text >().color = Colors.White;
			}			
		}

	}

    /// <summary>
    /// Destroy is deferred, so the old rows remain until the frame ends.
    /// </summary>
    private void removeAllItem(){
		foreach(Transform child in this.transform){
			Destroy(child.gameObject);
		}
	}

}

/*
 * Lists ship types with a toggle button each. ShipTypeList clears the panel, then for every record
 * in PlayerData.ship_type_data it stores that record in the ship_type_data field and calls
 * ShipTypeList2, which reads the field. The row's button label is chosen by the type's entry in
 * DOS.ship_type_out_list, which ScrollControllerBaseF2 flips. The type number is written to the
 * row's Key text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerBaseF : MonoBehaviour {
    private DataObjectScript DOS;
	[SerializeField]
	private RectTransform prefab;

    public PlayerShip player_info;       //プレイヤー機体情報クラス
    /// <summary>
    /// Shared between the two list methods and set by ShipTypeList just before each ShipTypeList2
    /// call. Index 0 is the type number and index 2 the sprite index.
    /// </summary>
    private string[] ship_type_data = new string[99];      //プレイヤー名前装備データ
    private int ship_type_x = -1;

	// Use this for initialization
	void Start () {
        DOS = FindObjectOfType<DataObjectScript>();
	}
	
    //リスト表示
    public void ShipTypeList(){

		ship_type_x = -1;

        DOS = FindObjectOfType<DataObjectScript>();
        //Panelの中にあるPrefab全削除;
        removeAllItem();

		var ship_type_data_list = PlayerData.ship_type_data;
		foreach(var ship_type_data_each in ship_type_data_list){
			ship_type_data = ship_type_data_each;
			ShipTypeList2();
		}
		
    }

	//リスト表示
	private void ShipTypeList2(){

		int ship_type_no = int.Parse(ship_type_data[0]);
		// Every type image is 50 by 50.
		Sprite item_image = player_info.PlayerSpriteArray[int.Parse(ship_type_data[2])];
		float item_px = 50f;
		float item_py = 50f;

		string item_text = NameData.EQUIP_NAME[1] + NameData.SHIP_TYPE[ship_type_no];
		string item_text1 = "";
		string item_text2 = "";
		string item_text3 = "";
		string item_text4 = "";
		string item_text5 = "";
		string item_text6 = "";
		string item_text7 = "";

		// This entry indexes NameData.DOCK_F_SET for the button label. A type number without an
		// entry in ship_type_out_list throws here.
		int outjudge = DOS.ship_type_out_list[ship_type_no];

		string item_key = ship_type_no.ToString();

		// Only the first text and the key carry content; the other seven texts are blank.
		dispItem(item_image,item_py,item_px,item_text,item_text1,item_text2,item_text3,item_text4,item_text5,item_text6,item_text7,item_key,outjudge);
	}

	private void dispItem(Sprite item_image1,float h,float w,string item_text1,string item_text2,string item_text3,string item_text4,string item_text5,string item_text6,string item_text7,string item_text8,string item_key,int item_out){

		var item = Instantiate(prefab);
		item.SetParent(this.transform,false);

		// This uses the same name matching as the ship list: only direct children with the listed
		// names are changed.
		foreach(Transform child in item){
			if(child.name == "Image1"){
				var i = child.transform;
				var rect_image = i.GetComponent<Image>();
				rect_image.sprite = item_image1;
				rect_image.rectTransform.sizeDelta = new Vector2(w,h);
			}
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
			if(child.name == "Text4"){
				var c = child.transform;
				var text = c.GetComponent<Text>();
				text.text = item_text4;
			}
			if(child.name == "Text5"){
				var c = child.transform;
				var text = c.GetComponent<Text>();
				text.text = item_text5;
			}
			if(child.name == "Text6"){
				var c = child.transform;
				var text = c.GetComponent<Text>();
				text.text = item_text6;
			}
			if(child.name == "Text7"){
				var c = child.transform;
				var text = c.GetComponent<Text>();
				text.text = item_text7;
			}
			if(child.name == "Text8"){
				var c = child.transform;
				var text = c.GetComponent<Text>();
				text.text = item_text8;
			}
			if(child.name == "Key"){
				var c = child.transform;
				var text = c.GetComponent<Text>();
				text.text = item_key;
			}
			if(child.name == "Button"){
				var button_obj = child.transform;
				var button = button_obj.GetComponent<Button>();
				// The label follows the exclusion flag; for example, flag 0 shows DOCK_F_SET[0]
				// and flag 1 shows DOCK_F_SET[1].
				button.GetComponentInChildren< UnityEngine.UI.Text >().text = NameData.DOCK_F_SET[item_out];
				button.GetComponent<Image>().color = Colors.Black;
				button.GetComponentInChildren< UnityEngine.UI.Text >().color = Colors.White;
			}
		}

	}

	/// <summary>
	/// Rows are destroyed at the end of the frame, not at once.
	/// </summary>
	private void removeAllItem(){
		foreach(Transform child in this.transform){
			Destroy(child.gameObject);
		}
	}

}

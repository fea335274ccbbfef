/*
 * Builds one list row per record in PlayerData.ship_type_data under this object. ShipTypeList
 * clears the old rows, then passes each record to ShipTypeList2 through the ship_type_data field.
 * ShipTypeList2 derives a sprite, a label and an out-list value and hands them to dispItem, which
 * instantiates and fills the prefab. Each row's Key text holds the ship type number, which is the
 * child name ScrollControllerDockF2 reads when toggling that type.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class ScrollControllerDockF : MonoBehaviour {

	DataObjectScript DOS;
	[SerializeField]
	RectTransform prefab;
	public PlayerShip player_info;

	/// <summary>
	/// Holds the record being turned into a row. ShipTypeList2 reads field 0 as the ship type
	/// number and field 2 as an index into player_info.PlayerSpriteArray.
	/// </summary>
	string[] ship_type_data = new string[99];
	int ship_type_x = -1;

	void Start () {
		DOS = FindObjectOfType<DataObjectScript> ();
	}
		
	public void ShipTypeList(){
		this.ship_type_x = -1;
		// Fetched again here so the method works even if it runs before Start has assigned DOS.
		DOS = FindObjectOfType<DataObjectScript> ();
		removeAllItem ();
		foreach(string[] line in PlayerData.ship_type_data){
			this.ship_type_data = line;
			ShipTypeList2 ();
		}
	}
		
	void ShipTypeList2(){
		int ship_type_no = int.Parse (this.ship_type_data [0]);
		Sprite itemImage =
			player_info.PlayerSpriteArray [int.Parse (this.ship_type_data [2])];
		float item_h = 50f;
		float item_w = 50f;
		string item_text1 =
			NameData.EQUIP_NAME [1] + NameData.SHIP_TYPE [ship_type_no];
		string item_text2 = string.Empty;
		string item_text3 = string.Empty;
		string item_text4 = string.Empty;
		string item_text5 = string.Empty;
		string item_text6 = string.Empty;
		string item_text7 = string.Empty;
		string item_text8 = string.Empty;
		// The value indexes NameData.DOCK_F_SET for the button label, so it must stay within that
		// array; ScrollControllerDockF2 writes only 0 or 1 here.
		int item_out = DOS.ship_type_out_list [ship_type_no];
		string item_key = ship_type_no.ToString ();
		dispItem (itemImage,item_h,item_w,
			item_text1,item_text2,item_text3,item_text4,
			item_text5,item_text6,item_text7,item_text8, item_key,item_out);
	}

	void dispItem(Sprite item_image1, float h, float w,
		string item_text1,string item_text2,string item_text3,string item_text4,
		string item_text5,string item_text6,string item_text7,string item_text8,
		string item_key, int item_out){
		var itemView = Instantiate (this.prefab);
		// Passing false keeps the prefab's local layout instead of preserving its world position
		// under the new parent.
		itemView.SetParent (this.transform, false);
		// Only direct children are visited, matched by exact name; children with other names keep
		// the prefab's content, and Text2 to Text8 are always set empty by ShipTypeList2.
		foreach (Transform child in itemView){
			if (child.name == "Image1") {
				Image itemTextImage = child.transform.gameObject.GetComponent<Image> ();
				itemTextImage.sprite = item_image1;
				itemTextImage.GetComponent<RectTransform> ().sizeDelta =
					new Vector2 (w, h);
			}
			if (child.name == "Text1") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text1;
			}
			if (child.name == "Text2") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text2;
			}
			if (child.name == "Text3") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text3;
			}
			if (child.name == "Text4") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text4;
			}
			if (child.name == "Text5") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text5;
			}
			if (child.name == "Text6") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text6;
			}
			if (child.name == "Text7") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text7;
			}
			if (child.name == "Text8") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_text8;
			}
			if (child.name == "Key") {
				Text itemText = child.transform.gameObject.GetComponent<Text> ();
				itemText.text = item_key;
			}
			if (child.name == "Button") {
				Button itemTextButton = child.transform.gameObject.GetComponent<Button> ();
				itemTextButton.GetComponentInChildren<Text> ().text = NameData.DOCK_F_SET[item_out];
				itemTextButton.GetComponent<Image> ().color = Colors.Black;
				itemTextButton.GetComponentInChildren<Text> ().color = Colors.White;
			}
		}
	}

	void removeAllItem(){
		// Destroying while iterating works because Unity destroys objects at the end of the frame,
		// so the old rows briefly coexist with the newly added ones.
		foreach (Transform child in this.transform) {
			GameObject.Destroy (child.gameObject);
		}
	}
}

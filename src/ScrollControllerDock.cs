/*
 * Rebuilds the dock's ship list. ShipList walks PlayerData.player_data and skips any ship that is
 * missing from DOS.ship_list or has a negative value there. For each remaining ship it builds stat
 * texts, chooses an image size from the ship's kata value and adds a prefab row through dispItem.
 * The row's hidden key is the ship's index, which ScrollControllerDock2 reads to select the ship.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerDock : MonoBehaviour {

	DataObjectScript DOS;

	[SerializeField]
	RectTransform prefab;

	public PlayerShip player_info;

	string[] player_data = new string[99];

	void Start ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();
	}

	public void ShipList ()
	{
		DOS = FindObjectOfType<DataObjectScript> ();
		removeAllItem ();

		for (int i = 0; i < PlayerData.player_data.Length; i++) {
			player_data = PlayerData.player_data [i];
			bool ship_flg = false;
			// Ships not in ship_list, or stored with a negative value, get no row at all.
			if (DOS.ship_list.ContainsKey (i) && DOS.ship_list [i] >= 0) {
				ship_flg = true;
			} else {
				continue;
			}
			Sprite item_image1 = player_info.PlayerSpriteArray [19];
			string item_text1 = "??????";
			string item_text2 = string.Empty;
			string item_text3 = string.Empty;
			string item_text4 = string.Empty;
			string item_text5 = string.Empty;
			string item_text6 = string.Empty;
			string item_text7 = string.Empty;
			string item_text8 = string.Empty;
			string item_key = i.ToString ();

			if (ship_flg) {
				item_image1 = player_info.PlayerSpriteArray [int.Parse (player_data [1])];
				item_text1 = player_data [2];
				// Field 21 is an index into NameData.SHIP_TYPE, so it must be within that array's
				// range.
				item_text2 = NameData.NAME_TYPE + NameData.SHIP_TYPE [int.Parse (player_data [21])];
				// The texts are concatenated, not added: field 5 "100" and max_armor_plus 3 give
				// NAME_ARMOR + "100" + PLUS + "3".
				item_text3 = NameData.NAME_ARMOR + player_data [5] + NameData.PLUS + DOS.max_armor_plus;
				item_text4 = NameData.EVA_S + player_data [29] + NameData.TENIOHA [6];
				int ship_subship = int.Parse (player_data [11]);
				int sub_plus = 0;
				// The bonus from chip_list entry 8 is shown only for ships whose field 11 is
				// nonzero; otherwise it stays 0.
				if (ship_subship != 0) {
					if (DOS.chip_list.ContainsKey (8)) {
						sub_plus = DOS.chip_list [8];
					}
				}
				item_text5 = NameData.NAME_SUBSHIP + ship_subship + NameData.PLUS + sub_plus;
				int max_weight = int.Parse (player_data [22]); // 最大ウェイト上昇
				item_text6 = NameData.NAME_MAX_WEIGHT + max_weight;
			}
			float height = 70f;
			float width = 70f;
			int ship_kata = int.Parse (player_data [3]);
			// Same sizing rule as the cloud list: listed kata values get 100x50, 64128 gets
			// 50x100, and all other values get 70x70.
			if (ship_kata == 16 || ship_kata == 32 || ship_kata == 64 || ship_kata == 128 || ship_kata == 256 || ship_kata == 576 || ship_kata == 960 || ship_kata == 1344) {
				height = 50f;
				width = 100f;
			}

			if (ship_kata == 64128) {
				height = 100f;
				width = 50f;
			}

			dispItem (item_image1, height, width, item_text1, item_text2, item_text3, item_text4, item_text5, item_text6, item_text7, item_text8, item_key);
		}
	}

	/// <summary>
	/// Text7 and Text8 receive the empty defaults from ShipList.
	/// </summary>
	void dispItem (Sprite item_image1, float h, float w, string item_text1, string item_text2, string item_text3, string item_text4, string item_text5, string item_text6, string item_text7, string item_text8, string item_key)
	{
		RectTransform item = Instantiate (prefab);
		item.SetParent (transform, false);

		foreach (Transform x in item) {
			if (x.name == "Image1") {
				//child is your child transform
				Image image1 = x.transform.gameObject.GetComponent<Image> ();
				image1.sprite = item_image1;
				image1.rectTransform.sizeDelta = new Vector2 (w, h);
			}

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

			if (x.name == "Text4") {
				//child is your child transform
				Text text4 = x.transform.gameObject.GetComponent<Text> ();
				text4.text = item_text4;
			}

			if (x.name == "Text5") {
				//child is your child transform
				Text text5 = x.transform.gameObject.GetComponent<Text> ();
				text5.text = item_text5;
			}

			if (x.name == "Text6") {
				//child is your child transform
				Text text5 = x.transform.gameObject.GetComponent<Text> ();
				text5.text = item_text6;
			}

			if (x.name == "Text7") {
				//child is your child transform
				Text text5 = x.transform.gameObject.GetComponent<Text> ();
				text5.text = item_text7;
			}

			if (x.name == "Text8") {
				//child is your child transform
				Text text5 = x.transform.gameObject.GetComponent<Text> ();
				text5.text = item_text8;
			}

			if (x.name == "Key") {
				//child is your child transform
				Text text4 = x.transform.gameObject.GetComponent<Text> ();
				text4.text = item_key;
			}

			if (x.name == "Button") {
				Button button = x.transform.gameObject.GetComponent<Button> ();
				button.GetComponentInChildren<Text> ().text = NameData.DOCK_SET;
				button.GetComponent<Image> ().color = Colors.Black;
				button.GetComponentInChildren<Text> ().color = Colors.White;
			}
		}
	}

	/// <summary>
	/// Called before every rebuild; the destroyed rows disappear at the end of the frame.
	/// </summary>
	void removeAllItem ()
	{
		foreach (Transform child in transform) {
			GameObject.Destroy (child.gameObject);
		}
	}
}

/*
 * Fills the cloud ranking list from a text reply. topList splits the reply into "<BR>"-separated
 * rows and comma-separated fields. It resolves the ship, weapon and job fields through the data
 * tables, builds labelled texts from NameData.CLOUD_ARRAY and adds one prefab row per record
 * through dispItem. Field 6 goes into both the visible Text1 and the hidden Key, and
 * ScrollControllerCloud2 reads the Key when the row is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

public class ScrollControllerCloud : MonoBehaviour {

	[SerializeField]
	RectTransform prefab;

	public PlayerShip player_info;

	/// <summary>
	/// These buffers are replaced by each table lookup and hold the most recent row's data.
	/// </summary>
	string[] player_data = new string[99];
	string[] weapon_data = new string[99];
	string[] gene_data = new string[99];
	string[] job_data = new string[99];

	void Start ()
	{
		foreach (Transform child in FindObjectOfType<EarthCloudScript> ().transform) {
			if (child.name == "infoPanel") {
				//child is your child transform
				Image image1 = child.transform.gameObject.GetComponent<Image> ();
			}
		}
	}

	void Update ()
	{
	}

	void initNum ()
	{
	}

	/// <summary>
	/// The mode picks the score column: 1 uses field 4 with label 9, 2 uses field 3 with label 10,
	/// and any other value uses field 1 with label 3.
	/// </summary>
	public void topList (DataObjectScript DOS, string return_text, int mode)
	{
		removeAllItem ();
		string [] topArray = Regex.Split (return_text, "<BR>");
		foreach (string topnamerank in topArray) {
			string[] top_array = topnamerank.Split (',');
			// The first row whose first field is "EOF" ends the list; anything after it is
			// ignored.
			if (top_array [0] == "EOF") {
				break;
			}
			bool player_info_flg = false;
			// Kept when field 9 is empty, so such rows get a blank sprite.
			Sprite item_image1 = new Sprite ();
			float height = 70f;
			float width = 70f;
			string item_text0 = NameData.CLOUD_ARRAY [0] + top_array [0];
			string share_text = NameData.CLOUD_ARRAY [1] + top_array [6];
			string next_text = top_array [6];
			string item_text2 = NameData.CLOUD_ARRAY [2] + top_array [9];
			// Field 9 is a player data index; if the lookup yields nothing, sprite 19 and
			// NameData.HATENA are shown.
			if (top_array [9] != null && top_array [9] != string.Empty) {
				player_data = PlayerData.getPlayerData (int.Parse (top_array [9]));
				if (player_data != null && player_data [1] != null) {
					item_image1 = player_info.PlayerSpriteArray [int.Parse (player_data [1])];
					item_text2 = NameData.CLOUD_ARRAY [2] + player_data [2];

					int ship_kata = int.Parse (player_data [3]);
					// Listed kata values get a wide 100x50 image, 64128 gets a tall 50x100 one,
					// and every other value stays 70x70.
					if (ship_kata == 16 || ship_kata == 32 || ship_kata == 64 || ship_kata == 128 || ship_kata == 256 || ship_kata == 576 || ship_kata == 960 || ship_kata == 1344) {
						height = 50f;
						width = 100f;
					}

					if (ship_kata == 64128) {
						height = 100f;
						width = 50f;
					}
					// Marks that player_data now belongs to this row, which the weapon checks
					// below rely on.
					player_info_flg = true;
				} else {
					item_image1 = player_info.PlayerSpriteArray [19];
					item_text2 = NameData.CLOUD_ARRAY [2] + NameData.HATENA;
				}
			}

			int score = int.Parse (top_array [1]);
			string item_text3 = NameData.CLOUD_ARRAY [3] + score;
			if (mode == 1) {
				score = int.Parse (top_array [4]);
				item_text3 = NameData.CLOUD_ARRAY [9] + score;
			} else if (mode == 2) {
				score = int.Parse (top_array [3]);
				item_text3 = NameData.CLOUD_ARRAY [10] + score;
			}

			// A zero score in the chosen column stops the whole list, not just this row.
			if (score == 0) {
				Debug.Log (score);
				break;
			}
			string item_text4 = NameData.CLOUD_ARRAY [4] + top_array [7];
			string item_text41 = NameData.ST_RANK + top_array [5];

			string item_text5 = NameData.CLOUD_ARRAY [5];
			if (top_array [14] != null && top_array [14] != string.Empty) {
				weapon_data = WeaponData.getWeaponDataMain (int.Parse (top_array [14]));
				if (weapon_data != null && weapon_data [1] != null) {
					item_text5 = NameData.CLOUD_ARRAY [5] + weapon_data [2];
				}

				// Checked only when this row's ship was resolved; a value of -2 or less in
				// player_data field 7 replaces the weapon name with NAME_NOTTHING1. Fields 8 and 9
				// do the same for the next two weapon slots.
				if (player_info_flg && int.Parse (player_data [7]) <= -2) {
					item_text5 = NameData.CLOUD_ARRAY [5] + NameData.NAME_NOTTHING1;
				}
			}

			string item_text6 = NameData.CLOUD_ARRAY [6];
			if (top_array [15] != null && top_array [15] != string.Empty) {
				weapon_data = WeaponData.getWeaponDataSub (int.Parse (top_array [15]));
				if (weapon_data != null && weapon_data [1] != null) {
					item_text6 = NameData.CLOUD_ARRAY [6] + weapon_data [2];
				}

				if (player_info_flg && int.Parse (player_data [8]) <= -2) {
					item_text6 = NameData.CLOUD_ARRAY [6] + NameData.NAME_NOTTHING1;
				}
			}

			string item_text7 = NameData.CLOUD_ARRAY [7];
			if (top_array [16] != null && top_array [16] != string.Empty) {
				weapon_data = WeaponData.getWeaponDataBarrage (int.Parse (top_array [16]));
				if (weapon_data != null && weapon_data [1] != null) {
					item_text7 = NameData.CLOUD_ARRAY [7] + weapon_data [2];
				}

				if (player_info_flg && int.Parse (player_data [9]) <= -2) {
					item_text7 = NameData.CLOUD_ARRAY [7] + NameData.NAME_NOTTHING1;
				}
			}

			string item_text8 = NameData.CLOUD_ARRAY [8];
			if (top_array [19] != null && top_array [19] != string.Empty) {
				job_data = JobClassData.getJobData (int.Parse (top_array [19]));
				if (job_data != null && job_data [1] != null) {
					// The job text uses field 1, whereas the weapon texts use field 2.
					item_text8 = NameData.CLOUD_ARRAY [8] + job_data [1];
				}
			}
			// next_text is field 6 again, passed as the row key.
			dispItem (item_image1, height, width, item_text0, share_text, item_text2, item_text3, item_text4, item_text41, item_text5, item_text6, item_text7, item_text8, next_text);
		}
	}

	void dispItem (Sprite item_image1, float h, float w, string item_text0, string item_text1, string item_text2, string item_text3, string item_text4, string item_text41, string item_text5, string item_text6, string item_text7, string item_text8, string item_key)
	{
		RectTransform item = Instantiate (prefab);
		item.SetParent (transform, false);

		foreach (Transform x in item) {
			if (x.name == "Image1") {
				//child is your child transform
				Image image1 = x.transform.gameObject.GetComponent<Image> ();
				image1.sprite = item_image1;
				// sizeDelta takes width first, so w and h are swapped relative to the call's h, w
				// order.
				image1.rectTransform.sizeDelta = new Vector2 (w, h);
			}

			if (x.name == "Text0") {
				//child is your child transform
				Text text0 = x.transform.gameObject.GetComponent<Text> ();
				text0.text = item_text0;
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

			if (x.name == "Text41") {
				//child is your child transform
				Text text41 = x.transform.gameObject.GetComponent<Text> ();
				text41.text = item_text41;
			}

			if (x.name == "Text5") {
				//child is your child transform
				Text text5 = x.transform.gameObject.GetComponent<Text> ();
				text5.text = item_text5;
			}

			if (x.name == "Text6") {
				//child is your child transform
				Text text6 = x.transform.gameObject.GetComponent<Text> ();
				text6.text = item_text6;
			}

			if (x.name == "Text7") {
				//child is your child transform
				Text text7 = x.transform.gameObject.GetComponent<Text> ();
				text7.text = item_text7;
			}

			if (x.name == "Text8") {
				//child is your child transform
				Text text8 = x.transform.gameObject.GetComponent<Text> ();
				text8.text = item_text8;
			}

			if (x.name == "Key") {
				//child is your child transform
				Text text8 = x.transform.gameObject.GetComponent<Text> ();
				text8.text = item_key;
			}
		}
	}

	/// <summary>
	/// initNum has no body, so this only destroys the existing rows.
	/// </summary>
	void removeAllItem ()
	{
		initNum ();
		foreach (Transform child in transform) {
			GameObject.Destroy (child.gameObject);
		}
	}
}

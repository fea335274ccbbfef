/*
 * Builds a scrolling list with one entry per owned sub-ship. SubshipList clears the old entries,
 * walks every row of PlayerData.player_data, and skips rows without a non-negative value in
 * DOS.subship_list. For each kept row it turns fields picked by fixed index into a sprite, text
 * lines and an image size, then calls dispItem. dispItem copies the prefab under this object and
 * fills its children by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerES: MonoBehaviour{
	
	private DataObjectScript			DOS;

//この部分が、N個表示したいアイテムのためのプレハブです。
    [SerializeField] private RectTransform prefab;
	
	/// <summary>
	/// Supplies the sprite array; a row's field 1 picks its sprite, and index 19 is the default set
	/// before that.
	/// </summary>
	public PlayerShip player_info;
    string[] subship_data = new string[99];

	

	
	void Start(){
		
		DOS = FindObjectOfType<DataObjectScript>();	//データオブジェクトを探す。
	}
	
	
	public void SubshipList(){
	
		// Looked up again here rather than relying on Start, so the lookup is current even if this
		// runs before Start.
		DOS = FindObjectOfType<DataObjectScript>();	//データオブジェクトを探す。
		
		removeAllItem();			//子ウィンドウを全て削除
		
		// Each row is a string array read by fixed index. A non-numeric value in a parsed field
		// makes int.Parse or float.Parse throw, which ends the list after the entries already
		// added.
		for(int no = 0; no < PlayerData.player_data.Length; no++){
			
			subship_data = PlayerData.player_data[no];
			
			bool is_find = false;
			
			if(DOS.subship_list.ContainsKey(no) && DOS.subship_list[no] >= 0)
				is_find = true;
			else
				continue;
			
			
			
	 		Sprite item_image1 = player_info.PlayerSpriteArray[19];
			string item_text1 = "??????";
			string item_text2	= "";
			string item_text3	= "";
			string item_text4	= "";
			string item_text5	= "";
			string item_text6	= "";
			string item_text7	= "";
			string item_text8	= "";
			if(is_find){
		 		item_image1 = player_info.PlayerSpriteArray[int.Parse(subship_data[1])];
				item_text1 = subship_data[2];
				// Field 0 is both the index into dev_ship_list and the key text shown on the
				// entry.
				item_text2 = NameData.EQUIP_SUBSHIP_NAME[2] + NameData.SHIP_TYPE[int.Parse(subship_data[21])] + NameData.EQUIP_SUBSHIP_NAME[5] + DOS.dev_ship_list[int.Parse(subship_data[0])];
				item_text3 = NameData.EQUIP_SUBSHIP_NAME[3] + int.Parse(subship_data[30]);
				item_text4 = NameData.EQUIP_SUBSHIP_NAME[4] + int.Parse(subship_data[23]);
				item_text5 = NameData.NAME_ARMOR1 + subship_data[5] + NameData.PLUS + DOS.dev_ship_list[int.Parse(subship_data[0])];
				item_text6 = NameData.EQUIP_SUBSHIP_NAME[6] + float.Parse(subship_data[4]);
			
				string item_key = subship_data[0];
				
				
				
				// Field 3 holds the size code that chooses the image size; unlisted codes keep 70
				// by 70.
				float h = 70f; 
				float w = 70f; 
				
				
				int size_type = int.Parse(subship_data[3]);
				// These size codes get a wide 100 by 50 picture; all other codes keep 70 by 70.
				if(size_type == 16 || size_type == 32 || size_type == 64 || size_type == 128 || size_type == 256 || size_type == 576 || size_type == 960 || size_type == 1344)	{ //戦艦　潜水艦　駆逐艦　空母　水上機母艦　魚雷艇　占守型海防艦　海防艦
					h = 50f;
					w = 100f;
				}
	
				// Code 64128 gets a tall 50 wide by 100 high image, the reverse of the wide codes
				// above.
				if(size_type == 64128)	{ //スループ型海防艦
					h = 100f;
					w = 50f;
				}
				
				dispItem(item_image1, h, w, item_text1, item_text2, item_text3, item_text4, item_text5, item_text6, item_text7, item_text8, item_key);
				
			}
		}//次の子ウィンドウへ
	}
	

	void dispItem(Sprite item_image1, float h, float w, string item_text1, string item_text2, string item_text3, string item_text4, string item_text5, string item_text6, string item_text7, string item_text8, string item_key){

		RectTransform _rt = Instantiate<RectTransform>(prefab);
		// Passing false keeps the prefab's local layout relative to the list instead of its world
		// position.
		_rt.SetParent(this.transform, false);
		
		// Only direct children are visited. A child whose name matches no case keeps its prefab
		// content.
		foreach (Transform n in _rt) {

			if(n.name == "Image1"){
				Image thisImage = n.transform.gameObject.GetComponent<Image>();
				thisImage.sprite = item_image1;
				// Vector2 takes width first, so w sets the x size.
				thisImage.rectTransform.sizeDelta = new Vector2(w, h);	
			}
			if(n.name == "Text1"){
				Text thisText = n.transform.gameObject.GetComponent<Text>();
				thisText.text = item_text1;
			}
			if(n.name == "Text2"){
				Text thisText = n.transform.gameObject.GetComponent<Text>();
				thisText.text = item_text2;
			}
			if(n.name == "Text3"){
				Text thisText = n.transform.gameObject.GetComponent<Text>();
				thisText.text = item_text3;
			}
			if(n.name == "Text4"){
				Text thisText = n.transform.gameObject.GetComponent<Text>();
				thisText.text = item_text4;
			}
			if(n.name == "Text5"){
				Text thisText = n.transform.gameObject.GetComponent<Text>();
				thisText.text = item_text5;
			}
			if(n.name == "Text6"){
				Text thisText = n.transform.gameObject.GetComponent<Text>();
				thisText.text = item_text6;
			}
			if(n.name == "Text7"){
				Text thisText = n.transform.gameObject.GetComponent<Text>();
				thisText.text = item_text7;
			}
			if(n.name == "Text8"){
				Text thisText = n.transform.gameObject.GetComponent<Text>();
				thisText.text = item_text8;
			}
			if(n.name == "Key"){
				Text thisText = n.transform.gameObject.GetComponent<Text>();
				thisText.text = item_key;
			}	
			if(n.name == "Button"){
				Button	thisButton = n.transform.gameObject.GetComponent<Button>();			
    			thisButton.GetComponentInChildren<Text>().text = NameData.DOCK_SET;
    			thisButton.GetComponent<Image>().color = Colors.Black;
    			thisButton.GetComponentInChildren<Text>().color = Colors.White;
			
			}		
		}
	}
	
	
	/// <summary>
	/// Unity's Destroy takes effect at the end of the frame, so old entries remain children while
	/// SubshipList adds the new ones in the same frame.
	/// </summary>
	void removeAllItem(){
		foreach (Transform n in this.transform) {
            Destroy(n.gameObject);
        }
	}
}

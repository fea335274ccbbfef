/*
 * Rebuilds the ship list panel. Each call to ShipList destroys the panel's current rows, then
 * walks PlayerData.player_data and adds one prefab row for every ship whose DOS.consortship_list
 * entry exists and is zero or more. Each row's text combines that static ship record with the live
 * counts, levels and groups held in the scene's DataObjectScript. The row also gets the ship
 * number in its hidden Key text. dispItem fills the new prefab by child name, and removeAllItem
 * clears the panel first so repeated calls don't stack rows. DOS is looked up again at the start
 * of ShipList, so the list does not depend on Start having run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerBase : MonoBehaviour {
    /// <summary>
    /// The scene's shared DataObjectScript, found in Start and again on every ShipList call.
    /// </summary>
    private DataObjectScript DOS;
	[SerializeField]
	private RectTransform prefab;

    public PlayerShip player_info;       //プレイヤー機体情報クラス
    /// <summary>
    /// Holds the current ship record during the ShipList loop; index 0 is the ship number and index
    /// 1 the sprite index used for the row image.
    /// </summary>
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

        //編成上限数取得
        int consort_limit = DOS.earth_level;
        // The limit defaults to earth_level. With earth_level at 10 or more it becomes 15 when
        // black_level is 10 or more, and 20 when black_level is 20 or more; the second test
        // overrides the first. Example: earth 12 and black 25 give 20, while earth 8 and black 30
        // stay at 8.
        if(DOS.earth_level >= 10 && DOS.black_level >= 10){
            consort_limit = 15;
        }
        if(DOS.earth_level >= 10 && DOS.black_level >= 20){
            consort_limit = 20;
        }

        // player_data[0] is the ship number used for the DOS dictionaries and as the row key; the
        // loop index i need not match it.
        for(int i = 0;i < PlayerData.player_data.Length;i++){//リストの中から探す
            player_data = PlayerData.player_data[i];//初期データを作る
            bool base_ship_dock = false;//dock開放可否

            // Ships missing from consortship_list, or with a negative entry there, get no row at
            // all.
            if(DOS.consortship_list.ContainsKey(int.Parse(player_data[0])) && DOS.consortship_list[int.Parse(player_data[0])] >= 0){
                base_ship_dock = true;
            }else{
                continue;
            }

            //2016/11/27加点式収益
            int franchise_ship = 0;
            string franchise_name = "";
            // When chkFranchise holds, box_pirates2 values 3, 2 and 1 pick INCOME entries 20, 18
            // and 16. Any other value leaves index 0. The result is appended in parentheses to the
            // cost text.
            if(FunctionScript.chkFranchise()){
                if(DOS.box_pirates2 == 3){
                    franchise_ship = 20;
                }else if(DOS.box_pirates2 == 2){
                    franchise_ship = 18;
                }else if(DOS.box_pirates2 == 1){
                    franchise_ship = 16;
                }
                franchise_name = "(+"+NameData.INCOME[franchise_ship]+")";
            }

            // These are the defaults if the row isn't filled in below: sprite 19 and a placeholder
            // title with empty detail lines.
            Sprite item_image = player_info.PlayerSpriteArray[19];
            string item_text = "??????";
            string item_text1 = "";
            string item_text2 = "";
            string item_text3 = "";
            string item_text4 = "";
            string item_text5 = "";
            string item_text6 = "";
            string item_text7 = "";
            string item_key = int.Parse(player_data[0]).ToString();

            if(base_ship_dock){
                // With info_opt1 set to 1, ships whose count is exactly 0 are hidden as well.
                if(DOS.info_opt1 == 1 && DOS.consortship_list[int.Parse(player_data[0])] == 0){
                    continue;
                }
                item_image = player_info.PlayerSpriteArray[int.Parse(player_data[1])];
                // The title is the record text at index 2, followed by the ship's development
                // level from dev_ship_list.
                item_text = player_data[2] + NameData.TENIOHA[8] + DOS.dev_ship_list[int.Parse(player_data[0])];
                item_text1 = NameData.NAME_TYPE + NameData.SHIP_TYPE[int.Parse(player_data[21])];
                // The cost comes from FunctionScript.checkNeedGold, using record fields 26 and 27,
                // the ship's development level and earth_level.
                item_text2 = NameData.DOCK_COST + FunctionScript.checkNeedGold(int.Parse(player_data[26]),DOS.dev_ship_list[int.Parse(player_data[0])],int.Parse(player_data[27]),DOS.earth_level) + franchise_name;
                item_text3 = NameData.DOCK_NOP + int.Parse(player_data[28]);
                item_text4 = NameData.DOCK_NUM + DOS.consortship_list[int.Parse(player_data[0])];
                int group_no = 0;
                if(DOS.consortship_group_list.ContainsKey(int.Parse(player_data[0]))){
                    group_no = DOS.consortship_group_list[int.Parse(player_data[0])];
                }
                // A ship with no entry in consortship_group_list shows group 0.
                item_text5 = NameData.DOCK_TEAM + NameData.GROUP[group_no];
                item_text6 = NameData.NAME_ARMOR1 + player_data[5] + NameData.PLUS + DOS.dev_ship_list[int.Parse(player_data[0])];
                // At or above the limit, the cost line is replaced by the error text, so the row
                // shows why no more ships can be added.
                if(DOS.consortship_list[int.Parse(player_data[0])] >= consort_limit){//所持数上限設定
                    item_text2 = NameData.ERROR_SHIP_CHK;
                }
            }

            // The default image is 70 by 70. The listed ship numbers get a tall image 50 wide and
            // 100 high, and 64128 gets a wide one 100 wide and 50 high.
            float item_px = 70f;
            float item_py = 70f;

            if(int.Parse(player_data[0]) == 16||  int.Parse(player_data[0]) == 32 ||  int.Parse(player_data[0]) == 64 ||  int.Parse(player_data[0]) == 128 ||  int.Parse(player_data[0]) == 256 || int.Parse(player_data[0]) == 576 || int.Parse(player_data[0]) == 960){//機体サイズ大
                item_px = 50f;
                item_py = 100f;
            }

            if(int.Parse(player_data[0]) == 64128){
                item_px = 100f;
                item_py = 50f;                
            }

            // The texts shift by one slot: item_text goes to Text1, item_text1 to Text2, and so on
            // up to item_text7 in Text8. Height is passed before width, matching dispItem's
            // parameter order.
            dispItem(item_image,item_py,item_px,item_text,item_text1,item_text2,item_text3,item_text4,item_text5,item_text6,item_text7,item_key);
        }
	
    }

	/// <summary>
	/// Creates one row under this panel and fills it by matching the names of the prefab's direct
	/// children. A child whose name isn't listed keeps its prefab values, and nested children are
	/// not searched.
	/// </summary>
	private void dispItem(Sprite item_image1,float h,float w,string item_text1,string item_text2,string item_text3,string item_text4,string item_text5,string item_text6,string item_text7,string item_text8,string item_key){

		var item = Instantiate(prefab);
		// worldPositionStays is false, so the row keeps its prefab local values and is placed by
		// the panel's layout rather than keeping its world position.
		item.SetParent(this.transform,false);

		// The Key text holds the ship number that ScrollControllerBase2 reads back when a button is
		// pressed.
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
				// The button gets its label from NameData.DOCK_SET and the same black background
				// and white text on every row.
				button.GetComponentInChildren< UnityEngine.UI.Text >().text = NameData.DOCK_SET;
				button.GetComponent<Image>().color = Colors.Black;
				button.GetComponentInChildren< UnityEngine.UI.Text >().color = Colors.White;
			}
		}

	}

    /// <summary>
    /// Destroy is deferred to the end of the frame, so the old rows stay children of the panel for
    /// the rest of the current call.
    /// </summary>
    private void removeAllItem(){
		foreach(Transform child in this.transform){
			Destroy(child.gameObject);
		}
	}

}

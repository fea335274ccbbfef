/*
 * Builds a list with one panel per run of the same weapon type for one slot. WeaponList walks the
 * sorted rows and keeps the owned ones. It adds a panel only when a row's type differs from that
 * of the last panel, which weapon_type_x tracks. Each panel shows the type label, and its button
 * text is picked by the type's entry in DataObjectScript.weapon_type_out_list. The hidden key
 * holds the weapon type number, not the weapon number. The prefab's children are matched with the
 * same EW name constants.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerFW : MonoBehaviour {

	private DataObjectScript DOS;

	[SerializeField]
	private RectTransform prefab;

	public Shot1 weapon_info;
	private string[] weapon_data = new string[99];
	/// <summary>
	/// Type of the last panel added; -1 means none yet, so the first owned row gets a panel as long
	/// as no type number is -1.
	/// </summary>
	private int weapon_type_x = -1;

	// Use this for initialization
	void Start () {
		DOS = FindObjectOfType<DataObjectScript>();
	}
	
	public void WeaponList(int weapon_type)
	{
		// Reset on each rebuild so that a type shown in an earlier list is not suppressed.
		weapon_type_x = -1;
		DOS = FindObjectOfType<DataObjectScript>();
		removeAllItem();
		
		string[][] this_weapon_list; 
		this_weapon_list = WeaponData.getWeaponDataSortList(weapon_type);
		
		for(int i = 0; i < this_weapon_list.Length; i++ )
		{
			weapon_data = this_weapon_list[i];
			WeaponList2(weapon_type);
		}
		
	}
	
	/// <summary>
	/// Ownership is checked directly against the DataObjectScript lists. Rows the player does not
	/// own, and unknown slot values, add nothing.
	/// </summary>
	public void WeaponList2(int weapon_type)
	{		
		int weapon_num = int.Parse(weapon_data[StashScene.WEAPON_DATA_NO]);
		int w_skill_level = 0;
		int w_power_plus = 0;
		
		if(weapon_type == EquipScript.MAIN_WEP &&
		   DOS.main_weapon_list.ContainsKey(weapon_num))
		{
			w_skill_level = DOS.main_weapon_list[weapon_num];
			w_power_plus = FunctionScript.getPlusPower(int.Parse(weapon_data[StashScene.WEAPON_BASE_POWER])
			                                           ,DOS.main_weapon_list[int.Parse(weapon_data[StashScene.WEAPON_DATA_NO])]
			                                           );
			// Only consecutive repeats are suppressed. Types 0, 0, 1, 0 in row order give panels
			// for 0, 1 and 0 again, so getting one panel per type depends on the sort grouping
			// types together.
			if(weapon_type_x !=  int.Parse(weapon_data[StashScene.WEAPON_TYPE]))
			{
				WeaponList3(weapon_type, w_skill_level, w_power_plus);
				weapon_type_x =  int.Parse(weapon_data[StashScene.WEAPON_TYPE]);
			}

		}
		else if(weapon_type == EquipScript.SUB_WEP &&
		        DOS.sub_weapon_list.ContainsKey(weapon_num))
		{
			w_skill_level = DOS.sub_weapon_list[weapon_num];
			w_power_plus = FunctionScript.getPlusPower(int.Parse(weapon_data[StashScene.WEAPON_BASE_POWER])
			                                           ,DOS.sub_weapon_list[int.Parse(weapon_data[StashScene.WEAPON_DATA_NO])]
			                                           );
			if(weapon_type_x !=  int.Parse(weapon_data[StashScene.WEAPON_TYPE]))
			{
				WeaponList3(weapon_type, w_skill_level, w_power_plus);
				weapon_type_x =  int.Parse(weapon_data[StashScene.WEAPON_TYPE]);
			}
			
		}
		else if(weapon_type == EquipScript.BURA_WEP &&
		        DOS.barrage_weapon_list.ContainsKey(weapon_num))
		{
			w_skill_level = DOS.barrage_weapon_list[weapon_num];
			w_power_plus = FunctionScript.getPlusPower(int.Parse(weapon_data[StashScene.WEAPON_BASE_POWER])
			                                           ,DOS.barrage_weapon_list[int.Parse(weapon_data[StashScene.WEAPON_DATA_NO])]
			                                           );
			if(weapon_type_x !=  int.Parse(weapon_data[StashScene.WEAPON_TYPE]))
			{
				WeaponList3(weapon_type, w_skill_level, w_power_plus);
				weapon_type_x =  int.Parse(weapon_data[StashScene.WEAPON_TYPE]);
			}
			
		}
		
	}
	
	private void WeaponList3(int weapon_type, int level, int power_plus)
	{
		
		Sprite item_image1 = weapon_info.ShotSpriteArray[int.Parse(weapon_data[StashScene.WEAPON_PATTERN])];		
		float item_h = PanelParts.FW_OP_IMAGE_H;
		float item_w = PanelParts.FW_OP_IMAGE_W;		
		// Only the first text has content, the type label; the other text slots are blank.
		string item_text1 = NameData.EQUIP_NAME[1]+NameData.WEAPON_TYPE[int.Parse(weapon_data[StashScene.WEAPON_TYPE])];
		string item_text2 = string.Empty;
		string item_text3 = string.Empty;
		string item_text4 = string.Empty;
		string item_text5 = string.Empty;
		string item_text6 = string.Empty;
		string item_text7 = string.Empty;

		// Looked up by type and used in dispItem to choose the button label, so DOCK_F_SET needs
		// an entry for each value stored here.
		int item_out = DOS.weapon_type_out_list[int.Parse(weapon_data[StashScene.WEAPON_TYPE])];

		
		// The type number is the key that ScrollControllerFW2 reads back and toggles.
		string item_key = weapon_data[StashScene.WEAPON_TYPE];      
		
		// Arguments are positional: item_text6 and item_text7 fill the seventh and eighth text
		// slots, and both are empty here.
		dispItem(
			item_image1
			,item_h
			,item_w
			,item_text1
			,item_text2
			,item_text3
			,item_text4
			,item_text5
			,string.Empty
			,item_text6
			,item_text7
			,item_key
			,item_out
			
		);
	}
	
	private void dispItem(
		Sprite item_image1
		,float h
		,float w
		,string item_text1
		,string item_text2
		,string item_text3
		,string item_text4
		,string item_text5
		,string item_text6
		,string item_text7
		,string item_text8
		,string item_key
		,int item_out
		
		)
	{
		
		
		RectTransform item =	Instantiate(prefab);
		// Passing false keeps the prefab's local layout values under the list.
		item.SetParent(this.transform, false);
		
		// Only direct children are matched by name; unmatched children keep their prefab content.
		foreach (Transform child in item) {
			if(child.name == PanelParts.Name_EW_OP_IMAGE1)
			{
				Image image1 = child.transform.gameObject.GetComponent<Image> ();
				image1.sprite = item_image1;
				image1.rectTransform.sizeDelta = new Vector2(w,h);
			}
			
			if(child.name == PanelParts.Name_EW_OP_TEXT1)
			{
				Text text1 = child.transform.gameObject.GetComponent<Text> ();
				text1.text = item_text1;
			}
			
			if(child.name == PanelParts.Name_EW_OP_TEXT2)
			{
				Text text2 = child.transform.gameObject.GetComponent<Text> ();
				text2.text = item_text2;
			}
			
			if(child.name == PanelParts.Name_EW_OP_TEXT3)
			{
				Text text3 = child.transform.gameObject.GetComponent<Text> ();
				text3.text = item_text3;
			}
			
			if(child.name == PanelParts.Name_EW_OP_TEXT4)
			{
				Text text4 = child.transform.gameObject.GetComponent<Text> ();
				text4.text = item_text4;
			}
			
			if(child.name == PanelParts.Name_EW_OP_TEXT5)
			{
				Text text5 = child.transform.gameObject.GetComponent<Text> ();
				text5.text = item_text5;
			}
			
			if(child.name == PanelParts.Name_EW_OP_TEXT6)
			{
				Text text6 = child.transform.gameObject.GetComponent<Text> ();
				text6.text = item_text6;
			}
			
			if(child.name == PanelParts.Name_EW_OP_TEXT7)
			{
				Text text7 = child.transform.gameObject.GetComponent<Text> ();
				text7.text = item_text7;
			}
			
			if(child.name == PanelParts.Name_EW_OP_TEXT8)
			{
				Text text8 = child.transform.gameObject.GetComponent<Text> ();
				text8.text = item_text8;
			}
			if(child.name == PanelParts.Name_EW_OP_SELECT_KEY)
			{
				Text select_key = child.transform.gameObject.GetComponent<Text> ();
				select_key.text = item_key;
			}
			
			if(child.name == PanelParts.Name_EW_OP_SELECT)
			{
				Button submit = child.transform.gameObject.GetComponent<Button> ();
				// The label reflects the type's out-list value at the moment the panel is built.
				submit.GetComponentInChildren<Text>().text = NameData.DOCK_F_SET[item_out];
				submit.GetComponent<Image>().color = Colors.Black;
				submit.GetComponentInChildren<Text>().color = Colors.White;
			}
			
		}
		
	}
	
	/// <summary>
	/// Old panels stay in place until the end of the frame, because Destroy is deferred.
	/// </summary>
	private void removeAllItem()
	{
		foreach(Transform child in this.transform)
		{
			Destroy(child.gameObject);
		}
	}


}

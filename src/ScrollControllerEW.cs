/*
 * Builds a scrolling list of the player's owned weapons for one weapon slot. WeaponList clears the
 * list and walks the sorted rows from WeaponData, storing each row in the shared weapon_data field
 * before calling WeaponList2. WeaponList2 keeps only rows the player owns in DataObjectScript and
 * reads their stored level and extra power. WeaponList3 turns the row into display strings.
 * dispItem then instantiates the prefab under this transform and fills its named children,
 * including a hidden key that holds the weapon data number.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerEW : MonoBehaviour {

	private DataObjectScript DOS;

	[SerializeField]
	private RectTransform prefab;



	public Shot1 weapon_info;
	/// <summary>
	/// Current weapon row, read through the StashScene column constants. WeaponList overwrites it
	/// for each row, so WeaponList2 and WeaponList3 always read whichever row was assigned last.
	/// </summary>
	private string[] weapon_data = new string[99];

	// Use this for initialization
	void Start () {
		DOS = FindObjectOfType<DataObjectScript>();
	}
	
	public void WeaponList(int weapon_type)
	{
		// Looked up again here, not only in Start, so a call made before Start has run still has a
		// data object.
		DOS = FindObjectOfType<DataObjectScript>();
		// Destroy only removes the old panels at the end of the frame, so for the rest of this
		// frame the new panels are appended after them.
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
	/// Public, but it depends on weapon_data having been set first. A row whose data number is not
	/// among the player's weapons for this slot adds no panel, and neither does a weapon_type that
	/// matches none of the three slot constants.
	/// </summary>
	public void WeaponList2(int weapon_type)
	{

		int weapon_num = int.Parse(weapon_data[StashScene.WEAPON_DATA_NO]);
		int w_skill_level = 0;
		int w_power_plus = 0;
		
		if(weapon_type == EquipScript.MAIN_WEP &&
		   FunctionScript.getWeaponHaveList(DOS, weapon_type).ContainsKey(weapon_num))
		{
			w_skill_level = DOS.main_weapon_list[weapon_num];
			// Extra power is derived from the base power column and the weapon's stored value. The
			// second lookup uses the same key as weapon_num.
			w_power_plus = FunctionScript.getPlusPower(int.Parse(weapon_data[StashScene.WEAPON_BASE_POWER])
			                                           ,DOS.main_weapon_list[int.Parse(weapon_data[StashScene.WEAPON_DATA_NO])]
			                                           );
			WeaponList3(weapon_type, w_skill_level, w_power_plus);

		}
		else if(weapon_type == EquipScript.SUB_WEP &&
		        FunctionScript.getWeaponHaveList(DOS, weapon_type).ContainsKey(weapon_num))
		{
			w_skill_level = DOS.sub_weapon_list[weapon_num];
			w_power_plus = FunctionScript.getPlusPower(int.Parse(weapon_data[StashScene.WEAPON_BASE_POWER])
			                                           ,DOS.sub_weapon_list[int.Parse(weapon_data[StashScene.WEAPON_DATA_NO])]
			                                           );			
			WeaponList3(weapon_type, w_skill_level, w_power_plus);
			
		}
		else if(weapon_type == EquipScript.BURA_WEP &&
		        FunctionScript.getWeaponHaveList(DOS, weapon_type).ContainsKey(weapon_num))
		{
			w_skill_level = DOS.barrage_weapon_list[weapon_num];
			w_power_plus = FunctionScript.getPlusPower(int.Parse(weapon_data[StashScene.WEAPON_BASE_POWER])
			                                           ,DOS.barrage_weapon_list[int.Parse(weapon_data[StashScene.WEAPON_DATA_NO])]
			                                           );			
			WeaponList3(weapon_type, w_skill_level, w_power_plus);
			
		}
		
	}

	private void WeaponList3(int weapon_type, int level, int power_plus)
	{
		
		Sprite item_image1 = weapon_info.ShotSpriteArray[int.Parse(weapon_data[StashScene.WEAPON_PATTERN])];
		
		float item_h = PanelParts.EW_OP_IMAGE_H;
		float item_w = PanelParts.EW_OP_IMAGE_W;
		
		// First line: the weapon name, a label, then the level read from the player's list.
		string item_text1 = weapon_data[StashScene.WEAPON_NAME]+NameData.EQUIP_NAME[12]+level;
		string item_text2 = NameData.EQUIP_NAME[1]+NameData.WEAPON_TYPE[int.Parse(weapon_data[StashScene.WEAPON_TYPE])];
		string item_text3 = NameData.EQUIP_NAME[4]+int.Parse(weapon_data[StashScene.WEAPON_BASE_POWER])+NameData.PLUS+power_plus;
		// The shown interval is the base interval times the speed, so the strings "2" and "0.5"
		// give 1.
		string item_text4 = NameData.EQUIP_NAME[17]+float.Parse(weapon_data[StashScene.WEAPON_BASE_INTERVAL])*
			float.Parse(weapon_data[StashScene.WEAPON_SPEED]);
		string item_text7 = NameData.EQUIP_NAME[9]+int.Parse(weapon_data[StashScene.WEAPON_BULLET_NUM]);
		string item_text8 = NameData.EQUIP_NAME[11]+int.Parse(weapon_data[StashScene.WEAPON_WEIGHT]);
		// Reads column 9 by its literal index rather than through a StashScene constant. The sixth
		// text slot is passed an empty string.
		string item_text5 = NameData.EQUIP_NAME[7]+float.Parse(weapon_data[9]);
		// The data number goes into the select-key child and is read back when this entry is
		// chosen.
		string item_key = weapon_data[StashScene.WEAPON_DATA_NO];      
		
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
			,item_text7
			,item_text8
			,item_key
			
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
		
		)
	{
		
	
		RectTransform item =	Instantiate(prefab);
		// Passing false keeps the prefab's local position, rotation and scale under the list
		// rather than its world placement.
		item.SetParent(this.transform, false);
		
		// Only the panel's direct children are matched by name. A child whose name matches none of
		// the constants is left unchanged.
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

			// Every panel's select button gets the same label, a black background and white text.
			if(child.name == PanelParts.Name_EW_OP_SELECT)
			{
				Button submit = child.transform.gameObject.GetComponent<Button> ();
				submit.GetComponentInChildren<Text>().text = NameData.DOCK_SET;
				submit.GetComponent<Image>().color = Colors.Black;
				submit.GetComponentInChildren<Text>().color = Colors.White;
			}

		}
		
	}

	/// <summary>
	/// Called by WeaponList before rebuilding; removes every direct child of the list.
	/// </summary>
	private void removeAllItem()
	{
		foreach(Transform child in this.transform)
		{
			Destroy(child.gameObject);
		}
	}

}

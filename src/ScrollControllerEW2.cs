/*
 * Handles choosing a weapon from a list entry: it reads the number in this GameObject's select-key
 * child and stores it as the main, sub or barrage weapon according to DataObjectScript.equip_mode.
 * It then has EquipScript rewrite its data and close the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerEW2 : MonoBehaviour {

	DataObjectScript DOS;

	// Use this for initialization
	void Start () {
	
	}
	
	public void choiceWeaponAction()
	{
		DOS = FindObjectOfType<DataObjectScript>();

		int selected = 0;
		foreach(Transform child in this.gameObject.transform)
		{
			if(child.name == PanelParts.Name_EW_OP_SELECT_KEY)
			{
				Text select_key = child.transform.gameObject.GetComponent<Text> ();
				selected = int.Parse(select_key.text);
				if(DOS.equip_mode == EquipScript.MAIN_WEP)
				{
					DOS.main_weapon_no = selected;
				}else if(DOS.equip_mode == EquipScript.SUB_WEP)
				{
					DOS.sub_weapon_no = selected;
				}else if(DOS.equip_mode == EquipScript.BURA_WEP)
				{
					DOS.barrage_weapon_no = selected;
				}
			}
		}
		// Runs even when no select-key child was found, in which case no weapon number was
		// changed.
		FindObjectOfType<EquipScript>().dataRewrite();
		FindObjectOfType<EquipScript>().closePanel();

	}
}

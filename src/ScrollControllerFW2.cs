/*
 * Toggles one weapon type's entry in DataObjectScript.weapon_type_out_list. The number in this
 * GameObject's select-key child picks the entry. A value of 1 becomes 0 and any other value
 * becomes 1. EquipScript.readFList is then called, and the panel stays open.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerFW2 : MonoBehaviour {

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
				if(DOS.weapon_type_out_list[selected] == 1)
				{
					DOS.weapon_type_out_list[selected] = 0;
				}else{
					DOS.weapon_type_out_list[selected] = 1;
				}

			}
		}


		FindObjectOfType<EquipScript>().readFList();
	}

}

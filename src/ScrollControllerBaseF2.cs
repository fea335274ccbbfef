/*
 * Toggles a ship type's exclusion flag, chosen by the row's Key text, and rebuilds the type list
 * through SpaceBase.readFList.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerBaseF2 : MonoBehaviour {
	private DataObjectScript DOS;
	void Start () {
	}

	//除外設定切替
	public void choiceShipTypeAction(){

		DOS = FindObjectOfType<DataObjectScript>();
		int ship_type = 0;
		foreach(Transform child in this.gameObject.transform){
			if(child.name == "Key"){
				var c = child.transform.gameObject.GetComponent<Text>();
				ship_type = int.Parse(c.text);
				//除外OKのリストを更新する
				if(DOS.ship_type_out_list[ship_type] == 1){
					// A flag of 1 becomes 0; any other value, including 0, becomes 1.
					DOS.ship_type_out_list[ship_type] = 0;
				}else{
					DOS.ship_type_out_list[ship_type] = 1;
				}
				
			}
		}
		FindObjectOfType<SpaceBase>().readFList();
	}

}

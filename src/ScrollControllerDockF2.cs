/*
 * Toggles one ship type's entry in DOS.ship_type_out_list, using the number parsed from the child
 * Text named Key, then calls SpaceDock.readFList even if no Key child was found.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class ScrollControllerDockF2 : MonoBehaviour {

	DataObjectScript DOS;

	void Start () {
	
	}

	public void choiceShipTypeAction(){
		DOS = FindObjectOfType<DataObjectScript> ();
		int ship_type_no = 0;
		foreach (Transform child in this.gameObject.transform){
			if (child.name == "Key"){
				Text keyText = child.transform.gameObject.GetComponent<Text> ();
				ship_type_no = int.Parse (keyText.text);
				if (DOS.ship_type_out_list [ship_type_no] == 1) {
					DOS.ship_type_out_list [ship_type_no] = 0;
				} else {
					DOS.ship_type_out_list [ship_type_no] = 1;
				}
			}
		}
		FindObjectOfType<SpaceDock> ().readFList ();
	}
}

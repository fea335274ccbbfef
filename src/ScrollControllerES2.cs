/*
 * Makes the sub ship numbered by the child Text named Key the current DOS.subship_no, then calls
 * EquipSubShip.dataRewrite and closePanel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class ScrollControllerES2 : MonoBehaviour {

	DataObjectScript DOS;

	void Start () {
	
	}

	public void choiceShipAction(){
		DOS = FindObjectOfType<DataObjectScript> ();
		int ship_no = 0;
		foreach (Transform child in this.gameObject.transform){
			if (child.name == "Key"){
				Text keyText = child.transform.gameObject.GetComponent<Text> ();
				ship_no = int.Parse (keyText.text);
				DOS.subship_no = ship_no;
			}
		}
		// These calls run even when no Key child was found, leaving subship_no unchanged.
		FindObjectOfType<EquipSubShip> ().dataRewrite ();
		FindObjectOfType<EquipSubShip> ().closePanel ();
	}
}

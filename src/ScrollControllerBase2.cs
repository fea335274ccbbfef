/*
 * Button handlers for one row of the ship list. Each reads the row's Key text as a ship number,
 * stores it in the shared DOS.consortship_no and then calls SpaceBase, whose methods take no
 * argument.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerBase2 : MonoBehaviour {
	private DataObjectScript DOS;
	void Start () {
	}

	//新規乗船
	public void choiceShipAction(){

		// int.Parse throws if the Key text isn't a whole number. If there is no Key child,
		// consortship_no is left unchanged.
		DOS = FindObjectOfType<DataObjectScript>();
		int consortship_tmp = 0;
		foreach(Transform child in this.gameObject.transform){
			if(child.name == "Key"){
				var c = child.transform.gameObject.GetComponent<Text>();
				consortship_tmp = int.Parse(c.text);
				DOS.consortship_no = consortship_tmp;
			}
		}
		// dataRewrite runs before closePanel, and both run after the ship number has been stored.
		FindObjectOfType<SpaceBase>().dataRewrite();
		FindObjectOfType<SpaceBase>().closePanel();

	}

	//機体追加
	public void plusShipAction(){

		DOS = FindObjectOfType<DataObjectScript>();
		int consortship_tmp = 0;
		foreach(Transform child in this.gameObject.transform){
			if(child.name == "Key"){
				var c = child.transform.gameObject.GetComponent<Text>();
				consortship_tmp = int.Parse(c.text);
				DOS.consortship_no = consortship_tmp;
			}
		}
		// readShip follows PlusShip; minusShipAction uses the same order with MinusShip.
		FindObjectOfType<SpaceBase>().PlusShip();
		FindObjectOfType<SpaceBase>().readShip();
	}

	//機体削除
	public void minusShipAction(){

		DOS = FindObjectOfType<DataObjectScript>();
		int consortship_tmp = 0;
		foreach(Transform child in this.gameObject.transform){
			if(child.name == "Key"){
				var c = child.transform.gameObject.GetComponent<Text>();
				consortship_tmp = int.Parse(c.text);
				DOS.consortship_no = consortship_tmp;
			}
		}
		FindObjectOfType<SpaceBase>().MinusShip();
		FindObjectOfType<SpaceBase>().readShip();

	}



}

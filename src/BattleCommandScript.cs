/*
 * Drives a battle command panel for the group selected by DOS.command_id, which runs from 0 to 4.
 * Start finds the shared DataObjectScript and PlayerShip and binds the panel's child controls by
 * name. It then fills in their labels, hides formation buttons not yet unlocked by earth_level,
 * hides the formation and weapon rows for group 4, and paints the panel once. setTarget,
 * setFormation and setWeapons store a change, through playerShip or directly in DOS, and then call
 * setDisplay. setDisplay sets all controls to Colors.Dimgray and marks the current selections with
 * Colors.White.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleCommandScript : MonoBehaviour {
	/// <summary>
	/// Shared data object; command_id picks which group's target, formation and weapon fields every
	/// method reads and writes.
	/// </summary>
	DataObjectScript DOS;
	PlayerShip playerShip;
	GameObject BattleCommandPanel;
	Text BCTitle;
	Text BCTarget;
	Text BCFormation;
	Text BCWeapon;
	/// <summary>
	/// Target buttons 0 to 6 match target_obj values 0 to 6 in setDisplay, and their labels come
	/// from AUTO_ARRAY at the same index.
	/// </summary>
	Button TargetButton0;
	Button TargetButton1;
	Button TargetButton2;
	Button TargetButton3;
	Button TargetButton4;
	Button TargetButton5;
	Button TargetButton6;
	Text TargetButton0T;
	Text TargetButton1T;
	Text TargetButton2T;
	Text TargetButton3T;
	Text TargetButton4T;
	Text TargetButton5T;
	Text TargetButton6T;
	/// <summary>
	/// Formation buttons 0 to 9 match move_set values 0 to 9; Start hides 1 to 9 below their
	/// earth_level thresholds.
	/// </summary>
	Button FMButton0;
	Button FMButton1;
	Button FMButton2;
	Button FMButton3;
	Button FMButton4;
	Button FMButton5;
	Button FMButton6;
	Button FMButton7;
	Button FMButton8;
	Button FMButton9;
	/// <summary>
	/// Main, sub and barrage buttons match indices 0, 1 and 2 of the selected group's weapon_mode
	/// array.
	/// </summary>
	Button BCMainButton;
	Button BCSubButton;
	Button BCBarrageButton;
	Text BCMainButtonT;
	Text BCSubButtonT;
	Text BCBarrageButtonT;
	
	// Use this for initialization
	void Start () {
		// Each lookup returns the first active object of that type. The methods below use DOS and
		// playerShip directly, so both must exist in the scene when Start runs.
		DOS = GameObject.FindObjectOfType(typeof(DataObjectScript)) as DataObjectScript;
		playerShip = GameObject.FindObjectOfType(typeof(PlayerShip)) as PlayerShip;
		//Transformの中にある子オブジェクトを探す
		foreach(Transform child in this.gameObject.transform){
			
			if(child.name == "BattleCommandPanel"){
				BattleCommandPanel = child.gameObject;
				foreach(Transform grandson in child){
					
					if(grandson.name == "BCTitle"){
						BCTitle = grandson.gameObject.GetComponent<Text>();
						// The title is computed only here, so it shows the subship counts at
						// Start; setDisplay and the setters do not refresh it.
						BCTitle.text = setBattleCommandTitle();
					}
					if(grandson.name == "BCTarget"){
						BCTarget = grandson.gameObject.GetComponent<Text>();
						BCTarget.text = NameData.BATTLE_COMMAND[2];
					}
					if(grandson.name == "BCFormation"){
						BCFormation = grandson.gameObject.GetComponent<Text>();
						BCFormation.text = NameData.BATTLE_COMMAND[3];
					}
					if(grandson.name == "BCWeapon"){
						BCWeapon = grandson.gameObject.GetComponent<Text>();
						BCWeapon.text = NameData.BATTLE_COMMAND[4];
					}
					if(grandson.name == "TargetButton0"){
						TargetButton0 = grandson.transform.gameObject.GetComponent<Button>();
						// The label Text is taken from the button's first child, so the label must
						// be child 0.
						TargetButton0T = grandson.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
						TargetButton0T.text = NameData.AUTO_ARRAY[0];
					}
					if(grandson.name == "TargetButton1"){
						TargetButton1 = grandson.transform.gameObject.GetComponent<Button>();
						TargetButton1T = grandson.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
						TargetButton1T.text = NameData.AUTO_ARRAY[1];
					}
					if(grandson.name == "TargetButton2"){
						TargetButton2 = grandson.transform.gameObject.GetComponent<Button>();
						TargetButton2T = grandson.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
						TargetButton2T.text = NameData.AUTO_ARRAY[2];
					}
					if(grandson.name == "TargetButton3"){
						TargetButton3 = grandson.transform.gameObject.GetComponent<Button>();
						TargetButton3T = grandson.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
						TargetButton3T.text = NameData.AUTO_ARRAY[3];
					}
					if(grandson.name == "TargetButton4"){
						TargetButton4 = grandson.transform.gameObject.GetComponent<Button>();
						TargetButton4T = grandson.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
						TargetButton4T.text = NameData.AUTO_ARRAY[4];
					}
					if(grandson.name == "TargetButton5"){
						TargetButton5 = grandson.transform.gameObject.GetComponent<Button>();
						TargetButton5T = grandson.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
						TargetButton5T.text = NameData.AUTO_ARRAY[5];
					}
					if(grandson.name == "TargetButton6"){
						TargetButton6 = grandson.transform.gameObject.GetComponent<Button>();
						TargetButton6T = grandson.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
						TargetButton6T.text = NameData.AUTO_ARRAY[6];
					}
					// Formation buttons receive no label text here; only their colors change
					// later.
					if(grandson.name == "FMButton0"){
						FMButton0 = grandson.transform.gameObject.GetComponent<Button>();
					}
					if(grandson.name == "FMButton1"){
						FMButton1 = grandson.transform.gameObject.GetComponent<Button>();
					}
					if(grandson.name == "FMButton2"){
						FMButton2 = grandson.transform.gameObject.GetComponent<Button>();
					}
					if(grandson.name == "FMButton3"){
						FMButton3 = grandson.transform.gameObject.GetComponent<Button>();
					}
					if(grandson.name == "FMButton4"){
						FMButton4 = grandson.transform.gameObject.GetComponent<Button>();
					}
					if(grandson.name == "FMButton5"){
						FMButton5 = grandson.transform.gameObject.GetComponent<Button>();
					}
					if(grandson.name == "FMButton6"){
						FMButton6 = grandson.transform.gameObject.GetComponent<Button>();
					}
					if(grandson.name == "FMButton7"){
						FMButton7 = grandson.transform.gameObject.GetComponent<Button>();
					}
					if(grandson.name == "FMButton8"){
						FMButton8 = grandson.transform.gameObject.GetComponent<Button>();
					}
					if(grandson.name == "FMButton9"){
						FMButton9 = grandson.transform.gameObject.GetComponent<Button>();
					}
					if(grandson.name == "BCMainButton"){
						BCMainButton = grandson.transform.gameObject.GetComponent<Button>();
						BCMainButtonT = grandson.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
						BCMainButtonT.text = NameData.GAMESCENE_TITLE[0];
					}
					if(grandson.name == "BCSubButton"){
						BCSubButton = grandson.transform.gameObject.GetComponent<Button>();
						BCSubButtonT = grandson.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
						BCSubButtonT.text = NameData.GAMESCENE_TITLE[1];
					}
					if(grandson.name == "BCBarrageButton"){
						BCBarrageButton = grandson.transform.gameObject.GetComponent<Button>();
						BCBarrageButtonT = grandson.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
						BCBarrageButtonT.text = NameData.GAMESCENE_TITLE[2];
					}
				}
			}
		}
		// Higher earth_level unlocks more formation buttons. Example: earth_level 12 hides
		// FMButton4 to FMButton9 (12 is below 13, 18, 23, 28, 33 and 38) and keeps 1 to 3 (12 is
		// not below 11, 8 or 2). FMButton0 has no threshold.
		if(DOS.earth_level < 38){
			FMButton9.gameObject.SetActive(false);
		}
		if(DOS.earth_level < 33){
			FMButton8.gameObject.SetActive(false);
		}
		if(DOS.earth_level < 28){
			FMButton7.gameObject.SetActive(false);
		}
		if(DOS.earth_level < 23){
			FMButton6.gameObject.SetActive(false);
		}
		if(DOS.earth_level < 18){
			FMButton5.gameObject.SetActive(false);
		}
		if(DOS.earth_level < 13){
			FMButton4.gameObject.SetActive(false);
		}
		if(DOS.earth_level < 11){
			FMButton3.gameObject.SetActive(false);
		}
		if(DOS.earth_level < 8){
			FMButton2.gameObject.SetActive(false);
		}
		if(DOS.earth_level < 2){
			FMButton1.gameObject.SetActive(false);
		}
		// Group 4 shows only the target row. setDisplay still colors the hidden buttons, which has
		// no visible effect.
		if(DOS.command_id == 4){
			BCWeapon.gameObject.SetActive(false);
			BCFormation.gameObject.SetActive(false);
			FMButton9.gameObject.SetActive(false);
			FMButton8.gameObject.SetActive(false);
			FMButton7.gameObject.SetActive(false);
			FMButton6.gameObject.SetActive(false);
			FMButton5.gameObject.SetActive(false);
			FMButton4.gameObject.SetActive(false);
			FMButton3.gameObject.SetActive(false);
			FMButton2.gameObject.SetActive(false);
			FMButton1.gameObject.SetActive(false);
			FMButton0.gameObject.SetActive(false);
			BCMainButton.gameObject.SetActive(false);
			BCSubButton.gameObject.SetActive(false);
			BCBarrageButton.gameObject.SetActive(false);
		}
		// First paint of the selection colors; the setters below repeat it after each change.
		setDisplay();
	}

	/// <summary>
	/// Builds the title from the group name, current/total counts and the rounded percentage, with
	/// the separators taken from NameData.
	/// </summary>
	public string setBattleCommandTitle(){
		float total = 0.0f;
		float current = 0.0f;
		float convert_percent = 0.0f;
		// Runs before any count is read, so whatever it updates in playerShip is visible to the
		// reads below.
		playerShip.countSubship(false);
		// command_id 0, 2 and 3 read index 0, 1 and 2 of init_subship_num and current_subship_num.
		// Group 1 instead uses the max_sub_ship_out and current_sub_ship_have pair, and group 4 is
		// fixed at 1 of 1, giving 100%.
		if(DOS.command_id == 0){
			total = playerShip.init_subship_num[0];
			current = playerShip.current_subship_num[0];
		}else if(DOS.command_id == 1){
			total = playerShip.max_sub_ship_out;
			current = playerShip.current_sub_ship_have;
		}else if(DOS.command_id == 2){
			total = playerShip.init_subship_num[1];
			current = playerShip.current_subship_num[1];
		}else if(DOS.command_id == 3){
			total = playerShip.init_subship_num[2];
			current = playerShip.current_subship_num[2];
		}else if(DOS.command_id == 4){
			total = 1;
			current = 1;
		}
		// When total is 0, the percentage stays 0 and no division happens. Example: 3 of 7 gives
		// 42.857..., which Mathf.Round turns into 43.
		if(total > 0){
			convert_percent = (current/total)*100;
		}
		// Whole float counts print without decimals, so 3 and 7 appear as "3" and "7" in the
		// string.
		return NameData.GROUP1[DOS.command_id]+NameData.BATTLE_COMMAND[0]+current+NameData.SRASH+total+NameData.BATTLE_COMMAND[1]+Mathf.Round(convert_percent)+NameData.PER;
	}

	/// <summary>
	/// Moves the command camera to the drag object's x and y at z -10 and copies the main camera's
	/// orthographic size, so both views frame the same area. It then repaints all target, formation
	/// and weapon controls from the values in DOS.
	/// </summary>
	public void setDisplay(){
		MouseDrag2 mouseDrag = GameObject.FindObjectOfType(typeof(MouseDrag2)) as MouseDrag2;
		Transform mouseDragTransform = mouseDrag.transform;
		Vector3 mouseDragPos = mouseDragTransform.position;
		BattleCommandCameraScript battleCommandCamera = GameObject.FindObjectOfType(typeof(BattleCommandCameraScript)) as BattleCommandCameraScript;
		battleCommandCamera.transform.position = new Vector3(mouseDragPos.x,mouseDragPos.y,-10);
		battleCommandCamera.GetComponent<Camera>().orthographicSize = mouseDrag.main_camera.orthographicSize;
		// Everything is reset to Colors.Dimgray first. Each if-chain below then whitens at most
		// one target and one formation button, so a previous selection never stays lit.
		BtnStateColorChange(TargetButton0,false);
		BtnStateColorChange(TargetButton1,false);
		BtnStateColorChange(TargetButton2,false);
		BtnStateColorChange(TargetButton3,false);
		BtnStateColorChange(TargetButton4,false);
		BtnStateColorChange(TargetButton5,false);
		BtnStateColorChange(TargetButton6,false);
		TxtStateColorChange(TargetButton0T,false);
		TxtStateColorChange(TargetButton1T,false);
		TxtStateColorChange(TargetButton2T,false);
		TxtStateColorChange(TargetButton3T,false);
		TxtStateColorChange(TargetButton4T,false);
		TxtStateColorChange(TargetButton5T,false);
		TxtStateColorChange(TargetButton6T,false);
		BtnStateColorChange(FMButton0,false);
		BtnStateColorChange(FMButton1,false);
		BtnStateColorChange(FMButton2,false);
		BtnStateColorChange(FMButton3,false);
		BtnStateColorChange(FMButton4,false);
		BtnStateColorChange(FMButton5,false);
		BtnStateColorChange(FMButton6,false);
		BtnStateColorChange(FMButton7,false);
		BtnStateColorChange(FMButton8,false);
		BtnStateColorChange(FMButton9,false);
		BtnStateColorChange(BCMainButton,false);
		BtnStateColorChange(BCSubButton,false);
		BtnStateColorChange(BCBarrageButton,false);
		TxtStateColorChange(BCMainButtonT,false);
		TxtStateColorChange(BCSubButtonT,false);
		TxtStateColorChange(BCBarrageButtonT,false);
		// Group 4 reads DOS.target_obj and groups 0 to 3 read their own targetN_obj. A value
		// outside 0 to 6 leaves every target button dim.
		int target_obj = 0;
		if(DOS.command_id == 0){
			target_obj = DOS.target0_obj;
		}else if(DOS.command_id == 1){
			target_obj = DOS.target1_obj;
		}else if(DOS.command_id == 2){
			target_obj = DOS.target2_obj;
		}else if(DOS.command_id == 3){
			target_obj = DOS.target3_obj;
		}else if(DOS.command_id == 4){
			target_obj = DOS.target_obj;
		}
		if(target_obj == 0){
			BtnStateColorChange(TargetButton0,true);
			TxtStateColorChange(TargetButton0T,true);
		}else if(target_obj == 1){
			BtnStateColorChange(TargetButton1,true);
			TxtStateColorChange(TargetButton1T,true);
		}else if(target_obj == 2){
			BtnStateColorChange(TargetButton2,true);
			TxtStateColorChange(TargetButton2T,true);
		}else if(target_obj == 3){
			BtnStateColorChange(TargetButton3,true);
			TxtStateColorChange(TargetButton3T,true);
		}else if(target_obj == 4){
			BtnStateColorChange(TargetButton4,true);
			TxtStateColorChange(TargetButton4T,true);
		}else if(target_obj == 5){
			BtnStateColorChange(TargetButton5,true);
			TxtStateColorChange(TargetButton5T,true);
		}else if(target_obj == 6){
			BtnStateColorChange(TargetButton6,true);
			TxtStateColorChange(TargetButton6T,true);
		}
		// There is no branch for group 4, so move_set stays 0 there and FMButton0 is colored while
		// hidden. A value outside 0 to 9 lights none.
		int move_set = 0;
		if(DOS.command_id == 0){
			move_set = DOS.move_set;
		}else if(DOS.command_id == 1){
			move_set = DOS.c_move_set;
		}else if(DOS.command_id == 2){
			move_set = DOS.b_move_set;
		}else if(DOS.command_id == 3){
			move_set = DOS.move_set_3;
		}
		if(move_set == 0){
			BtnStateColorChange(FMButton0,true);
		}else if(move_set == 1){
			BtnStateColorChange(FMButton1,true);
		}else if(move_set == 2){
			BtnStateColorChange(FMButton2,true);
		}else if(move_set == 3){
			BtnStateColorChange(FMButton3,true);
		}else if(move_set == 4){
			BtnStateColorChange(FMButton4,true);
		}else if(move_set == 5){
			BtnStateColorChange(FMButton5,true);
		}else if(move_set == 6){
			BtnStateColorChange(FMButton6,true);
		}else if(move_set == 7){
			BtnStateColorChange(FMButton7,true);
		}else if(move_set == 8){
			BtnStateColorChange(FMButton8,true);
		}else if(move_set == 9){
			BtnStateColorChange(FMButton9,true);
		}
		// For group 4 all three stay 0, so the hidden weapon buttons are colored white.
		int main_weapon = 0;
		int sub_weapon = 0;
		int barrage_weapon = 0;
		if(DOS.command_id == 0){
			main_weapon = DOS.consortship0_weapon_mode[0];
			sub_weapon = DOS.consortship0_weapon_mode[1];
			barrage_weapon = DOS.consortship0_weapon_mode[2];
		}else if(DOS.command_id == 1){
			main_weapon = DOS.consortship1_weapon_mode[0];
			sub_weapon = DOS.consortship1_weapon_mode[1];
			barrage_weapon = DOS.consortship1_weapon_mode[2];
		}else if(DOS.command_id == 2){
			main_weapon = DOS.consortship2_weapon_mode[0];
			sub_weapon = DOS.consortship2_weapon_mode[1];
			barrage_weapon = DOS.consortship2_weapon_mode[2];
		}else if(DOS.command_id == 3){
			main_weapon = DOS.consortship3_weapon_mode[0];
			sub_weapon = DOS.consortship3_weapon_mode[1];
			barrage_weapon = DOS.consortship3_weapon_mode[2];
		}
		// A mode of 0 is drawn white and any other value dim. The three checks are independent, so
		// any mix of the three buttons can be lit.
		if(main_weapon == 0){
			BtnStateColorChange(BCMainButton,true);
			TxtStateColorChange(BCMainButtonT,true);
		}
		if(sub_weapon == 0){
			BtnStateColorChange(BCSubButton,true);
			TxtStateColorChange(BCSubButtonT,true);
		}
		if(barrage_weapon == 0){
			BtnStateColorChange(BCBarrageButton,true);
			TxtStateColorChange(BCBarrageButtonT,true);
		}
	}

	/// <summary>
	/// For group 4 the choice is written straight to DOS.target_obj, then playerShip.autoButton(1)
	/// and Targetting run and GameSceneScript refreshes its auto button text. Groups 0 to 3 pass
	/// the group id and index to setTargetSubship. setDisplay then repaints from whatever DOS
	/// holds.
	/// </summary>
	public void setTarget(int target_obj){
		if(DOS.command_id == 4){
			DOS.target_obj = target_obj;
			playerShip.autoButton(1);
			playerShip.Targetting();
			(FindObjectOfType(typeof(GameSceneScript)) as GameSceneScript).autoButtonTextUpdate();
		}else{
			playerShip.setTargetSubship(DOS.command_id,target_obj);
		}
		setDisplay();
	}

	/// <summary>
	/// Hands the group id and move_set to playerShip, refreshes GameSceneScript's image button, and
	/// then repaints. The formation highlight reflects whatever DOS move_set field is read for this
	/// group.
	/// </summary>
	public void setFormation(int move_set){
		playerShip.setFormationSubship(DOS.command_id,move_set);
		(FindObjectOfType(typeof(GameSceneScript)) as GameSceneScript).setImageButton();
		setDisplay();
	}

	/// <summary>
	/// Flips one slot of the current group's weapon_mode array in DOS between 0 and 1, leaving any
	/// other value unchanged. The flip happens before setWeaponSubship, so that call sees the new
	/// value. Group 4 changes no array but still calls setWeaponSubship.
	/// </summary>
	public void setWeapons(int weapon_mode){
		if(DOS.command_id == 0){
			// Example: consortship0_weapon_mode {0,1,0} with weapon_mode 1 becomes {0,0,0}, and
			// setDisplay then whitens BCSubButton as well.
			if(DOS.consortship0_weapon_mode[weapon_mode] == 0){
				DOS.consortship0_weapon_mode[weapon_mode] = 1;
			}else if(DOS.consortship0_weapon_mode[weapon_mode] == 1){
				DOS.consortship0_weapon_mode[weapon_mode] = 0;
			}
		}else if(DOS.command_id == 1){
			if(DOS.consortship1_weapon_mode[weapon_mode] == 0){
				DOS.consortship1_weapon_mode[weapon_mode] = 1;
			}else if(DOS.consortship1_weapon_mode[weapon_mode] == 1){
				DOS.consortship1_weapon_mode[weapon_mode] = 0;
			}
		}else if(DOS.command_id == 2){
			if(DOS.consortship2_weapon_mode[weapon_mode] == 0){
				DOS.consortship2_weapon_mode[weapon_mode] = 1;
			}else if(DOS.consortship2_weapon_mode[weapon_mode] == 1){
				DOS.consortship2_weapon_mode[weapon_mode] = 0;
			}
		}else if(DOS.command_id == 3){
			if(DOS.consortship3_weapon_mode[weapon_mode] == 0){
				DOS.consortship3_weapon_mode[weapon_mode] = 1;
			}else if(DOS.consortship3_weapon_mode[weapon_mode] == 1){
				DOS.consortship3_weapon_mode[weapon_mode] = 0;
			}
		}
		playerShip.setWeaponSubship(DOS.command_id,weapon_mode);
		setDisplay();
	}
	/// <summary>
	/// Sets all four state colors to the same value, so the button looks the same when hovered,
	/// pressed or disabled.
	/// </summary>
	public static void BtnStateColorChange(Button btn,bool btn_bool){
		ColorBlock btnColors = btn.colors;
		if(btn_bool){
			btnColors.normalColor = Colors.White;
			btnColors.highlightedColor = Colors.White;
			btnColors.pressedColor = Colors.White;
			btnColors.disabledColor = Colors.White;
		}else{
			btnColors.normalColor = Colors.Dimgray;
			btnColors.highlightedColor = Colors.Dimgray;
			btnColors.pressedColor = Colors.Dimgray;
			btnColors.disabledColor = Colors.Dimgray;
		}
		// ColorBlock is a struct, so the edited copy has to be assigned back for the change to
		// take effect.
		btn.colors = btnColors;
	}

	/// <summary>
	/// Text counterpart of BtnStateColorChange: Colors.White when selected, Colors.Dimgray
	/// otherwise.
	/// </summary>
	public static void TxtStateColorChange(Text txt,bool txt_bool){
		if(txt_bool){
			txt.color = Colors.White;
		}else{
			txt.color = Colors.Dimgray;
		}
	}
}

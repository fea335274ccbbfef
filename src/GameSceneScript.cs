/*
 * Runs the battle HUD: it builds the UI at scene start, mirrors the player ship's state into bars
 * each frame, and routes button presses to the ship and scene controls. Start plays the BGM,
 * applies the stored game speed, and walks the Canvas's children by name to cache and set up
 * buttons, labels, images and bars from DataObjectScript and PlayerShip. Update copies cooldown
 * timers, barrier, armor and the current target's armor into the bars. The button handlers forward
 * to PlayerShip, MouseDrag2 or SceneCotrol, redraw icons or tint buttons, and call onButtonSet.
 * Start must run before the handlers, because they use fields that only Start fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSceneScript : MonoBehaviour {
	/// <summary>
	/// Shared data object found in Start. It supplies settings, speed and saved move sets, and it
	/// receives the kept own-move mode and camera state.
	/// </summary>
	private DataObjectScript DOS;
	private PlayerShip playerShip;
	private MouseDrag2 mousedrag;
	public Canvas canvas;

	private Button mainButtonObj;
	private Button subButtonObj;
	private Button barrageButtonObj;
	private Button subshipButtonObj;

	private Text mainButtonT;
	private Text subButtonT;
	private Text barrageButtonT;
	private Text subshipButtonT;
	private Button runButtonObj;
	private Button autoButtonObj;
	private Text autoButtonText;
	private Text autoLabelText;

	private Button speedButtonObj;
	private Text speedButtonText;

	private Button ownButtonObj;
	private Text ownButtonText;
	private Button OwnCameraButton;
	private Text OwnCameraButtonText;
	private Text OwnCameraButtonT;

	private Button cButtonObj;
	private Text cButtonText;
	private Image cButtonC;

	private Button cBButtonObj;
	private Text cBButtonText;
	private Image cBButtonC;

	private Button CButton3;
	private Text CButton3T;
	private Image CButton3C;

	private Button ccButtonObj;
	private Text ccButtonText;
	private Image ccButtonC;

	private Button StopButton;
	private Text TextBarrier;
	private Text TextArmor;

	private Button lockButtonObj;

	public GameObject commandLine;
	public GameObject commandLineCeil;
	public GameObject commentLine;

	/// <summary>
	/// IconSpriteArray is indexed directly by move-set values, and by 5, 8 and 10 for the own
	/// button. PlusButtonSpriteArray holds the nine plain direction keys at 0–8 and their
	/// highlighted versions at 9–17.
	/// </summary>
	public Sprite[] IconSpriteArray;
	public Sprite[] PlusButtonSpriteArray;

	public Bar mainBar;
	public Bar subBar;
	public Bar barrageBar;
	public Bar shipBar;
	public Bar runBar;
	public Bar armorBar;
	public Bar barrierBar;
	public Bar enemyBar;

	/// <summary>
	/// onButtonSet sets onButton to true. It stays true until Update has counted onButtonTime down
	/// to zero.
	/// </summary>
	public bool onButton;
	public int onButtonTime;

	/// <summary>
	/// Set only at the end of Start, after every child of the canvas has been processed.
	/// </summary>
	public bool isStarted;

	public int bgm;

	/// <summary>
	/// init_area_id is read from column 1 of the current stage's row, and area_set from column 15
	/// of that area's row. An area_set of 6 hides the run button and its bar.
	/// </summary>
	private int init_area_id;
	private int area_set;

	private Image MoveUpKey;
	private Image MoveDownKey;
	private Image MoveLeftKey;
	private Image MoveRightKey;
	private Image MoveStopKey;
	private Image MoveUpRightKey;
	private Image MoveDownRightKey;
	private Image MoveUpLeftKey;
	private Image MoveDownLeftKey;

	// Use this for initialization
	void Start () {
		Debug.Log("SBS.GameSceneScript start");
		DOS = FindObjectOfType<DataObjectScript> ();

		//BGM
		bgm = UnityEngine.Random.Range (7,SoundManagerScript.normal_sound_count);
		if (DOS.battle_sound_id>0) { //under battle
			bgm = DOS.battle_sound_id;
		}
		SoundManagerScript.Instance.PlayBGM (bgm);

		// Applies the speed saved in DOS, so a speed chosen earlier carries into this scene.
		Time.timeScale = DOS.game_speed;

		playerShip = FindObjectOfType<PlayerShip> ();
		mousedrag = FindObjectOfType<MouseDrag2> ();
		// int.Parse throws if either table cell is not a plain integer.
		init_area_id = int.Parse(StageData.stage_data [DOS.stage_number] [1]);
		area_set = int.Parse (StageData.area_data [init_area_id] [15]);

		//canvas
		canvas = FindObjectOfType<Canvas> ();
		//btn
		foreach (Transform n in canvas.transform) {
			if (n.name == "TextBarrier") {
				TextBarrier = n.transform.gameObject.GetComponent<Text> ();
				TextBarrier.text = NameData.GAMESCENE_TITLE [4];
			}

			if (n.name == "TextArmor") {
				TextArmor = n.transform.gameObject.GetComponent<Text> ();
				TextArmor.text = NameData.GAMESCENE_TITLE [5];
			}

			if (n.name == "CommandLine") {
				commandLine = n.gameObject;
			}

			if (n.name == "CommandLineCeil") {
				commandLineCeil = n.gameObject;
			}

			if (n.name == "CommentLine") {
				commentLine = n.gameObject;
				// When setting 15 is 0, the comment line stays hidden.
				if (DOS.setting_list [15] == 0) {
					commentLine.SetActive (false);
				}
			}
			if (n.name == "MButton") {
				mainButtonObj = n.gameObject.GetComponent<Button> ();
				// The main, sub, barrage and subship buttons start dim gray (off). The auto,
				// speed, own and camera buttons start white.
				BtnStateColorChange (mainButtonObj, false);
				// The label is taken from the first child, so the button's Text must stay at child
				// index 0.
				mainButtonT = n.transform.GetChild (0).transform.gameObject.GetComponent<Text> ();
				mainButtonT.text = (NameData.GAMESCENE_TITLE [0]);
			}
			if (n.name == "SButton") {
				subButtonObj = n.gameObject.GetComponent<Button> ();
				BtnStateColorChange (subButtonObj, false);
				subButtonT = n.transform.GetChild (0).transform.gameObject.GetComponent<Text> ();
				subButtonT.text = (NameData.GAMESCENE_TITLE [1]);
			}
			if (n.name == "BButton") {
				barrageButtonObj = n.gameObject.GetComponent<Button> ();
				BtnStateColorChange (barrageButtonObj, false);
				barrageButtonT = n.transform.GetChild (0).transform.gameObject.GetComponent<Text> ();
				barrageButtonT.text = (NameData.GAMESCENE_TITLE [2]);
			}
			if (n.name == "HButton") {
				subshipButtonObj = n.gameObject.GetComponent<Button> ();
				BtnStateColorChange (subshipButtonObj, false);
				subshipButtonT = n.transform.GetChild (0).transform.gameObject.GetComponent<Text> ();
				subshipButtonT.text = (NameData.GAMESCENE_TITLE [3]);
			}
			if (n.name == "AButton") {
				autoButtonObj = n.gameObject.GetComponent<Button> ();
				BtnStateColorChange (autoButtonObj, true);

				foreach (Transform z in n.transform) {
					if (z.name == "Text") {
						autoButtonText = z.transform.gameObject.GetComponent<Text> ();
						// The label is chosen by target_obj. Any non-zero target starts the ship
						// in auto mode.
						autoButtonText.text = (NameData.AUTO_ARRAY [DOS.target_obj]);
						if ((int)DOS.target_obj != 0) {
							playerShip.isAutoMode = true;
						}
					}
				}
			}
			if (n.name == "SpeedButton") {
				speedButtonObj = n.gameObject.GetComponent<Button> ();
				BtnStateColorChange (speedButtonObj, true);

				foreach (Transform z in n.transform) {
					if (z.name == "Text") {
						speedButtonText = z.transform.gameObject.GetComponent<Text> ();
						// These are exact float matches against the values gameSpeedUpdate writes.
						// Any other speed, such as the debug value 4, leaves the label text
						// unchanged.
						if (DOS.game_speed == 1f) {
							speedButtonText.text = NameData.SPEED_ARRAY [0];
						} else if (DOS.game_speed == 1.2f) {
							speedButtonText.text = NameData.SPEED_ARRAY [1];
						} else if (DOS.game_speed == 1.4f) {
							speedButtonText.text = NameData.SPEED_ARRAY [2];
						}
					}
				}

				// The speed control appears only when chip 12 is present with a count above zero.
				if (!DOS.chip_list.ContainsKey (12) || DOS.chip_list [12] <= 0) {
					speedButtonObj.gameObject.SetActive (false);
					speedButtonText.gameObject.SetActive (false);
				}
			}
			if (n.name == "AButtonT") {
				autoLabelText = n.transform.gameObject.GetComponent<Text> ();
				// The label reads playerShip.isAutoMode. It reflects the AButton branch only if
				// that child was visited earlier in the hierarchy order.
				autoTextUpdate ();				
			}
			if (n.name == "LButton") {
				lockButtonObj = n.gameObject.GetComponent<Button> ();
				BtnStateColorChange (lockButtonObj, false);
			}
			//auto c
			if (n.name == "OwnButton") {
				ownButtonObj = n.gameObject.GetComponent<Button> ();
				// Resets the own-move mode to 0 and shows sprite 5, the same sprite ownButton uses
				// for mode 0.
				playerShip.move_set_own = 0;
				ownButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [5];					
				BtnStateColorChange (ownButtonObj, true);
			}
			if (n.name == "OwnCameraButton") {
				OwnCameraButton = n.gameObject.GetComponent<Button> ();
				BtnStateColorChange (OwnCameraButton, true);

				foreach (Transform o in n.transform) {
					if (o.name == "Text") {
						OwnCameraButtonText = o.transform.gameObject.GetComponent<Text> ();
						OwnCameraButtonText.text = NameData.CAMERA_ARRAY [0];
						// The follow camera always starts off, and the label shows
						// CAMERA_ARRAY[0].
						playerShip.isCameraOn = false;
					}
				}
			}
			if (n.name == "CButton") {
				cButtonObj = n.gameObject.GetComponent<Button> ();
				//set move state by basic selecter
				playerShip.move_set = 0; //<-set back
				cButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [0];
				if (DOS.setting_list [2] == 0) {
					playerShip.move_set = (int)DOS.move_set;
					cButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.move_set];
				}
				BtnStateColorChange (cButtonObj, true);
			}
			if (n.name == "CButtonB") {
				cBButtonObj = n.gameObject.GetComponent<Button> ();
				playerShip.b_move_set = 0;
				cBButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [0];
				if (DOS.setting_list [2] == 0) {
					playerShip.b_move_set = (int)DOS.b_move_set;
					cBButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.b_move_set];
				}
				BtnStateColorChange (cBButtonObj, true);
			}
			if (n.name == "CButton3") {
				CButton3 = n.gameObject.GetComponent<Button> ();
				playerShip.move_set_3 = 0;
				CButton3.GetComponent<Image> ().sprite = IconSpriteArray [0];
				if (DOS.setting_list [2] == 0) {
					playerShip.move_set_3 = (int)DOS.move_set_3;
					CButton3.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.move_set_3];
				}
				BtnStateColorChange (CButton3, true);
			}
			if (n.name == "CCButton") {
				ccButtonObj = n.gameObject.GetComponent<Button> ();
				playerShip.c_move_set = 0;
				ccButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [0];
				if (DOS.setting_list [2] == 0) {
					playerShip.c_move_set = (int)DOS.c_move_set;
					ccButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.c_move_set];
				}
				BtnStateColorChange (ccButtonObj, true);
			}
			if (n.name == "OwnButtonT") {
				ownButtonText = n.transform.gameObject.GetComponent<Text> ();
				ownButtonText.text = NameData.GAMESCENE_TITLE [6];
			}
			if (n.name == "OwnCameraButtonT") {
				OwnCameraButtonT = n.transform.gameObject.GetComponent<Text> ();
				OwnCameraButtonT.text = NameData.CAMERA_AUTO;
			}
			
			if (n.name == "CButtonT") {
				cButtonText = n.transform.gameObject.GetComponent<Text> ();
				cButtonText.text = NameData.GROUP [0];
			}
			if (n.name == "CButtonBT") {
				cBButtonText = n.transform.gameObject.GetComponent<Text> ();
				cBButtonText.text = NameData.GROUP [1];
			}
			if (n.name == "CButton3T") {
				CButton3T = n.transform.gameObject.GetComponent<Text> ();
				CButton3T.text = NameData.GROUP [2];
			}
			if (n.name == "CCButtonT") {
				ccButtonText = n.transform.gameObject.GetComponent<Text> ();
				// This label reuses GAMESCENE_TITLE[3], the same title as the subship button.
				ccButtonText.text = NameData.GAMESCENE_TITLE [3];
			}

			if (n.name == "CButtonC") {
				cButtonC = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "CButtonBC") {
				cBButtonC = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "CCButtonC") {
				ccButtonC = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "CButton3C") {
				CButton3C = n.gameObject.GetComponent<Image> ();
			}


			if (n.name == "SpaceToEarth") {
				runButtonObj = n.gameObject.GetComponent<Button> ();
				BtnStateColorChange (runButtonObj, false);
				// Area set 6 has no run option, so the button is hidden.
				if (area_set == 6) {
					runButtonObj.gameObject.SetActive (false);
				}
			}

			//timer bar
			if (n.name == "MTimerBar") {
				// Timer bars start full at 1 of 1. Update overwrites a bar only while the ship's
				// matching *_r flag is set.
				mainBar = n.gameObject.GetComponent<Bar> ();
				mainBar.time_use = false;
				mainBar.point = 1f;
				mainBar.max_point = 1f;

			}
			if (n.name == "STimerBar") {
				subBar = n.gameObject.GetComponent<Bar> ();
				subBar.time_use = false;
				subBar.point = 1f;
				subBar.max_point = 1f;

			}
			if (n.name == "BTimerBar") {
				barrageBar = n.gameObject.GetComponent<Bar> ();
				barrageBar.time_use = false;
				barrageBar.point = 1f;
				barrageBar.max_point = 1f;
			}
			if (n.name == "HTimerBar") {
				shipBar = n.gameObject.GetComponent<Bar> ();
				shipBar.time_use = false;
				shipBar.point = 1f;
				shipBar.max_point = 1f;

			}
			if (n.name == "RTimerBar") {
				runBar = n.gameObject.GetComponent<Bar> ();
				runBar.time_use = false;
				runBar.point = 1f;
				runBar.max_point = 1f;
				if (area_set == 6) {
					runBar.gameObject.SetActive (false);
				}
			}
			if (n.name == "HeadBarrierBar") {
				barrierBar = n.gameObject.GetComponent<Bar> ();
				barrierBar.time_use = false;
				barrierBar.point = playerShip.barrier;
				barrierBar.max_point = playerShip.max_barrier;
			}
			if (n.name == "HeadArmorBar") {
				armorBar = n.gameObject.GetComponent<Bar> ();
				armorBar.time_use = false;
				armorBar.point = playerShip.armor;
				// The armor maximum includes the bonus max_armor_plus, matching what Update
				// writes.
				armorBar.max_point = playerShip.max_armor + playerShip.max_armor_plus;
			}
			if (n.name == "HeadEnemyBar") {
				enemyBar = n.gameObject.GetComponent<Bar> ();
				enemyBar.time_use = false;
				// The enemy bar stays hidden until Update sees a target.
				enemyBar.gameObject.SetActive (false);
			}

			//Key
			if (n.name == "MoveUpKey") {
				MoveUpKey = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "MoveDownKey") {
				MoveDownKey = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "MoveLeftKey") {
				MoveLeftKey = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "MoveRightKey") {
				MoveRightKey = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "MoveStopKey") {
				MoveStopKey = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "MoveUpRightKey") {
				MoveUpRightKey = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "MoveDownRightKey") {
				MoveDownRightKey = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "MoveUpLeftKey") {
				MoveUpLeftKey = n.gameObject.GetComponent<Image> ();
			}
			if (n.name == "MoveDownLeftKey") {
				MoveDownLeftKey = n.gameObject.GetComponent<Image> ();
			}

		}
		isStarted = true;
	}

	//for one button test
	public void setIsOneButton(){
		if (playerShip == null) {
			playerShip = FindObjectOfType<PlayerShip> ();
		}
		if (playerShip != null) {
			if (playerShip.isOne) {
				Debug.Log ("isOne mode");
				cButtonText.gameObject.SetActive (false);
				cButtonObj.gameObject.SetActive (false);

				cBButtonText.gameObject.SetActive (false);
				cBButtonObj.gameObject.SetActive (false);

				ccButtonText.gameObject.SetActive (false);
				ccButtonObj.gameObject.SetActive (false);

				cButtonC.gameObject.SetActive (false);
				cBButtonC.gameObject.SetActive (false);
				ccButtonC.gameObject.SetActive (false);

				CButton3T.gameObject.SetActive (false);
				CButton3.gameObject.SetActive (false);
				CButton3C.gameObject.SetActive (false);

				ownButtonText.gameObject.SetActive (true);
				ownButtonObj.gameObject.SetActive (true);

				OwnCameraButton.gameObject.SetActive (true);
				OwnCameraButtonT.gameObject.SetActive (true);
				OwnCameraButtonText.gameObject.SetActive (true);
			}else{
				cButtonText.gameObject.SetActive (true);
				cButtonObj.gameObject.SetActive (true);

				cBButtonText.gameObject.SetActive (true);
				cBButtonObj.gameObject.SetActive (true);

				ccButtonText.gameObject.SetActive (true);
				ccButtonObj.gameObject.SetActive (true);

				cButtonC.gameObject.SetActive (true);
				cBButtonC.gameObject.SetActive (true);
				ccButtonC.gameObject.SetActive (true);

				CButton3T.gameObject.SetActive (true);
				CButton3.gameObject.SetActive (true);
				CButton3C.gameObject.SetActive (true);
			}

		}
	}

	// Update is called once per frame
	void Update () {
			//timer bar
			if (playerShip.main_shot_r) {
				mainBar.point = playerShip.main_shot_time;
				mainBar.max_point = playerShip.main_shot_time_ini;
			}
			if (playerShip.sub_shot_r) {
				subBar.point = playerShip.sub_shot_time;
				subBar.max_point = playerShip.sub_shot_time_ini;
			}
			if (playerShip.barrage_shot_r) {
				barrageBar.point = playerShip.barrage_shot_time;
				barrageBar.max_point = playerShip.barrage_shot_time_ini;
			}
			if (playerShip.sub_ship_r) {
				shipBar.point = playerShip.sub_ship_time;
				shipBar.max_point = playerShip.sub_ship_time_ini;
			}
			if (playerShip.run_ship_r) {
				runBar.point = playerShip.run_ship_time;
				runBar.max_point = playerShip.run_ship_time_ini;
			}
			barrierBar.point = playerShip.barrier;
			barrierBar.max_point = playerShip.max_barrier;

			armorBar.point = playerShip.armor;
			armorBar.max_point = playerShip.max_armor + playerShip.max_armor_plus;
			//view target sensor
			if (playerShip.targetShip == null) {
				if (enemyBar.gameObject.activeSelf) {
					enemyBar.gameObject.SetActive (false);
				}

			} else {
				if (!enemyBar.gameObject.activeSelf) {
					enemyBar.gameObject.SetActive (true);
				}

				enemyBar.point = playerShip.targetShip.GetComponentInParent<EnemyShip> ().armor;
				enemyBar.max_point = playerShip.targetShip.GetComponentInParent<EnemyShip> ().max_armor + playerShip.targetShip.GetComponentInParent<EnemyShip> ().max_armor_plus;

			}
		
			// onButtonSet loads 10, so onButton stays true for ten Update calls. The count is in
			// frames, not in seconds.
			if (onButtonTime > 0) {
				onButtonTime--;
				if (onButtonTime <= 0) {
					onButton = false;
				}
		     }
	}


	/// <summary>
	/// The ship method returns the new on/off state, and the button is tinted white for true or dim
	/// gray for false.
	/// </summary>
	public void mainButton(){
		//buttoncolor
		bool way=playerShip.mainButton ();
		BtnStateColorChange (mainButtonObj, way);

		onButtonSet ();
	}
	public void subButton(){
		bool way = playerShip.subButton ();
		BtnStateColorChange (subButtonObj, way);

		onButtonSet ();
	}
	public void barrageButton(){
		bool way = playerShip.barrageButton ();
		BtnStateColorChange (barrageButtonObj, way);

		onButtonSet ();
	}
	public void subshipButton(){
		bool way = playerShip.subshipButton ();
		BtnStateColorChange (subshipButtonObj, way);

		onButtonSet ();
	}
	public void runShipButton(){
		bool way = playerShip.runShipButton();
		BtnStateColorChange (runButtonObj, way);

		// The run bar is refreshed at once here, because Update copies it only while run_ship_r is
		// set.
		runBar.point = playerShip.run_ship_time;
		runBar.max_point = playerShip.run_ship_time_ini;

		onButtonSet ();
	}

	/// <summary>
	/// Each press cycles the speed 1 → 1.2 → 1.4 → 1. In debug mode either of the first two steps
	/// jumps straight to 4 but shows SPEED_ARRAY[1] or [2]; the next press then falls to the else
	/// branch and returns to 1.
	/// </summary>
	public void gameSpeedUpdate(){
		if (DOS.game_speed == 1f) {
			DOS.game_speed = 1.2f;
			if (DOS.isDEBUG) {
				DOS.game_speed = 4f;
			}
			speedButtonText.text = NameData.SPEED_ARRAY [1];
		} else if (DOS.game_speed == 1.2f) {
			DOS.game_speed = 1.4f;
			if (DOS.isDEBUG) {
				DOS.game_speed = 4f;
			}
			speedButtonText.text = NameData.SPEED_ARRAY [2];
		} else {
			DOS.game_speed = 1f;
			speedButtonText.text = NameData.SPEED_ARRAY [0];
		}
		// Applies the new speed to Unity's time scale.
		Time.timeScale = DOS.game_speed;
	}

	public void autoTextUpdate(){
		// Mode 0 shows the label for the current isAutoMode, and mode 1 shows a fixed label. Any
		// other mode leaves the text as it was.
		if ((int)DOS.target_update_mode == 0) { //manual changeable
			if (playerShip.isAutoMode) {
				autoLabelText.text = NameData.AUTO_LABEL [1];
			} else {
				autoLabelText.text = NameData.AUTO_LABEL [0];
			}
		} else if ((int)DOS.target_update_mode == 1) {
			autoLabelText.text = NameData.AUTO_LABEL [2];
		}
	}

	public void lockButton(){
		bool way = mousedrag.mouseLock ();
		BtnStateColorChange (lockButtonObj, way);
		onButtonSet ();
	}

	public void autoButton(){
		// When setting 14 is 0, the press opens the battle command screen with index 4. Otherwise
		// the ship's auto state is changed directly. The label is refreshed from DOS.target_obj in
		// both cases.
		if (DOS.setting_list [14] == 0) {
			FindObjectOfType<SceneCotrol>().ToBattleCommand(4);
		} else {
			playerShip.autoButton (0);
		}
		autoButtonTextUpdate ();
	}
	public void autoButtonTextUpdate(){
		autoButtonText.text = NameData.AUTO_ARRAY [DOS.target_obj];
		onButtonSet ();
		autoTextUpdate ();
	}
	//c
	public void cButton(){
		if (DOS.setting_list [6] == 0) {
			FindObjectOfType<SceneCotrol> ().ToBattleCommand (0);
		} else {
			playerShip.setMove (0);
			cButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.move_set];
			onButtonSet ();
		}
	}
	public void cButtonB(){
		if (DOS.setting_list [6] == 0) {
			FindObjectOfType<SceneCotrol> ().ToBattleCommand (2);
		} else {
			playerShip.setMove (2);
			cBButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.b_move_set];

			onButtonSet ();
		}
	}
	public void ccButton(){
		if (DOS.setting_list [6] == 0) {
			FindObjectOfType<SceneCotrol> ().ToBattleCommand (1);
		} else {
			playerShip.setMove (1);
			ccButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.c_move_set];
			onButtonSet ();
		}
	}
	public void cButton3(){
		if (DOS.setting_list [6] == 0) {
			FindObjectOfType<SceneCotrol> ().ToBattleCommand (3);
		} else {
			playerShip.setMove (3);
			CButton3.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.move_set_3];
			onButtonSet ();
		}
	}
	/// <summary>
	/// The ship may change all four move sets, so all four icons are redrawn afterwards.
	/// </summary>
	public void stopButton(int mode){
		playerShip.setStopSubship (mode);
		cButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.move_set];
		cBButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.b_move_set];
		ccButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.c_move_set];
		CButton3.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.move_set_3];

		onButtonSet ();
	}
	//飛行経路図の切り替え
	public bool setImageButton(){
		bool setImageFin = false;
		if (cButtonObj != null && cBButtonObj != null && ccButtonObj != null && CButton3 != null ) {
			cButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.move_set];
			cBButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.b_move_set];
			ccButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.c_move_set];
			CButton3.GetComponent<Image> ().sprite = IconSpriteArray [playerShip.move_set_3];
			onButtonSet ();
			setImageFin = true;
		}
		return setImageFin;
	}

	//auto c
	public void ownButton(){
		playerShip.setMove (9);
		setPlusButton (0);
		int ownsprite = 0;
		if (playerShip.move_set_own == 0) {
			ownsprite = 5;
		} else if(playerShip.move_set_own == 1) {
			ownsprite = 0;
		}else if(playerShip.move_set_own == 2){
			ownsprite = 8;
		}else if(playerShip.move_set_own == 3){
			ownsprite = 10;
			setPlusButton (1);
		}
		ownButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [ownsprite];	
		DOS.move_set_own_keep = playerShip.move_set_own;
		onButtonSet ();
	}

	public void setPlusButton(int plus_button_mode){
		bool isKeyShown = false;
		if (plus_button_mode == 1) {
			isKeyShown = true;
		}
		// Toggling Image.enabled hides or shows each key without deactivating its GameObject. The
		// sprites are then reset to their plain versions.
		MoveUpKey.enabled = isKeyShown;
		MoveUpLeftKey.enabled = isKeyShown;
		MoveUpRightKey.enabled = isKeyShown;
		
		MoveDownKey.enabled = isKeyShown;
		MoveDownLeftKey.enabled = isKeyShown;
		MoveDownRightKey.enabled = isKeyShown;
		
		MoveLeftKey.enabled = isKeyShown;
		MoveRightKey.enabled = isKeyShown;
		MoveStopKey.enabled = isKeyShown;

		setPlusOnStateInit ();
	}

	public void setMovePlus(int move_plus_parm){
		// Stores the chosen direction on the ship and highlights the matching key.
		playerShip.move_plus = move_plus_parm;
		setPlusOnState (move_plus_parm);

	}

	public void setPlusOnStateInit(){
		// Puts the plain sprite, indexes 0–8, on all nine keys. This clears any earlier highlight
		// before a new one is set.
		MoveStopKey.sprite	= PlusButtonSpriteArray [0];
		
		MoveUpKey.sprite	= PlusButtonSpriteArray [1];
		MoveUpRightKey.sprite	= PlusButtonSpriteArray [2];
		MoveRightKey.sprite	= PlusButtonSpriteArray [3];
		MoveDownRightKey.sprite	= PlusButtonSpriteArray [4];
		
		MoveDownKey.sprite	= PlusButtonSpriteArray [5];
		MoveDownLeftKey.sprite	= PlusButtonSpriteArray [6];
		MoveLeftKey.sprite	= PlusButtonSpriteArray [7];
		MoveUpLeftKey.sprite	= PlusButtonSpriteArray [8];
	}

	public void setPlusOnState(int move_plus){
		setPlusOnStateInit ();
		// Direction codes map to keys as follows: -1 stop, 0 up, 1 up-right, 3 right, 4
		// down-right, 6 down, 7 down-left, 9 left, 10 up-left. Each highlight sprite is the key's
		// plain index plus 9, so up is 1→10. The codes 2, 5 and 8 leave every key plain.
		if (move_plus == -1) {
			MoveStopKey.sprite = PlusButtonSpriteArray [9];
			
		}
		else if (move_plus == 0) {
			MoveUpKey.sprite = PlusButtonSpriteArray [10];
		}else if (move_plus == 1) {
			MoveUpRightKey.sprite = PlusButtonSpriteArray [11];
		} else if (move_plus == 3) {
			MoveRightKey.sprite = PlusButtonSpriteArray [12];			
		} else if (move_plus == 4) {
			MoveDownRightKey.sprite = PlusButtonSpriteArray [13];			
		} else if (move_plus == 6) {
			MoveDownKey.sprite = PlusButtonSpriteArray [14];			
		} else if (move_plus == 7) {	
			MoveDownLeftKey.sprite = PlusButtonSpriteArray [15];			
		} else if (move_plus == 9) {	
			MoveLeftKey.sprite = PlusButtonSpriteArray [16];			
		} else if (move_plus == 10) {	
			MoveUpLeftKey.sprite = PlusButtonSpriteArray [17];			
		}
	}
	public void ownInitButton(){
		// Uses the same mode-to-sprite mapping as ownButton but does not call setMove. It redraws
		// the button for a mode that was set elsewhere and saves that mode to DOS.
		int ownsprite = 0;
		setPlusButton (0);
		if (playerShip.move_set_own == 0) {
			ownsprite = 5;
		} else if(playerShip.move_set_own == 1) {
			ownsprite = 0;
		}else if(playerShip.move_set_own == 2){
			ownsprite = 8;
		}else if(playerShip.move_set_own == 3){
			ownsprite = 10;
			setPlusButton (1);
		}
		ownButtonObj.GetComponent<Image> ().sprite = IconSpriteArray [ownsprite];	
		DOS.move_set_own_keep = playerShip.move_set_own;
		onButtonSet ();
	}

	public void ownCameraButton(){
		// Toggles the follow camera, updates the label, and saves the new state to DOS.
		if (playerShip.isCameraOn) {
			playerShip.isCameraOn = false;
			OwnCameraButtonText.text = NameData.CAMERA_ARRAY[0];
		} else {
			playerShip.isCameraOn = true;
			OwnCameraButtonText.text = NameData.CAMERA_ARRAY[1];
		}
		DOS.isCameraOn_keep = playerShip.isCameraOn;
	}
	public void ownCameraInitButton(){
		// Redraws the label from the ship's current camera state without toggling it, then saves
		// that state to DOS.
		if (!playerShip.isCameraOn) {
			OwnCameraButtonText.text = NameData.CAMERA_ARRAY[0];
		} else {
			OwnCameraButtonText.text = NameData.CAMERA_ARRAY[1];
		}
		DOS.isCameraOn_keep = playerShip.isCameraOn;
	}

	//keyOn
	//parm1=target_button
	//parm2=boolean
	public static void BtnStateColorChange(Button btn,bool btn_bool){
		// ColorBlock is a struct, so this is a copy. The edited copy must be assigned back to
		// btn.colors for the change to take effect. The method is static and can be called without
		// an instance.
		ColorBlock btn_color_set = btn.colors;
		
		if (btn_bool) {
			btn_color_set.normalColor = Colors.White;
			btn_color_set.highlightedColor = Colors.White;
			btn_color_set.pressedColor = Colors.White;
			btn_color_set.disabledColor = Colors.White;
		}else{
			btn_color_set.normalColor = Colors.Dimgray;
			btn_color_set.highlightedColor = Colors.Dimgray;
			btn_color_set.pressedColor = Colors.Dimgray;
			btn_color_set.disabledColor = Colors.Dimgray;
		}
		
		btn.colors = btn_color_set;
	}

	public void onButtonSet(){
		// Marks a recent press for the next ten Update frames; see the countdown in Update.
		onButton = true;
		onButtonTime = 10;
	}
}

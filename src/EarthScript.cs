/*
 * Runs the earth home screen. Start reads the shared DataObjectScript, clamps population and gold
 * to their maxima, fills missing setting keys with defaults, applies the frame-rate and sleep
 * settings, binds UI elements by child name, saves, and then builds the scene. The background
 * sprite depends on the game month, and on a holiday fireworks replace it. One human sprite is
 * spawned for each unit of each decimal digit of the population. Update then spawns back items and
 * holiday fireworks on random timers, while the firework button spends gold for a chance at one
 * more person.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class EarthScript : MonoBehaviour {

	/// <summary>
	/// Shared game state; every label and the firework button read it, and Save persists the
	/// changes made here.
	/// </summary>
	private DataObjectScript DOS;
	private Text commentText;
	private Text populationText ;
	private Text goldText ;
	private Text ymdText ;
	private Text cityText;
	private Image bg_image;

	private Text osacoreText;
	private Text HomeText;
	private Text LibText;
	private Text EathElevatorText;
	private Text HQText;
	private Text NatureText;
	private Text IndustryText;
	private Text CloudText;

	/// <summary>
	/// talk_no_1 is a random index into HOME_COMMENT[2]; talk_no_2 cycles through EARTH_COMMENT[1]
	/// and wraps to 0.
	/// </summary>
	private int talk_no_1 = 0;
	private int talk_no_2 = 0;
	private Button nextCommentButton;

	private Button fireButton ;
	private GameObject fireworks ;

	private Text commentText2;

	private Button nextCommentButton2;
	public Sprite[] BackItemSpriteArray;
	public GameObject BackItem;
	public GameObject HumanItem;
	/// <summary>
	/// A value of -1 means no falling back items; setEarthBg sets an id, and Update spawns items
	/// only while it is 0 or more.
	/// </summary>
	int back_item_id = -1;

	/// <summary>
	/// The interval starts equal to the spawn time, so the first item appears on the first Update;
	/// after that each gap is random between 0.1 and backitem_list_time (1.0) seconds.
	/// </summary>
	float backitem_sporn_time = 2.5f;
	float backitemintervalTime = 2.5f;
	float backitem_list_time = 1.0f;

	int human_out_num= 1000;
	int human_out_count = 0;

	/// <summary>
	/// fireworks_num counts live player fireworks, capped at fireworks_num_max (4); fireworks_on of
	/// 0 or more enables holiday fireworks, which use id fireworks_no (6).
	/// </summary>
	int fireworks_num = 0;
	int fireworks_on = -1;
	int fireworks_no = 6;
	int fireworks_num_max = 4;

	/// <summary>
	/// As with back items, the first holiday firework fires on the first Update; later gaps are
	/// random between 2 and 6 seconds.
	/// </summary>
	float fireworks_sporn_time = 2.5f;
	float fireworksintervalTime = 2.5f;
	float fireworks_list_time = 6.0f;
	float fireworks_list_time_min = 2.00f;

	/// <summary>
	/// Holds the lines shown in commentText2; dispComment2 trims it so only the newest entry
	/// remains.
	/// </summary>
	private List<string> comment_list2 = new List<string>();

	// Use this for initialization
	void Start () {

		SoundManagerScript.Instance.PlayBGM (2);

		this.DOS = GameObject.FindObjectOfType<DataObjectScript>();
		// Resets the time scale so the deltaTime-driven spawn timers in Update advance.
		Time.timeScale = 1;
		if(DOS.population > DOS.people_max) {
			DOS.population = DOS.people_max;
		}
		if (DOS.gold > DOS.gold_max) {
			DOS.gold = DOS.gold_max;
		}
		if (DOS.max_rank_level < 0) {
			DOS.max_rank_level = DOS.rank_level;
		}

		if (DOS.setting_list == null) {
			DOS.setting_list = new Dictionary<int, int>{
				{ 0, 0},
				{ 1, 0},
				{ 2, 0}
			};
		} 
		if (!DOS.setting_list.ContainsKey (3)) {
			DOS.setting_list[3] = 1;
		}
		// Setting 3 selects the frame rate: 0 gives 60 fps, 1 gives 30 and 2 gives 20, with the
		// fixed step scaled to match. Any other value leaves both unchanged.
		if (DOS.setting_list [3] == 0) {
			Application.targetFrameRate = 60;
			Time.fixedDeltaTime = 0.03f;
		} else if (DOS.setting_list [3] == 1) {
			Application.targetFrameRate = 30;
			Time.fixedDeltaTime = 0.06f;
		} else if (DOS.setting_list [3] == 2) {
			Application.targetFrameRate = 20;
			Time.fixedDeltaTime = 0.09f;
		}

		// Keys 4 to 15 are added when absent, so later lookups by index find a value (0, except
		// key 15 which defaults to 1).
		if (!DOS.setting_list.ContainsKey (4)) {
			DOS.setting_list[4] = 0;
		}
		if (!DOS.setting_list.ContainsKey (5)) {
			DOS.setting_list[5] = 0;
		}
		if (!DOS.setting_list.ContainsKey (6)) {
			DOS.setting_list[6] = 0;
		}
		if (!DOS.setting_list.ContainsKey (7)) {
			DOS.setting_list[7] = 0;
		}
		if (!DOS.setting_list.ContainsKey (8)) {
			DOS.setting_list[8] = 0;
		}
		if (!DOS.setting_list.ContainsKey (9)) {
			DOS.setting_list[9] = 0;
		}
		if (!DOS.setting_list.ContainsKey (10)) {
			DOS.setting_list[10] = 0;
		}

		if (!DOS.setting_list.ContainsKey (11)) {
			DOS.setting_list[11] = 0;
		}

		// Setting 11 set to 0 keeps the screen awake; 1 returns control to the system setting.
		if( DOS.setting_list[ 11 ] == 0 ) {
			Screen.sleepTimeout = SleepTimeout.NeverSleep ;
		}else if( DOS.setting_list[ 11 ] == 1){
			Screen.sleepTimeout = SleepTimeout.SystemSetting ;
		}

		if (!DOS.setting_list.ContainsKey (12)) {
			DOS.setting_list[12] = 0;
		}
		if (!DOS.setting_list.ContainsKey (13)) {
			DOS.setting_list[13] = 0;
		}
		if (!DOS.setting_list.ContainsKey (14)) {
			DOS.setting_list[14] = 0;
		}
		if (!DOS.setting_list.ContainsKey (15)) {
			DOS.setting_list[15] = 1;
		}

		// Each direct child is matched by name and its component is cached; a child that is absent
		// leaves its field null, and later uses of that field fail.
		foreach(Transform child1 in transform) {
				if(child1.name == "CommentLine") {

					foreach(Transform child2 in child1.transform) {
		
								if(child2.name == "Comment") {
									commentText = child2.transform.gameObject.GetComponent<Text>();
									dispComment(0, 0, false) ;
								}
								if(child2.name == "NextComment") {
									nextCommentButton = child2.transform.gameObject.GetComponent<Button>();
								}
					}
				}

			
			if(child1.name == "EarthTitle") {
				cityText = child1.gameObject.GetComponent<Text>();
				cityText.text = NameData.EARTH_TITLE[0];
				if (DOS.isDEBUGUsed) {
					cityText.text += "[C]";
				}
				// Debug mode fills gold, population and resource to their maxima each time this
				// screen starts.
				if (DOS.isDEBUG) {
					cityText.text += "[D]";
					DOS.gold = DOS.gold_max;
					DOS.population = DOS.people_max;
					DOS.resource = DOS.resource_max;
				}
			}

			if(child1.name == "Population") {
				populationText = child1.gameObject.GetComponent<Text>();
				populationText.text  =  NameData.POPULASION + FunctionScript.changeNumberToS (DOS.population)+ NameData.POP_NUM;
			}

			if(child1.name == "Gold") {
				goldText = child1.gameObject.GetComponent<Text>();
				goldText.text  =  NameData.GOLD_E + FunctionScript.changeNumberToS (DOS.gold);
			}

			if(child1.name == "YMD") {
				ymdText = child1.gameObject.GetComponent<Text>();
				ymdText.text = NameData.REKI + DOS.game_year + NameData.REKI_Y + DOS.game_month + NameData.REKI_M + DOS.game_date + NameData.REKI_D;
			}

			//OsacoreText
			if(child1.name == "OsacoreT") {
				osacoreText = child1.gameObject.GetComponent<Text>();
				osacoreText.text = NameData.EARTH_TITLE [1];
			}

			//HomeText
			if(child1.name == "HomeT") {
				HomeText = child1.gameObject.GetComponent<Text>();
				HomeText.text = NameData.EARTH_TITLE[2];
			}

			//LibText
			if(child1.name == "LibT") {
				LibText = child1.gameObject.GetComponent<Text>();
				LibText.text = NameData.EARTH_TITLE[3];
			}

			//CloudText
			if(child1.name == "CloudT") {
				CloudText = child1.gameObject.GetComponent<Text>();
				CloudText.text = NameData.EARTH_TITLE[4];
			}
			//HQEText
			if(child1.name == "HQT") {
				HQText = child1.gameObject.GetComponent<Text>();
				HQText.text = NameData.EARTH_TITLE[5];
			}
			//EathElevatorText
			if(child1.name == "EathElevatorT") {
				EathElevatorText = child1.gameObject.GetComponent<Text>();
				EathElevatorText.text = NameData.EARTH_TITLE[6];
			}
			//NatureText
			if(child1.name == "NatureT") {
				NatureText = child1.gameObject.GetComponent<Text>();
				NatureText.text = NameData.EARTH_TITLE[7];
			}
			//IndustryText
			if(child1.name == "IndustryT") {
				IndustryText = child1.gameObject.GetComponent<Text>();
				IndustryText.text = NameData.EARTH_TITLE[8];
			}
			if(child1.name == "EathBack") {
				bg_image = child1.gameObject.GetComponent<Image>();
			}

			if(child1.name == "EathBack") {
				bg_image = child1.gameObject.GetComponent<Image>();
			}
				
			if(child1.name == "FireWorks") {
				fireworks = child1.gameObject;
				fireworks.SetActive( false );
			}
			if(child1.name == "FireWorksButton") {
				fireButton = child1.gameObject.GetComponent<Button>();
				// The firework button stays hidden until earth_level reaches 9.
				if(DOS.earth_level < 9) {
					fireButton.gameObject.SetActive (false );
				}
			}
			if(child1.name == "CommentLine2") {

				foreach(Transform child2 in child1.transform) {

					if(child2.name == "Comment2") {
						commentText2 = child2.transform.gameObject.GetComponent<Text>();
					}
					if(child2.name == "NextComment") {
						nextCommentButton2 = child2.transform.gameObject.GetComponent<Button>();
					}
				}

				// Range(0, 3) returns 0, 1 or 2, so two times in three the fixed
				// EARTH_COMMENT[0][0] is shown and otherwise a random line from EARTH_COMMENT[2].
				int r = UnityEngine.Random.Range (0, 3);
				if (r > 0) {
					dispComment2 (0,0 , System.String.Empty, System.String.Empty);
				} else {
					dispComment2Random ();
				}
			}

		}

		// Saving here persists the clamped values and default settings before the scene is built.
		DOS.Save ();
		// Needs bg_image and commentText2, which the loop above binds.
		setEarthBg ();

		// Population 305 gives digits 3, 0 and 5, so HumanOut(3,0), HumanOut(0,1) and
		// HumanOut(5,2) spawn three level-0 humans, none at level 1 and five at level 2. Level 0
		// is the leading digit, and the total spawned is the digit sum (8).
		string val = DOS.population.ToString();

		int[] array = new int[val.Length];
					
		for (int i = 0; i < array.Length; i++) {
			array[i] = int.Parse (val.Substring (i, 1));
			HumanOut (array[i], i);
		}

		// The warning line appears only when the warned area is also a key in clear_area_list.
		if (DOS.warn_area >= 0) {
			if (DOS.clear_area_list.ContainsKey ((int)DOS.warn_area)) {
				dispComment3 ();
			}
		}

	}

	/// <summary>
	/// Spawns num humans at the given level, using the field human_out_count as the loop counter.
	/// </summary>
	private void HumanOut(int num , int human_level) {
		human_out_count = 0;
		while(human_out_count < num ) {
			outHumans(human_level);
			human_out_count ++ ;
		}

	}
	// Update is called once per frame
	void Update () {
		// Shows the first-visit line once and clears the flag so later frames skip it.
		if (DOS.isFirst) {
			dispComment2 (0, 11, System.String.Empty, System.String.Empty);
			DOS.isFirst = false;
		}

		if(back_item_id >= 0) {
			
			this.backitemintervalTime += Time.deltaTime;
			if(this.backitemintervalTime >= this.backitem_sporn_time ) {
				this.backitemintervalTime = 0;
				this.backitem_sporn_time = UnityEngine.Random.Range (0.1f, this.backitem_list_time);
				outBackItem( back_item_id );
			}
		}

		if(fireworks_on >= 0) {
	
			this.fireworksintervalTime += Time.deltaTime;
			if(this.fireworksintervalTime >= this.fireworks_sporn_time ) {
				this.fireworksintervalTime = 0;
				this.fireworks_sporn_time = UnityEngine.Random.Range (this.fireworks_list_time_min,this.fireworks_list_time);
				outFireWorks(  fireworks_no );
			}
			


		}
	}

	/// <summary>
	/// Picks a random line, so the same line can appear twice in a row.
	/// </summary>
	public void NextComment() {
		talk_no_1 = UnityEngine.Random.Range (0, NameData.HOME_COMMENT [2].Length);
		dispComment(2, talk_no_1, false);
	}

	public void dispComment(int comment_id, int comment_num, bool hasNext ) {
		commentText.text = NameData.HOME_COMMENT[comment_id][comment_num];
	}
	/// <summary>
	/// One chance in five enables falling back items. Months up to 2 and month 12 use sprite 3 with
	/// item 3. Month 3 and months 5–6 use sprite 0 with item 11, while month 4 uses sprite 0 with
	/// item 5. Months 7–9 use sprite 1 and months 10–11 sprite 2, both with item 4.
	/// </summary>
	public void setEarthBg(){
		
		bool isBackItem = false;
		if (UnityEngine.Random.Range (0, 5) == 0) {
			isBackItem = true;
		}

		if(DOS.game_month <= 2) {
			bg_image.sprite = BackItemSpriteArray[3];
			if(isBackItem) {
				back_item_id = 3;
				dispComment2 (0, 5, System.String.Empty, System.String.Empty);
			}
		} else if(DOS.game_month == 4) {
			bg_image.sprite = BackItemSpriteArray[0];
			if(isBackItem) {
				back_item_id = 5;
				dispComment2 (0, 10, System.String.Empty,System.String.Empty);
			}
		}else if(DOS.game_month <= 6) {
			bg_image.sprite = BackItemSpriteArray[0];
			if(isBackItem) {
				back_item_id = 11;
				dispComment2 (0, 9, System.String.Empty, System.String.Empty);
			}
		} else if(DOS.game_month <= 9) {
			bg_image.sprite = BackItemSpriteArray[1];
			if(isBackItem) {
				back_item_id = 4;
				dispComment2 (0, 4, System.String.Empty, System.String.Empty);
			}
		} else if(DOS.game_month <= 11) {
			bg_image.sprite = BackItemSpriteArray[2];
			if(isBackItem) {
				back_item_id = 4;
				dispComment2 (0, 4, System.String.Empty, System.String.Empty);
			}
		} else {
			bg_image.sprite = BackItemSpriteArray[3];
			if(isBackItem) {
				back_item_id = 3;
				dispComment2 (0, 5, System.String.Empty, System.String.Empty);
			}
		}

		if(DOS.isDEBUG) {
			
				if(DOS.game_date == 1 && DOS.earth_level >= 1) {
					bg_image.sprite = BackItemSpriteArray[4];
					fireworks_on = 1;
				}
				fireworks_on = FunctionScript.getHoliday (DOS);
				if(fireworks_on >= 0) {
					bg_image.sprite = BackItemSpriteArray[4];
					dispComment2(0, 3 , System.String.Empty, System.String.Empty);
			}
		}else {
			// getHoliday returns 0 or more on a holiday; the festive sprite 4 then replaces the
			// month sprite and Update starts spawning fireworks.
			fireworks_on = FunctionScript.getHoliday (DOS);
			if(fireworks_on >= 0) {
				bg_image.sprite = BackItemSpriteArray[4];
				dispComment2(0, 3 , System.String.Empty, System.String.Empty);
			}
		}
	}
		
	/// <summary>
	/// Spawns at a random x along the top screen edge, parents the item to this object so it sits
	/// in the same UI, and starts it with 56f.
	/// </summary>
	public void outBackItem (int backitem_no) {
		
		float random_x = UnityEngine.Random.Range (0.0f, Screen.width);
		GameObject obj = null;

		obj = Instantiate (BackItem, new Vector3 (random_x, Screen.height, this.transform.position.z), Quaternion.identity);
		EarthItemScript eis = obj.GetComponent<EarthItemScript> ();
		eis.transform.SetParent (this.transform);
		eis.BackStart (backitem_no, 56f);
	}
	/// <summary>
	/// Humans appear at random points in the lower half of the screen.
	/// </summary>
	public void outHumans (int human_level) {

		float random_x = UnityEngine.Random.Range (0.0f, Screen.width);
		float random_y = UnityEngine.Random.Range (0.0f, Screen.height/2);
		GameObject obj = null;

		obj = Instantiate (HumanItem, new Vector3 (random_x, random_y, this.transform.position.z), Quaternion.identity);
		HumansScript hs = obj.GetComponent<HumansScript> ();
		hs.transform.SetParent (this.transform);
		hs.humanStart (human_level);
	}

	public void fireWorksButton() {
		
		// Costs 1 gold. There is a 20% chance (rp 0-19 out of 0-99) of one more person below
		// people_max, and it is saved at once.
		if(DOS.gold > 0 && fireworks_num < fireworks_num_max ) {
			this.fireworks_num ++;

			DOS.gold --;
						
			int rp = UnityEngine.Random.Range (0, 100);
			if (rp < 20 && (int)DOS.population < (int)DOS.people_max) {
				DOS.population ++;
				dispComment2(0, 7 , System.String.Empty, System.String.Empty);
			} else {
				dispComment2(0, 6 , System.String.Empty, System.String.Empty);				
			}
			// Saved right away so the spent gold and any added person persist, then both labels
			// are refreshed.
			DOS.Save ();
			populationText.text  =  NameData.POPULASION + FunctionScript.changeNumberToS (DOS.population)+ NameData.POP_NUM;
			goldText.text  =  NameData.GOLD_E + FunctionScript.changeNumberToS (DOS.gold);

			// Player fireworks use id 0, unlike holiday fireworks, which use fireworks_no.
			outFireWorks( 0 );
		}
	}

	/// <summary>
	/// Launches from the bottom edge at a random x; FireStart receives a random value between 100
	/// and 250.
	/// </summary>
	public void outFireWorks (int fireworks_no ) {
				
		float random_x = UnityEngine.Random.Range (0.0f, Screen.width);
		GameObject obj = null;

		obj = Instantiate (BackItem, new Vector3 (random_x, 0.0f, this.transform.position.z), Quaternion.identity);
		EarthItemScript eis = obj.GetComponent<EarthItemScript> ();
		eis.transform.SetParent (this.transform);

		float random_y = UnityEngine.Random.Range (100.0f, 250.0f);
		eis.FireStart (fireworks_no, random_y);
	}

	/// <summary>
	/// Called when a player firework ends, which frees a slot under fireworks_num_max.
	/// </summary>
	public void fireWorksMinus( ) {
		this.fireworks_num --;
	}

	public void NextComment2() {
		// Wraps after the last entry: with 3 entries the lines shown are 0, 1, 2, 0 and so on.
		if(NameData.EARTH_COMMENT[1].Length -1 < talk_no_2 ) {
			talk_no_2 = 0;
		}
		dispComment2(1, talk_no_2, System.String.Empty,System.String.Empty);
		talk_no_2 ++ ;
	}

	/// <summary>
	/// The entry is wrapped by beforeSt and afterSt; once the list reaches 2 the oldest is removed,
	/// so the text shows only the newest line plus a newline.
	/// </summary>
	public void dispComment2(int comment_id, int comment_id2 , string beforeSt, string afterSt ) {
		comment_list2.Add (beforeSt + NameData.EARTH_COMMENT[comment_id][comment_id2] + afterSt);
		if (comment_list2.Count >= 2) {
			comment_list2.RemoveAt (0);
		}
		this.commentText2.text = System.String.Empty;
		foreach(string st in comment_list2) {
			this.commentText2.text +=  st + "\n";
		}
	}

	public void dispComment2Random () {
		int rp = UnityEngine.Random.Range(0, NameData.EARTH_COMMENT[2].Length );
		dispComment2( 2, rp, System.String.Empty, System.String.Empty );
	}

	public void dispComment3() {
		// The area name comes from column 1 of its StageData row and is placed between
		// EARTH_COMMENT[3][0] and EARTH_COMMENT[3][1].
		string st = StageData.area_data [(int)DOS.warn_area] [1];
		dispComment2(3 , 0, System.String.Empty, st + NameData.EARTH_COMMENT[3][1] );
	}

}

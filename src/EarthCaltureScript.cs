/*
 * Drives the screen for raising the earth level. It finds its UI texts and buttons among its
 * children by name and fills them from DOS and NameData. It lets the player spend population and
 * gold on a level-up. The public handlers write a line of NameData.CALTURE_COMMENT, picked by
 * group and index, into the comment text. outPresent adds dev_ship_list entries for each level
 * threshold reached, both at start and after a level-up, and always before DOS.Save.
 */
using UnityEngine;
using UnityEngine.UI;

public class EarthCaltureScript : MonoBehaviour {


	private DataObjectScript DOS;
	private Text commentText;
	/// <summary>
	/// Index of the shown line within comment group 1; NextComment advances it and wraps it to 0.
	/// </summary>
	private int talk_no_1 = 0;
	private int pre_comment_id=999;//会話番号
	private Text levelText;
	private Text upPerText;
	private Text goldText;
	private Text popText;
	private Text upGoldText;
	private Text costText;
	private Button nextCommentButton;
	private Button LV5Button;
	private Text EarthCalTitle;
	private Text UpButton;
	private Text LV5ButtonT;
	/// <summary>
	/// Starts at -1 because SoundTest increments before playing, so the first call plays BGM 0.
	/// </summary>
	private int soundid = -1;
    // Use this for initialization
    void Start () {
        AdMobManager AMM = GameObject.FindObjectOfType<AdMobManager>();
        AMM.showBanner();

        // DOS must be found before the loop, which reads earth_level to decide whether LV5Button
        // stays visible.
        DOS = GameObject.FindObjectOfType<DataObjectScript>();

        // Only direct children are matched by name, apart from the children of CommentLine and
        // LV5Button; unmatched children are ignored.
        foreach (Transform obj in this.transform)
        {
            if (obj.name == "EarthCalTitle")
            {
                this.EarthCalTitle = obj.transform.gameObject.GetComponent<Text>();
                this.EarthCalTitle.text = NameData.CULTURE_TITLE[0];
            }
            if (obj.name == "UpButton")
            {
                this.UpButton = obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                this.UpButton.text = NameData.CULTURE_TITLE[1];
            }
            if (obj.name == "LV5Button")
            {
                this.LV5ButtonT= obj.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                this.LV5ButtonT.text = NameData.CULTURE_TITLE[2];
            }
            if (obj.name == "CommentLine")
            {
                foreach (Transform obj2 in obj) {
                    if (obj2.name == "Comment")
                    {
                        this.commentText = obj2.transform.gameObject.GetComponent<Text>();
                        dispComment(0, 0, false, string.Empty);
                    }
                    if (obj2.name == "NextComment")
                    {
                        this.nextCommentButton = obj2.transform.gameObject.GetComponent<Button>();
                    }
                }
            }
            if (obj.name == "EarthCLevel")
            {
                this.levelText = obj.gameObject.GetComponent<Text>();
            }
            if (obj.name == "EarthCUpPer")
            {
                this.upPerText = obj.gameObject.GetComponent<Text>();
            }
            if (obj.name == "EarthCUpGold")
            {
                this.upGoldText = obj.gameObject.GetComponent<Text>();
            }
            if (obj.name == "EarthCGold")
            {
                this.goldText = obj.gameObject.GetComponent<Text>();
            }
            if (obj.name == "EarthCReduceCost")
            {
                this.costText = obj.gameObject.GetComponent<Text>();
            }
            if (obj.name == "EarthCPop")
            {
                this.popText = obj.gameObject.GetComponent<Text>();
            }
            // LV5Button is matched a second time to take the Button itself. It is hidden below
            // earth level 4, and a child named TEXT gets NameData.MUSIC_HOUSE.
            if (obj.name == "LV5Button")
            {
                this.LV5Button = obj.gameObject.GetComponent<Button>();
                if ((int)DOS.earth_level < 4) LV5Button.gameObject.SetActive(false);
                foreach (Transform obj2 in obj)
                {
                    if (obj2.name == "TEXT")
                    {
                        obj2.gameObject.GetComponent<Text>().text = NameData.MUSIC_HOUSE;
                    }
                }
            }
            
        }

        // Texts are filled only after the loop has found them all; outPresent then adds entries
        // for thresholds already reached, and Save stores them.
        dispData();
        outPresent();
        DOS.Save();
    }

    void Update () {
    }
	
    /*
     * データ処理
     */
    void dispData()
    {
        // upPerText and upGoldText show the raw earth_level after their prefixes, while population
        // and gold read as current amount, NameData.SRASH, then the next level's cost.
        levelText.text = NameData.CAL_LEVEL + DOS.earth_level;
        upPerText.text = NameData.CAL_UPPER + DOS.earth_level;
        upGoldText.text = NameData.CAL_UPGOLD + DOS.earth_level;
        costText.text = NameData.CAL_COST + FunctionScript.getEarthLevelReduceCost((int)DOS.earth_level) + NameData.PER;
        popText.text = NameData.CAL_POP + FunctionScript.changeNumberToS((int)DOS.population) + NameData.SRASH + FunctionScript.changeNumberToS(FunctionScript.getEarhLevelPop((int)DOS.earth_level));
        goldText.text = NameData.CAL_GOLD + FunctionScript.changeNumberToS((int)DOS.gold) + NameData.SRASH + FunctionScript.changeNumberToS(FunctionScript.getEarhLevelGold((int)DOS.earth_level));
    }

        

    /*
     * 会話イベント
     */ 
    public void NextComment() {
            // Repeated presses step through group 1 and wrap: with three lines the shown index
            // runs 0, 1, 2, 0.
            if (pre_comment_id == 1)
            {
                this.talk_no_1++;
                if (NameData.CALTURE_COMMENT[1].Length <= this.talk_no_1)
                {
					this.talk_no_1 = 0;
                }
            }
            else
            {
                talk_no_1 = 0;
                pre_comment_id = 1;
            }
            dispComment(1, talk_no_1, true, string.Empty);
    }

    /*
     * 会話表示
     */
    public void dispComment(int comment_id, int comment_num, bool hasNext,string after_string) {
        // The indexes must lie inside NameData.CALTURE_COMMENT; pre_comment_id is left unchanged,
        // so NextComment keeps its place after other messages.
        commentText.text = NameData.CALTURE_COMMENT[comment_id][comment_num] + after_string;
    }


    /*
     * 文化レベルを上げる
     */
    public void upLevel() {
        // Both costs come from the level before the increment below, so the price paid is that of
        // the level being left.
        int pop = FunctionScript.getEarhLevelPop((int)DOS.earth_level);
        int gold = FunctionScript.getEarhLevelGold((int)DOS.earth_level);
        // Checks run in the order population, gold, level cap, and the first that fails picks the
        // message: group 5, group 2 or group 4. Nothing is spent in those cases.
        if ((int)DOS.population >= pop) {
            string getpoint_comm=string.Empty;
            if ((int)DOS.gold >= gold)
            {
                if ((int)DOS.earth_level >= (int)DOS.earth_max)
                {
                    dispComment(4, 0,false,string.Empty);
                }
                else
                {
                    // Example: population 150 and gold 80 against costs 100 and 50 leave 50 and
                    // 30, and the level rises by one.
                    DOS.population -= pop;
                    DOS.gold -= gold;
                    DOS.earth_level ++;
                    // These steps follow the increment, so entries unlocked by the new level are
                    // saved with it and the reward text is looked up for that level.
                    outPresent();
                    DOS.Save();
                    // An empty reward string chooses dialogue group 3, otherwise group 7 with the
                    // reward text added.
                    getpoint_comm = EarthLevelData.getEarthPoint((int)DOS.earth_level);
                    if (getpoint_comm == string.Empty)
                    {
                        dispComment(3, 0, false, getpoint_comm);
                    }
                    else
                    {
                        dispComment(7, 0, false, getpoint_comm);
                    }
                }
                
            }
            else {
                dispComment(2, 0, false, string.Empty);
            }
        }
        else {
            dispComment(5, 0, false,string.Empty);
        }
        // Runs on every path, so the stats refresh even when nothing was spent.
        dispData();
    }

    public void SoundTest() {
        // The range widens once clear_area_list holds a value above 0 for key 21. soundid wraps
        // only after passing MAX_COUNT, so with a count of 3 the ids go 0, 1, 2, 3, 0.
        soundid++;
        int MAX_COUNT = SoundManagerScript.normal_sound_count;
        if (DOS.clear_area_list.ContainsKey(21) && DOS.clear_area_list[21] > 0)
        {
            MAX_COUNT = SoundManagerScript.clear_sound_count;
        }
        if (soundid > MAX_COUNT) {
            soundid = 0;
        }
        SoundManagerScript.Instance.PlayBGM(soundid);
        dispComment(6, 0, false, string.Empty);
        // The BGM number is appended after dispComment has written the group 6 message.
        commentText.text = commentText.text + NameData.BGM+soundid;
	}
    
    /*
     * レベルによる艦隊パーツ出現
     * 
     */
    public void outPresent()
    {
        // Thresholds are cumulative, so at level 6 keys 42, 4 and 43 are all present. An entry
        // gets value 1 only when missing, so existing values are kept.
        if ((int)DOS.earth_level >= 3)
        {
            int key = 42;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }
        
        if ((int)DOS.earth_level >= 5)
        {
            int key = 4;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }

        if ((int)DOS.earth_level >= 6)
        {
            int key = 43;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }

        if ((int)DOS.earth_level >= 12)
        {
            int key = 44;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }

        if ((int)DOS.earth_level >= 16)
        {
            int key = 45;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }

        if ((int)DOS.earth_level >= 22)
        {
            int key = 48;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }

        if ((int)DOS.earth_level >= 30)
        {
            int key = 87;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }

        if ((int)DOS.earth_level >= 50)
        {
            int key = 22;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }

        if ((int)DOS.earth_level >= 66)
        {
            int key = 72;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }

        if ((int)DOS.earth_level >= 100)
        {
            int key = 56;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }

        if ((int)DOS.earth_level >= 150)
        {
            int key = 67;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }

        // Highest threshold; levels above 199 add nothing further here.
        if ((int)DOS.earth_level >= 199)
        {
            int key = 86;
            if (!DOS.dev_ship_list.ContainsKey(key))
            {
                DOS.dev_ship_list[key] = 1;
            }
        }
    } 
}

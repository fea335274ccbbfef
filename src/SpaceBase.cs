using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Space station screen (allied fleet). Shows the allied ship picked by DOS.consortship_no and the
/// fleet, adds and removes ships of that model within the fleet limit and at the deploy cost that
/// ScrollControllerBase shows, opens the ship list, the ship-type filter and the fleet presets, and
/// saves after each change.
/// </summary>
public class SpaceBase : MonoBehaviour {
    DataObjectScript DOS;
    Text titleText;
    Text commentText;
    Text shipText;
    Text numText;
    Text costText;
    Text teamText;
    Text allNumText;
    Text goldText;
    Text optText;
    string[] player_data = new string[99];
    Image infoPanel;
    ScrollControllerBase scrf;
    Image infoPanel2;
    ScrollControllerBaseSet scrf2;
    Image infoPanel3;
    ScrollControllerBaseF scrf3;

	// Use this for initialization
	void Start () {
        DOS = FindObjectOfType(typeof(DataObjectScript)) as DataObjectScript;

        //表示設定
        foreach (Transform ec in transform) {
            if (ec.name == "BaseTitle") {
                titleText = ec.gameObject.GetComponent<Text>();
                titleText.text = NameData.BASE_TITLE[0];
            }
            if (ec.name == "BaseComment") {
                commentText = ec.gameObject.GetComponent<Text>();
                commentText.text = NameData.BASE_COMMENT[0][0];
            }
            if (ec.name == "ShipButton") { //船選択ボタン(船名表示)
                shipText = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
            }
            if (ec.name == "BaseNum") {
                numText = ec.gameObject.GetComponent<Text>();
            }
            if (ec.name == "BaseCost") {
                costText = ec.gameObject.GetComponent<Text>();
            }
            if (ec.name == "TeamButton") {
                teamText = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
            }
            if (ec.name == "BaseAllNum") {
                allNumText = ec.gameObject.GetComponent<Text>();
            }
            if (ec.name == "BaseGold") {
                goldText = ec.gameObject.GetComponent<Text>();
            }
            if (ec.name == "ClearButton") {
                ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>().text = NameData.BASE_TITLE[1];
            }
            if (ec.name == "SetButton") {
                ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>().text = NameData.INFO_OPT_SET1[3];
            }
            if (ec.name == "OptButton") {
                optText = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
            }
            if (ec.name == "infoPanel") {
                infoPanel = ec.gameObject.GetComponent<Image>();
                scrf = ec.GetComponentInChildren<ScrollControllerBase>();
                infoPanel.gameObject.SetActive(false);
            }
            if (ec.name == "infoPanel2") {
                infoPanel2 = ec.gameObject.GetComponent<Image>();
                scrf2 = ec.GetComponentInChildren<ScrollControllerBaseSet>();
                infoPanel2.gameObject.SetActive(false);
            }
            if (ec.name == "infoPanel3") {
                infoPanel3 = ec.gameObject.GetComponent<Image>();
                scrf3 = ec.GetComponentInChildren<ScrollControllerBaseF>();
                infoPanel3.gameObject.SetActive(false);
            }
        }
        dataRewrite();
	}

	// Update is called once per frame
	void Update () {
	
	}

    public void readShip() {
        scrf.ShipList();
        infoPanel.gameObject.SetActive(true);
        dataRewrite();
    }

    public void readSet() {
        scrf2.ShipList();
        infoPanel2.gameObject.SetActive(true);
        DOS.Save();
    }

    public void readFList() {
        scrf3.ShipTypeList();
        infoPanel3.gameObject.SetActive(true);
        DOS.Save();
    }

    public void closePanel() {
        infoPanel.gameObject.SetActive(false);
    }

    public void closePanel2() {
        infoPanel2.gameObject.SetActive(false);
        dataRewrite();
    }

    public void closePanel3() {
        infoPanel3.gameObject.SetActive(false);
    }

    /// <summary>
    /// Flips info_opt1: 1 hides the models with no ship in the list.
    /// </summary>
    public void changeOpt() {
        DOS.info_opt1 = 1 - DOS.info_opt1;
        readShip();
    }

    /// <summary>
    /// Moves the selected model to the next group (0 to 2).
    /// </summary>
    public void changeTeam() {
        int group_no;
        DOS.consortship_group_list.TryGetValue(DOS.consortship_no, out group_no);
        DOS.consortship_group_list[DOS.consortship_no] = (group_no + 1) % NameData.GROUP.Length;
        dataRewrite();
    }

    /// <summary>
    /// Steps through the unlocked models that the ship-type filter lets through.
    /// </summary>
    public void NextShip() {
        DOS.consortship_no = SpaceDock.stepShip(FunctionScript.getConsortShipHaveList(DOS), DOS.consortship_no, 1);
        dataRewrite();
    }

    public void PreShip() {
        DOS.consortship_no = SpaceDock.stepShip(FunctionScript.getConsortShipHaveList(DOS), DOS.consortship_no, -1);
        dataRewrite();
    }

    //編成上限数取得(ScrollControllerBaseと同じ)
    int getConsortLimit() {
        int consort_limit = DOS.earth_level;
        if (DOS.earth_level >= 10 && DOS.black_level >= 10) {
            consort_limit = 15;
        }
        if (DOS.earth_level >= 10 && DOS.black_level >= 20) {
            consort_limit = 20;
        }
        return consort_limit;
    }

    //配置コスト(ScrollControllerBaseと同じ)
    int getCost(int ship_no) {
        string[] ship_data = PlayerData.getPlayerData(ship_no);
        return FunctionScript.checkNeedGold(int.Parse(ship_data[26]), DOS.dev_ship_list[ship_no], int.Parse(ship_data[27]), DOS.earth_level);
    }

    /// <summary>
    /// Adds one ship of consortship_no for its deploy cost. Refused with a comment at the fleet
    /// limit or without the gold; a model that is not unlocked is left alone.
    /// </summary>
    public void PlusShip() {
        int ship_no = DOS.consortship_no;
        if (!DOS.consortship_list.ContainsKey(ship_no) || DOS.consortship_list[ship_no] < 0) {
            return;
        }
        int cost = getCost(ship_no);
        if (DOS.consortship_list[ship_no] >= getConsortLimit()) {
            commentText.text = NameData.BASE_COMMENT[2][0];
        } else if (DOS.gold < cost) {
            commentText.text = NameData.BASE_COMMENT[3][0];
        } else {
            DOS.gold -= cost;
            DOS.consortship_list[ship_no] += 1;
            commentText.text = NameData.BASE_COMMENT[0][0];
        }
        dataRewrite();
    }

    /// <summary>
    /// Removes one ship of consortship_no; nothing happens at zero. The deploy cost is not paid
    /// back.
    /// </summary>
    public void MinusShip() {
        int ship_no = DOS.consortship_no;
        if (DOS.consortship_list.ContainsKey(ship_no) && DOS.consortship_list[ship_no] > 0) {
            DOS.consortship_list[ship_no] -= 1;
        }
        dataRewrite();
    }

    /// <summary>
    /// Empties the fleet (every unlocked model back to 0) before a preset is applied.
    /// </summary>
    public void ClearShip2() {
        int[] keys = new int[DOS.consortship_list.Count];
        DOS.consortship_list.Keys.CopyTo(keys, 0);
        foreach (int key in keys) {
            if (DOS.consortship_list[key] > 0) {
                DOS.consortship_list[key] = 0;
            }
        }
    }

    public void ClearShip() {
        ClearShip2();
        dataRewrite();
    }

    /// <summary>
    /// Shows the selected model (name, count, cost or the limit text, group), the fleet total, the
    /// gold and the list option, and saves.
    /// </summary>
    public void dataRewrite() {
        int ship_no = DOS.consortship_no;
        player_data = PlayerData.getPlayerData(ship_no);
        shipText.text = NameData.DOCK_NAME + player_data[2];
        numText.text = NameData.DOCK_NUM + NameData.NAME_NOTTHING;
        costText.text = NameData.DOCK_COST;
        if (DOS.consortship_list.ContainsKey(ship_no) && DOS.consortship_list[ship_no] >= 0) {
            numText.text = NameData.DOCK_NUM + DOS.consortship_list[ship_no] + NameData.SRASH + getConsortLimit();
            costText.text = NameData.DOCK_COST + getCost(ship_no);
            if (DOS.consortship_list[ship_no] >= getConsortLimit()) {
                costText.text = NameData.ERROR_SHIP_CHK;
            }
        }
        int group_no;
        DOS.consortship_group_list.TryGetValue(ship_no, out group_no);
        teamText.text = NameData.DOCK_TEAM + NameData.GROUP[group_no];
        allNumText.text = NameData.DOCK_ALLNUM + FunctionScript.getConsrtShipCount(DOS);
        goldText.text = NameData.GOLD_S + FunctionScript.changeNumberToS((int)DOS.gold);
        optText.text = NameData.INFO_OPT1[DOS.info_opt1];
        DOS.Save();
    }
}

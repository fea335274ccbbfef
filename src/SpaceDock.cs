/*
 * Drives the flagship fitting screen. Start finds the labels and the three list panels among this
 * object's direct children by name, hides the panels and fills the labels through dataRewrite.
 * Buttons call readList, readSet and readFList to fill and show a list panel, the close methods to
 * hide it, and NextShip or PreShip to change DOS.ship_no and redraw. The equip buttons create one
 * panel prefab at a time beside this screen. Update notices when that panel has destroyed itself
 * and redraws, and every redraw saves DOS.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Spaceship dock screen (flagship fitting). Shows the flagship's hull, weapons, generator, escort
/// craft and weight, opens the hull list, the ship-type filter, the equipment presets and the equip
/// panels (EquipScript for DOS.equip_mode 0 main, 1 sub, 2 barrage; EquipGene; EquipSubShip), and
/// saves after each change.
/// </summary>
public class SpaceDock : MonoBehaviour {
    /// <summary>
    /// Shared game state, found once in Start. The hull, the equipment numbers, equip_mode and Save
    /// all go through it.
    /// </summary>
    DataObjectScript DOS;
    Text titleText;
    Text commentText;
    Text shipText;
    Text typeText;
    Text armorText;
    Text mainText;
    Text subText;
    Text barrageText;
    Text geneText;
    Text subshipText;
    Text weightText;
    /// <summary>
    /// Row of the current hull from PlayerData, replaced on each dataRewrite. getName reads its
    /// slot fields 7 to 9, and dataRewrite reads fields 2, 5, 10, 11, 21 and 22.
    /// </summary>
    string[] player_data = new string[99];
    Image infoPanel;
    ScrollControllerDock scrf;
    Image infoPanel2;
    ScrollControllerDockSet scrf2;
    Image infoPanel3;
    ScrollControllerDockF scrf3;

    //装備パネル(閉じると自分を破棄する)
    public GameObject EquipObj;
    public GameObject EquipGeneObj;
    public GameObject EquipSubShipObj;
    /// <summary>
    /// Instance of the open equip panel. It is null before any panel opens, and it compares equal
    /// to null once the panel has destroyed itself.
    /// </summary>
    GameObject equipPanel;
    /// <summary>
    /// Set when a panel opens, so Update redraws once after the panel closes instead of every frame
    /// while no panel exists.
    /// </summary>
    bool equip_open;

	// Use this for initialization
	void Start () {
        DOS = FindObjectOfType(typeof(DataObjectScript)) as DataObjectScript;

        //表示設定
        foreach (Transform ec in transform) {
            if (ec.name == "DockTitle") {
                titleText = ec.gameObject.GetComponent<Text>();
                titleText.text = NameData.DOCK_TITLE[0];
            }
            if (ec.name == "DockComment") {
                commentText = ec.gameObject.GetComponent<Text>();
            }
            if (ec.name == "ShipButton") { //船選択ボタン(船名表示)
                // Button labels sit on the button's first child Text, so the text is written there
                // rather than on the button itself.
                shipText = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
            }
            if (ec.name == "DockType") {
                typeText = ec.gameObject.GetComponent<Text>();
            }
            if (ec.name == "DockArmor") {
                armorText = ec.gameObject.GetComponent<Text>();
            }
            if (ec.name == "MainButton") {
                mainText = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
            }
            if (ec.name == "SubButton") {
                subText = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
            }
            if (ec.name == "BarrageButton") {
                barrageText = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
            }
            if (ec.name == "GeneButton") {
                geneText = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
            }
            if (ec.name == "SubShipButton") {
                subshipText = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
            }
            if (ec.name == "SetButton") {
                ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>().text = NameData.DOCK_TITLE[6];
            }
            if (ec.name == "DockWeight") {
                weightText = ec.gameObject.GetComponent<Text>();
            }
            if (ec.name == "infoPanel") {
                infoPanel = ec.gameObject.GetComponent<Image>();
                scrf = ec.GetComponentInChildren<ScrollControllerDock>();
                // Each list panel starts hidden and is shown only by its read method.
                infoPanel.gameObject.SetActive(false);
            }
            if (ec.name == "infoPanel2") {
                infoPanel2 = ec.gameObject.GetComponent<Image>();
                scrf2 = ec.GetComponentInChildren<ScrollControllerDockSet>();
                infoPanel2.gameObject.SetActive(false);
            }
            if (ec.name == "infoPanel3") {
                infoPanel3 = ec.gameObject.GetComponent<Image>();
                scrf3 = ec.GetComponentInChildren<ScrollControllerDockF>();
                infoPanel3.gameObject.SetActive(false);
            }
        }
        // Must run after the loop, because it writes into every label reference the loop sets.
        dataRewrite();
	}

	// Update is called once per frame
	void Update () {
        //装備パネルが閉じられたら表示を更新
        if (equip_open && equipPanel == null) {
            equip_open = false;
            dataRewrite();
        }
	}

    public void readList() {
        scrf.ShipList();
        infoPanel.gameObject.SetActive(true);
    }

    public void readSet() {
        scrf2.EquipList();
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
    }

    public void closePanel3() {
        infoPanel3.gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the weapon panel for mode 0 main, 1 sub or 2 barrage.
    /// </summary>
    public void openEquip(int mode) {
        // Set before instantiating so the new weapon panel can read which slot it edits.
        DOS.equip_mode = mode;
        openPanel(EquipObj);
    }

    public void openGene() {
        openPanel(EquipGeneObj);
    }

    public void openSubShip() {
        openPanel(EquipSubShipObj);
    }

    void openPanel(GameObject prefab) {
        // Only one equip panel may exist, so extra clicks while one is open do nothing.
        if (equipPanel != null) { return; }
        equipPanel = Instantiate(prefab);
        // Parented to this screen's parent with worldPositionStays false, so the prefab keeps its
        // own layout values inside the same canvas.
        equipPanel.transform.SetParent(transform.parent, false);
        equipPanel.SetActive(true);
        equip_open = true;
    }

    /// <summary>
    /// Steps through the owned hulls that the ship-type filter lets through, like EquipScript's
    /// NextEquip.
    /// </summary>
    public void NextShip() {
        DOS.ship_no = stepShip(FunctionScript.getShipHaveList(DOS), DOS.ship_no, 1);
        dataRewrite();
    }

    public void PreShip() {
        DOS.ship_no = stepShip(FunctionScript.getShipHaveList(DOS), DOS.ship_no, -1);
        dataRewrite();
    }

    //番号順で次(step 1)か前(-1)の船、リストにない船はそのまま(駐留基地も使う)
    public static int stepShip(Dictionary<int, int> shipList, int ship_no, int step) {
        // Sorting the keys gives a fixed order whatever the dictionary order is. Example: owned
        // hulls 9, 3, 5 sort to 3, 5, 9. From 9 with step 1, n is 2 and (2 + 3 + 1) % 3 is 0,
        // which gives 3. From 3 with step -1, (0 + 3 - 1) % 3 is 2, which gives 9. Adding the
        // length keeps the index non-negative when stepping back from 0.
        int[] sort_list = new int[shipList.Count];
        shipList.Keys.CopyTo(sort_list, 0);
        System.Array.Sort(sort_list);
        int n = System.Array.IndexOf(sort_list, ship_no);
        // A hull that is not in the list is returned unchanged. With an empty list, every hull is
        // returned unchanged.
        if (n < 0) {
            return ship_no;
        }
        return sort_list[(n + sort_list.Length + step) % sort_list.Length];
    }

    /// <summary>
    /// Shows the flagship and its equipment. A slot the hull cannot carry (field 7-10 at -2 or
    /// less, escort count 11 at 0 or less) shows NAME_NOTTHING1. The weight is shown
    /// against getMaxWeight plus the hull's capacity (field 22), and saves.
    /// </summary>
    public void dataRewrite() {
        // Reloads the hull row for DOS.ship_no. Field 2 is the shown hull name, and field 21
        // indexes NameData.SHIP_TYPE.
        player_data = PlayerData.getPlayerData((int)DOS.ship_no);
        shipText.text = NameData.DOCK_NAME + player_data[2];
        typeText.text = NameData.NAME_TYPE + NameData.SHIP_TYPE[int.Parse(player_data[21])];
        // Shows the hull's base armor (field 5) followed by the armor bonus held in DOS.
        armorText.text = NameData.NAME_ARMOR + player_data[5] + NameData.PLUS + DOS.max_armor_plus;

        mainText.text = NameData.NAME_MAIN + getName(7, DOS.main_weapon_no, WeaponData.getWeaponDataMain);
        subText.text = NameData.NAME_SUB + getName(8, DOS.sub_weapon_no, WeaponData.getWeaponDataSub);
        barrageText.text = NameData.NAME_BARRAGE + getName(9, DOS.barrage_weapon_no, WeaponData.getWeaponDataBarrage);
        geneText.text = NameData.NAME_GENE + NameData.NAME_NOTTHING1;
        // Field 10 above -2 means the hull has a generator slot. In that case column 1 of the
        // generator row replaces NAME_NOTTHING1.
        if (int.Parse(player_data[10]) > -2) {
            geneText.text = NameData.NAME_GENE + GeneratorData.getGeneratorData((int)DOS.generator_no)[1];
        }

        subshipText.text = NameData.NAME_SUBSHIP_NAME + NameData.NAME_NOTTHING1;
        // A positive field 11 means the hull carries escorts. NAME_NOTTHING then marks an empty
        // slot until subship_no names a hull, whose column 2 is shown.
        if (int.Parse(player_data[11]) > 0) {
            subshipText.text = NameData.NAME_SUBSHIP_NAME + NameData.NAME_NOTTHING;
            if (DOS.subship_no >= 0) {
                subshipText.text = NameData.NAME_SUBSHIP_NAME + PlayerData.getPlayerData((int)DOS.subship_no)[2];
            }
        }

        int weight = FunctionScript.getWeight(DOS);
        // Example: getMaxWeight 100 plus field 22 of 20 gives a limit of 120. Weight 125 shows the
        // overweight comment, while exactly 120 still counts as within the limit.
        int max_weight = FunctionScript.getMaxWeight(DOS) + int.Parse(player_data[22]);
        weightText.text = NameData.NAME_MAX_WEIGHT + weight + NameData.SRASH + max_weight;
        //最大ウェイト超過
        if (weight > max_weight) {
            commentText.text = NameData.DOCK_COMMENT[1][0];
        } else {
            commentText.text = NameData.DOCK_COMMENT[0][0];
        }
        DOS.Save();
    }

    string getName(int slot, int weapon_no, System.Func<int, string[]> getData) {
        // There are three outcomes. A slot field of -2 or less means the hull lacks the slot. A
        // negative weapon number means the slot is empty. Otherwise column 2 of the row from
        // getData is the name.
        if (int.Parse(player_data[slot]) <= -2) {
            return NameData.NAME_NOTTHING1;
        }
        if (weapon_no < 0) {
            return NameData.NAME_NOTTHING;
        }
        return getData(weapon_no)[2];
    }
}

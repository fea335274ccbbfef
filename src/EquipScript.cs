/*
 * Shows the weapon equipped in the slot chosen by DOS.equip_mode (main, sub or barrage) and lets
 * the player cycle, remove or filter weapons. Start binds the labels and two list panels by child
 * name, counts the real weapons for the position label, and adds a -1 "nothing equipped" key to
 * each of the three weapon lists. It then calls dataRewrite. NextEquip, PreEquip and RemoveEquip
 * only change the active slot's current number and then call dataRewrite. dataRewrite rebuilds
 * every label from WeaponData, NameData and the chip values in DOS.chip_list, then saves DOS.
 * readList and readFList build the weapon and filter lists on demand.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class EquipScript : MonoBehaviour {
    //装備モード（DOS.equip_mode）
    public const int MAIN_WEP = 0;
    /// <summary>
    /// Every per-mode branch below handles only these three values; any other equip_mode matches no
    /// branch. equip_mode also indexes NameData.EQUIP_MODE for the title.
    /// </summary>
    public const int SUB_WEP = 1;
    public const int BURA_WEP = 2;
    DataObjectScript DOS;
    Text titleText;
    Text typeText;
    Text nameText;
    Text speedText;
    Text powerText;
    Text penetrateText;
    Text homingText;
    Text reloadText;
    Text sanpuText;
    Text numText;
    Text bombText;
    Text weightText;
    Text levelText;
    Text ammoText;
    Text energyText;
    Text energyTText;
    Text heatText;
    Text electroText;
    Text rangeText;
    Text numWText;
    Text EquipFList;
    Text EquipRemoveButton;
    /// <summary>
    /// Number shown by the last dataRewrite; -1 means the active slot is empty and the labels are
    /// cleared by initItems.
    /// </summary>
    int weapon_no = 1;
    /// <summary>
    /// Replaced by the WeaponData lookup whenever a weapon is equipped; the shared block of
    /// dataRewrite reads it only after such a lookup.
    /// </summary>
    string[] weapon_data = new string[99];
    int num;
    int max_num;
    Image infoPanel;
    ScrollRect sr;
    ScrollControllerEW scrf;
    Image infoPanel2;
    ScrollRect sr2;
    ScrollControllerFW scrf2;

    /// <summary>
    /// Starts false, so the first checkAllFillter call writes 1 to every filter entry; each call
    /// flips it.
    /// </summary>
    bool equip_out_all;

	// Use this for initialization
	void Start () {
        DOS = FindObjectOfType(typeof(DataObjectScript)) as DataObjectScript;

        //装備表示設定
        foreach (Transform child in transform) {
            if (child.name == "EquipPanel") {
                foreach (Transform ec in child.transform) {
                    if (ec.name == "EquipRemoveButton") { //装備解除ボタン
                        // The caption comes from the button's first child's Text, not from a Text
                        // on the button itself.
                        EquipRemoveButton = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                        EquipRemoveButton.text = NameData.EQUIP_TITLE[0];
                    }
                    if (ec.name == "EquipFList") { //フィルターボタン
                        EquipFList = ec.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                        EquipFList.text = NameData.EQUIP_TITLE[1];
                    }
                    if (ec.name == "EquipTilte") {
                        titleText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipType") {
                        typeText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipName") {
                        nameText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipSpeed") {
                        speedText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipRange") {
                        rangeText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipPower") {
                        powerText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipPenetrate") {
                        penetrateText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipHoming") {
                        homingText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipReload") {
                        reloadText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipSanpu") {
                        sanpuText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipNum") {
                        numText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipBomb") {
                        bombText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipWeight") {
                        weightText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipLevel") {
                        levelText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipAmmo") {
                        ammoText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipGain") {
                        energyText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipGainT") {
                        energyTText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipHeat") {
                        heatText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipElectro") {
                        electroText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipWeaponNum") {
                        numWText = ec.gameObject.GetComponent<Text>();
                        // The count excludes the -1 "nothing equipped" key that Start adds, so
                        // max_num is the number of real weapons, whether or not that key was
                        // already saved.
                        if (DOS.equip_mode == MAIN_WEP) {
                            max_num = DOS.main_weapon_list.Keys.Count - (DOS.main_weapon_list.ContainsKey(-1) ? 1 : 0);
                        } else if (DOS.equip_mode == SUB_WEP) {
                            max_num = DOS.sub_weapon_list.Keys.Count - (DOS.sub_weapon_list.ContainsKey(-1) ? 1 : 0);
                        } else if (DOS.equip_mode == BURA_WEP) {
                            max_num = DOS.barrage_weapon_list.Keys.Count - (DOS.barrage_weapon_list.ContainsKey(-1) ? 1 : 0);
                        }
                    }
                    if (ec.name == "infoPanel") {
                        infoPanel = ec.transform.gameObject.GetComponent<Image>();
                        infoPanel.gameObject.SetActive(false);
                        foreach (Transform scc in ec.transform) {
                            if (scc.name == "Scroll View") {
                                foreach (Transform K in scc.transform) {
                                    if (K.name == "Viewport") {
                                        foreach (Transform Content in K.transform) {
                                            if (Content.name == "Content") {
                                                scrf = Content.transform.gameObject.GetComponent<ScrollControllerEW>();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (ec.name == "infoPanel2") {
                        infoPanel2 = ec.transform.gameObject.GetComponent<Image>();
                        infoPanel2.gameObject.SetActive(false);
                        foreach (Transform scc in ec.transform) {
                            if (scc.name == "Scroll View") {
                                foreach (Transform K in scc.transform) {
                                    if (K.name == "Viewport") {
                                        foreach (Transform Content in K.transform) {
                                            if (Content.name == "Content") {
                                                scrf2 = Content.transform.gameObject.GetComponent<ScrollControllerFW>();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        // Each list gains a -1 key with value 1 if it lacks one. Because -1 sorts ahead of any
        // non-negative id, the position count in dataRewrite then comes out 1-based.
        if (!DOS.main_weapon_list.ContainsKey(-1)) { DOS.main_weapon_list[-1] = 1; }
        if (!DOS.sub_weapon_list.ContainsKey(-1)) { DOS.sub_weapon_list[-1] = 1; }
        if (!DOS.barrage_weapon_list.ContainsKey(-1)) { DOS.barrage_weapon_list[-1] = 1; }
        
        dataRewrite();
	}

	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Each list controller builds its entries for the active mode before its panel is shown;
    /// closePanel and closePanel2 only hide them.
    /// </summary>
    public void readList() {
        scrf.WeaponList(DOS.equip_mode);
        infoPanel.gameObject.SetActive(true);
    }

    public void readFList() {
        scrf2.WeaponList(DOS.equip_mode);
        infoPanel2.gameObject.SetActive(true);
    }

    public void closePanel() {
        infoPanel.gameObject.SetActive(false);
    }

    public void closePanel2() {
        infoPanel2.gameObject.SetActive(false);
    }

    public void CloseEquip() {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Cycles through the keys that FunctionScript.getWeaponHaveList returns for the active mode,
    /// sorted ascending. Every branch uses the same walk: n tracks the index, steps forward on a
    /// match and wraps to 0 past the end. If the current number is not in that list, no branch
    /// matches, the selection stays, and dataRewrite still runs.
    /// </summary>
    public void NextEquip() {
        var weaponList = FunctionScript.getWeaponHaveList(DOS, DOS.equip_mode);
        //装備変更
        int[] sort_list = new int[weaponList.Count];
        weaponList.Keys.CopyTo(sort_list, 0);
        System.Array.Sort(sort_list);
        int n = 0;
        if (DOS.equip_mode == MAIN_WEP) {
            foreach (int key in sort_list) {
                if (key == DOS.main_weapon_no) {
                    // Keys {1, 4, 6} with main_weapon_no 6: n is 2 on the match, becomes 3 and
                    // wraps to 0, selecting 1.
                    n++;
                    if (n >= sort_list.Length) {
                        n = 0;
                    }
                    DOS.main_weapon_no = sort_list[n];
                    break;
                } else {
                    n++;
                }
            }
        }else if (DOS.equip_mode == SUB_WEP) {
            foreach (int key in sort_list) {
                if (key == DOS.sub_weapon_no) {
                    n++;
                    if (n >= sort_list.Length) {
                        n = 0;
                    }
                    DOS.sub_weapon_no = sort_list[n];
                    break;
                } else {
                    n++;
                }
            }
        } else if (DOS.equip_mode == BURA_WEP) {
            foreach (int key in sort_list) {
                if (key == DOS.barrage_weapon_no) {
                    n++;
                    if (n >= sort_list.Length) {
                        n = 0;
                    }
                    DOS.barrage_weapon_no = sort_list[n];
                    break;
                } else {
                    n++;
                }
            }
        }
        dataRewrite();
    }

    /// <summary>
    /// Mirror of NextEquip over the same list: on a match n steps back and wraps from 0 to the last
    /// index, so keys {1, 4, 6} with current 1 select 6.
    /// </summary>
    public void PreEquip() {
        var weaponList = FunctionScript.getWeaponHaveList(DOS, DOS.equip_mode);
        //装備変更
        int[] sort_list = new int[weaponList.Count];
        weaponList.Keys.CopyTo(sort_list, 0);
        System.Array.Sort(sort_list);
        int n = 0;
        if (DOS.equip_mode == MAIN_WEP) {
            foreach (int key in sort_list) {
                if (key == DOS.main_weapon_no) {
                    n--;
                    if (n < 0) {
                        n = sort_list.Length - 1;
                    }
                    DOS.main_weapon_no = sort_list[n];
                    break;
                } else {
                    n++;
                }
            }
        }else if (DOS.equip_mode == SUB_WEP) {
            foreach (int key in sort_list) {
                if (key == DOS.sub_weapon_no) {
                    n--;
                    if (n < 0) {
                        n = sort_list.Length - 1;
                    }
                    DOS.sub_weapon_no = sort_list[n];
                    break;
                } else {
                    n++;
                }
            }
        } else if (DOS.equip_mode == BURA_WEP) {
            foreach (int key in sort_list) {
                if (key == DOS.barrage_weapon_no) {
                    n--;
                    if (n < 0) {
                        n = sort_list.Length - 1;
                    }
                    DOS.barrage_weapon_no = sort_list[n];
                    break;
                } else {
                    n++;
                }
            }
        }
        dataRewrite();
    }

    /// <summary>
    /// Only the active slot is set to -1. dataRewrite then takes its empty path, clears the labels
    /// through initItems, and saves the empty slot.
    /// </summary>
    public void RemoveEquip() {
        if (DOS.equip_mode == MAIN_WEP) {
            DOS.main_weapon_no = -1;
        } else if (DOS.equip_mode == SUB_WEP) {
            DOS.sub_weapon_no = -1;
        } else if (DOS.equip_mode == BURA_WEP) {
            DOS.barrage_weapon_no = -1;
        }
        dataRewrite();
    }

    /// <summary>
    /// The filter panel is closed before the list is rewritten and reopened through readFList
    /// afterwards, so ScrollControllerFW rebuilds from the new values. The value written depends
    /// only on equip_out_all, not on what the list held: false writes 1 to every entry, true writes
    /// 0.
    /// </summary>
    public void checkAllFillter() {
        closePanel2();
        for (int i = 0, l = DOS.weapon_type_out_list.Count; i < l; i++) {
            if (equip_out_all) {
                DOS.weapon_type_out_list[i] = 0;
            } else {
                DOS.weapon_type_out_list[i] = 1;
            }
        }
        equip_out_all = !equip_out_all;
        readFList();
    }

    /// <summary>
    /// Each mode branch reads its slot's current number and, unless that is -1, loads the weapon
    /// data and sets level and power. The shared block below then fills the remaining labels from
    /// weapon_data, so it depends on a branch having loaded it.
    /// </summary>
    public void dataRewrite() {
        if (DOS.equip_mode == MAIN_WEP) {
            weapon_no = (int)DOS.main_weapon_no;
            if (weapon_no != -1) {
                weapon_data = WeaponData.getWeaponDataMain(weapon_no);
                levelText.text = NameData.EQUIP_NAME[12] + DOS.main_weapon_list[weapon_no];
                // Power shows the base value from field 6, then PLUS and the bonus that
                // FunctionScript.getPlusPower computes from that base and the level stored under
                // the id in field 0.
                powerText.text = NameData.EQUIP_NAME[4] + int.Parse(weapon_data[6]) + NameData.PLUS + FunctionScript.getPlusPower(int.Parse(weapon_data[6]), DOS.main_weapon_list[int.Parse(weapon_data[0])]);
            }
        }else if (DOS.equip_mode == SUB_WEP) {
            weapon_no = (int)DOS.sub_weapon_no;
            if (weapon_no != -1) {
                weapon_data = WeaponData.getWeaponDataSub(weapon_no);
                levelText.text = NameData.EQUIP_NAME[12] + DOS.sub_weapon_list[weapon_no];
                powerText.text = NameData.EQUIP_NAME[4] + int.Parse(weapon_data[6]) + NameData.PLUS + FunctionScript.getPlusPower(int.Parse(weapon_data[6]), DOS.sub_weapon_list[int.Parse(weapon_data[0])]);
            }
        } else if (DOS.equip_mode == BURA_WEP) {
            weapon_no = (int)DOS.barrage_weapon_no;
            if (weapon_no != -1) {
                weapon_data = WeaponData.getWeaponDataBarrage(weapon_no);
                levelText.text = NameData.EQUIP_NAME[12] + DOS.barrage_weapon_list[weapon_no];
                powerText.text = NameData.EQUIP_NAME[4] + int.Parse(weapon_data[6]) + NameData.PLUS + FunctionScript.getPlusPower(int.Parse(weapon_data[6]), DOS.barrage_weapon_list[int.Parse(weapon_data[0])]);
            }
        }

        if (weapon_no != -1) {
            titleText.text = NameData.EQUIP_NAME[0] + NameData.EQUIP_MODE[DOS.equip_mode];
            // Fields read below: 4 speed, 5 range factor, 7 penetration, 8 homing, 9 reload, 10
            // sanpu, 11 shot count, 12 bomb, 14 WEAPON_TYPE index, 15 weight, 18 energy gain, 19
            // ammo, 20 heat, 21 electro.
            typeText.text = NameData.EQUIP_NAME[1] + NameData.WEAPON_TYPE[int.Parse(weapon_data[14])];
            nameText.text = NameData.EQUIP_NAME[2] + weapon_data[2];
            speedText.text = NameData.EQUIP_NAME[3] + float.Parse(weapon_data[4]);
            // Range is speed times field 5; for example 12.5 times 20 shows 250.
            rangeText.text = NameData.EQUIP_NAME[17] + (float.Parse(weapon_data[4]) * float.Parse(weapon_data[5]));
            penetrateText.text = NameData.EQUIP_NAME[5] + int.Parse(weapon_data[7]);
            // Chips 14 (main) and 15 (sub) add penetration only for weapons whose field 18 is 0.
            // The bonus is appended as PLUS and the chip value, not summed into the base number.
            // Barrage weapons never get this bonus.
            if (DOS.equip_mode == MAIN_WEP && int.Parse(weapon_data[18]) == 0 && DOS.chip_list.ContainsKey(14) && DOS.chip_list[14] > 0) {
                penetrateText.text = penetrateText.text + NameData.PLUS + DOS.chip_list[14];
            }
            if (DOS.equip_mode == SUB_WEP && int.Parse(weapon_data[18]) == 0 && DOS.chip_list.ContainsKey(15) && DOS.chip_list[15] > 0) {
                penetrateText.text = penetrateText.text + NameData.PLUS + DOS.chip_list[15];
            }
            homingText.text = NameData.EQUIP_NAME[6] + float.Parse(weapon_data[8]);
            reloadText.text = NameData.EQUIP_NAME[7] + float.Parse(weapon_data[9]);
            sanpuText.text = NameData.EQUIP_NAME[8] + float.Parse(weapon_data[10]);
            numText.text = NameData.EQUIP_NAME[9] + int.Parse(weapon_data[11]);

            // convert sundry params.(bomb)
            int bombValue = int.Parse(weapon_data[12]);
            // A negative bomb value shows NAME_NOTTHING instead of a number; 0 is shown as 0.
            if (bombValue < 0) {
                bombText.text = NameData.EQUIP_NAME[10] + NameData.NAME_NOTTHING;
            } else {
                bombText.text = NameData.EQUIP_NAME[10] + bombValue;
            }

            // convert sundry params.(Weight)
            int weightValue = int.Parse(weapon_data[15]);
            // The base weight is written first and is overwritten only when the active mode's chip
            // applies. Chips 41, 42 and 43 serve main, sub and barrage, count in thousandths and
            // round the cut up. For example, weight 250 with chip 30 loses ceil(7.5) = 8 and shows
            // 242.
            weightText.text = NameData.EQUIP_NAME[11] + weightValue;
            // an equipped chip lowers the shown weight.
            if (DOS.equip_mode == MAIN_WEP && DOS.chip_list.ContainsKey(41) && DOS.chip_list[41] > 0) {
                weightText.text = NameData.EQUIP_NAME[11] + (weightValue - Mathf.CeilToInt(weightValue * ((float)DOS.chip_list[41] / 1000))).ToString();
            }
            if (DOS.equip_mode == SUB_WEP && DOS.chip_list.ContainsKey(42) && DOS.chip_list[42] > 0) {
                weightText.text = NameData.EQUIP_NAME[11] + (weightValue - Mathf.CeilToInt(weightValue * ((float)DOS.chip_list[42] / 1000))).ToString();
            }
            if (DOS.equip_mode == BURA_WEP && DOS.chip_list.ContainsKey(43) && DOS.chip_list[43] > 0) {
                weightText.text = NameData.EQUIP_NAME[11] + (weightValue - Mathf.CeilToInt(weightValue * ((float)DOS.chip_list[43] / 1000))).ToString();
            }

            // convert sundry params.(Ammo)
            int ammoValue = int.Parse(weapon_data[19]);
            // Zero or negative ammo shows NAME_INFINI.
            if (ammoValue <= 0) {
                ammoText.text = NameData.EQUIP_NAME[13] + NameData.NAME_INFINI;
            } else {
                ammoText.text = NameData.EQUIP_NAME[13] + ammoValue;
            }
            
            // convert Energy Gained Params.
            int chargeValue = 100;
            // chargeValue starts at 100 and drops by chip 13's value; nothing clamps it, so a chip
            // value above 100 makes it negative.
            if (DOS.chip_list.ContainsKey(13) && DOS.chip_list[13] > 0) {
                chargeValue -= DOS.chip_list[13];
            }

            int shotNum = 0;
            int gainValue = int.Parse(weapon_data[18]);
            // Only a positive gain produces a formula: gain, the field 11 shot count and
            // chargeValue, joined by KAKERU and ended with PER. For example, gain 3, 4 shots and
            // chip 13 at 10 give 3, 4 and 90. Otherwise the caption stays and the detail text is
            // cleared.
            if (gainValue > 0) {
                shotNum = int.Parse(weapon_data[11]);
                energyText.text = NameData.EQUIP_NAME[14];
                energyTText.text = gainValue + NameData.KAKERU + shotNum + NameData.KAKERU + chargeValue + NameData.PER;
            } else {
                energyText.text = NameData.EQUIP_NAME[14];
                energyTText.text = string.Empty;
            }
            heatText.text = NameData.EQUIP_NAME[15] + int.Parse(weapon_data[20]);
            electroText.text = NameData.EQUIP_NAME[16] + int.Parse(weapon_data[21]);
            // num counts the keys of the active mode's full weapon list, not the list NextEquip
            // cycles through, that sort before the current weapon. With the -1 key from Start
            // ahead of non-negative ids, keys {-1, 3, 7, 10} with 7 current give 2, shown over
            // max_num.
            num = 0;
            int weapon_id = -1;
            int[] sort_list = new int[DOS.main_weapon_list.Count];
            if (DOS.equip_mode == MAIN_WEP) {
                sort_list = new int[DOS.main_weapon_list.Count];
                DOS.main_weapon_list.Keys.CopyTo(sort_list, 0);
                weapon_id = DOS.main_weapon_no;
            } else if (DOS.equip_mode == SUB_WEP) {
                sort_list = new int[DOS.sub_weapon_list.Count];
                DOS.sub_weapon_list.Keys.CopyTo(sort_list, 0);
                weapon_id = DOS.sub_weapon_no;
            } else if (DOS.equip_mode == BURA_WEP) {
                sort_list = new int[DOS.barrage_weapon_list.Count];
                DOS.barrage_weapon_list.Keys.CopyTo(sort_list, 0);
                weapon_id = DOS.barrage_weapon_no;
            }
            System.Array.Sort(sort_list);
            foreach (int key in sort_list) {
                if (key == weapon_id) { break; }
                num++;
            }
            numWText.text = num + NameData.SRASH + max_num;
        } else {
            initItems();
        }
        // Runs on both the filled and the empty path, so every redraw saves DOS.
        DOS.Save();
    }

    /// <summary>
    /// Resets every label to its bare caption, with NAME_NOTTHING in the title and position 0 over
    /// max_num. This way no stat of the previous weapon, range included, stays on screen.
    /// </summary>
    public void initItems() {
        titleText.text = NameData.EQUIP_NAME[0] + NameData.NAME_NOTTHING;
        typeText.text = NameData.EQUIP_NAME[1];
        nameText.text = NameData.EQUIP_NAME[2];
        levelText.text = NameData.EQUIP_NAME[12];
        speedText.text = NameData.EQUIP_NAME[3];
        powerText.text = NameData.EQUIP_NAME[4];
        penetrateText.text = NameData.EQUIP_NAME[5];
        homingText.text = NameData.EQUIP_NAME[6];
        reloadText.text = NameData.EQUIP_NAME[7];
        sanpuText.text = NameData.EQUIP_NAME[8];
        numText.text = NameData.EQUIP_NAME[9];
        bombText.text = NameData.EQUIP_NAME[10];
        weightText.text = NameData.EQUIP_NAME[11];
        ammoText.text = NameData.EQUIP_NAME[13];
        energyText.text = NameData.EQUIP_NAME[14];
        energyTText.text = string.Empty;
        heatText.text = NameData.EQUIP_NAME[15];
        electroText.text = NameData.EQUIP_NAME[16];
        rangeText.text = NameData.EQUIP_NAME[17];
        num = 0;
        numWText.text = num + NameData.SRASH + max_num;
    }
}

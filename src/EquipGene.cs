/*
 * Shows the stats of one generator taken from the shared DataObjectScript and lets the player step
 * through the owned generators in key order. Start finds the DataObjectScript, binds the labels
 * and the list panel by child name, and then calls dataRewrite once. NextEquip and PreEquip only
 * change DOS.generator_no and then call dataRewrite. dataRewrite fills every label from
 * GeneratorData and NameData and then saves DOS. The list panel is built by ScrollControllerGene
 * only when readList is called.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class EquipGene : MonoBehaviour {
    DataObjectScript DOS;
    Text titleText;
    Text typeText;
    Text nameText;
    Text barrierText;
    Text barrierRegText;
    Text weightText;
    Text levelText;
    Text numText;
    int generator_no;
    /// <summary>
    /// Replaced by GeneratorData's result on every dataRewrite; this 99-slot array only stands
    /// until the first call.
    /// </summary>
    string[] gene_data = new string[99];
    int num;
    /// <summary>
    /// Denominator of the position label, counted once in Start from generator_list, so a generator
    /// added later is not counted until the panel is recreated.
    /// </summary>
    int max_num;
    Image infoPanel;
    ScrollRect sr;
    ScrollControllerGene scrf;

	// Use this for initialization
	void Start () {
        // Every handler below reads DOS and the bound labels, so Start must have run first; a
        // label whose child name is not found stays null.
        DOS = FindObjectOfType(typeof(DataObjectScript)) as DataObjectScript;

        //表示設定
        foreach (Transform child in transform) {
            if (child.name == "EquipGenePanel") {
                foreach (Transform ec in child.transform) {
                    if (ec.name == "EquipGeneTilte") {
                        titleText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipGeneType") {
                        typeText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipGeneName") {
                        nameText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipGeneBarrier") {
                        barrierText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipGeneBarrierReg") {
                        barrierRegText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipGeneWeight") {
                        weightText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipGeneLevel") {
                        levelText = ec.gameObject.GetComponent<Text>();
                    }
                    if (ec.name == "EquipGeneNum") {
                        numText = ec.gameObject.GetComponent<Text>();
                        max_num = DOS.generator_list.Keys.Count;
                    }
                    if (ec.name == "infoPanel") {
                        infoPanel = ec.transform.gameObject.GetComponent<Image>();
                        // Hidden until readList; the nested loops go down through Scroll View,
                        // Viewport and Content by name to reach the list controller.
                        infoPanel.gameObject.SetActive(false);
                        foreach (Transform scc in ec.transform) {
                            if (scc.name == "Scroll View") {
                                foreach (Transform K in scc.transform) {
                                    if (K.name == "Viewport") {
                                        foreach (Transform Content in K.transform) {
                                            if (Content.name == "Content") {
                                                scrf = Content.transform.gameObject.GetComponent<ScrollControllerGene>();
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
        dataRewrite();
	}

    /// <summary>
    /// The controller builds its list before the panel is shown; closePanel only hides it again.
    /// </summary>
    public void readList() {
        scrf.GeneList();
        infoPanel.gameObject.SetActive(true);
    }

    public void closePanel() {
        infoPanel.gameObject.SetActive(false);
    }

	// Update is called once per frame
	void Update () {
	
	}

    public void CloseEquip() {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// n equals the index of each sorted key as the loop passes it, so on a match it steps forward
    /// and wraps past the end. For example, keys {2, 5, 9} with current 9 give n 2, then 3, which
    /// wraps to 0 and selects 2. If the current number is not a key, nothing changes and the panel
    /// is only redrawn.
    /// </summary>
    public void NextEquip() {
        int[] sort_list = new int[DOS.generator_list.Count];
        DOS.generator_list.Keys.CopyTo(sort_list, 0);
        System.Array.Sort(sort_list);
        int n = 0;
        foreach (int key in sort_list) {
            if (key == DOS.generator_no) {
                n++;
                if (n >= sort_list.Length) {
                    n = 0;
                }
                DOS.generator_no = sort_list[n];
                break;
            }
            else {
                n++;
            }
        }
        dataRewrite();
    }

    /// <summary>
    /// Same search as NextEquip but one step back, wrapping from index 0 to the last key; keys {2,
    /// 5, 9} with current 2 select 9.
    /// </summary>
    public void PreEquip() {
        int[] sort_list = new int[DOS.generator_list.Count];
        DOS.generator_list.Keys.CopyTo(sort_list, 0);
        System.Array.Sort(sort_list);
        int n = 0;
        foreach (int key in sort_list) {
            if (key == DOS.generator_no) {
                n--;
                if (n < 0) {
                    n = sort_list.Length - 1;
                }
                DOS.generator_no = sort_list[n];
                break;
            } else {
                n++;
            }
        }
        dataRewrite();
    }

    public void dataRewrite() {
        // generator_no must be a key of generator_list, because the level label below indexes the
        // dictionary directly.
        generator_no = (int)DOS.generator_no;
        gene_data = GeneratorData.getGeneratorData(generator_no);

        titleText.text = NameData.EQUIP_GENE_NAME[0];
        // gene_data fields used here are 1 name, 2 barrier, 3 the barrierRegText value, 4 index
        // into GENE_TYPE and 5 weight; the numeric fields must parse as integers.
        typeText.text = NameData.EQUIP_GENE_NAME[4] + NameData.GENE_TYPE[int.Parse(gene_data[4])];
        nameText.text = NameData.EQUIP_GENE_NAME[1] + gene_data[1];
        barrierText.text = NameData.EQUIP_GENE_NAME[2] + int.Parse(gene_data[2]);
        barrierRegText.text = NameData.EQUIP_GENE_NAME[3] + int.Parse(gene_data[3]);

        // an equipped chip lowers the shown weight.
        int baseWeight = int.Parse(gene_data[5]);
        weightText.text = NameData.EQUIP_GENE_NAME[5] + baseWeight;
        // Chip 49's value counts in thousandths and the cut rounds up: a base of 100 with chip 15
        // loses ceil(1.5) = 2 and shows 98.
        if (DOS.chip_list.ContainsKey(49) && DOS.chip_list[49] > 0) {
            weightText.text = NameData.EQUIP_GENE_NAME[5] + (baseWeight - Mathf.CeilToInt(baseWeight * ((float)DOS.chip_list[49] / 1000))).ToString();
        }

        levelText.text = NameData.EQUIP_GENE_NAME[6] + DOS.generator_list[generator_no];
        // num is 1-based: it starts at 1 and counts the sorted keys before the current one, so
        // keys {2, 5, 9} with current 5 show 2 over max_num.
        num = 1;

        int[] sort_list = new int[DOS.generator_list.Count];
        DOS.generator_list.Keys.CopyTo(sort_list, 0);
        System.Array.Sort(sort_list);
        foreach (int key in sort_list) {
            if (key == DOS.generator_no) { break; }
            num++;
        }
        numText.text = num + NameData.SRASH + max_num;

        // Runs on every redraw, including the first one from Start, so each Next or Pre press
        // saves the new generator_no.
        DOS.Save();
    }
}

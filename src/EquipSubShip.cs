/*
 * Shows the stats of the sub-ship selected in the shared DataObjectScript and lets the player step
 * through, clear or list the owned sub-ships. Start binds the Text fields and the info panel by
 * walking child objects by name, makes sure key -1 exists in DOS.subship_list, then renders once.
 * NextEquip, PreEquip and RemoveEquip change DOS.subship_no and then call dataRewrite, which
 * redraws the labels and saves DOS. Key -1 stands for no sub-ship equipped and is a step in the
 * cycle order like any other key.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class EquipSubShip : MonoBehaviour
{
    /// <summary>
    /// Shared game data, used here through subship_list, subship_no, dev_ship_list and Save.
    /// </summary>
    DataObjectScript DOS;

    private Text titleText;
    private Text nameText;
    private Text typeText;
    private Text fuelText;
    private Text weightText;
    private Text levelText;
    private Text numText;
    private Text speedText;
    private Text EquipRemoveButton;

    /// <summary>
    /// Copy of DOS.subship_no taken at the start of each dataRewrite.
    /// </summary>
    private int subship_no;
    /// <summary>
    /// Zero-based position of the selected key among the sorted keys of DOS.subship_list, shown as
    /// the counter's first number.
    /// </summary>
    private int num;
    private int max_num;
    private Image infoPanel;
    private ScrollRect sr;
    private ScrollControllerES scrf;


    /// <summary>
    /// Replaced by the array PlayerData.getPlayerData returns; only indices 2, 4, 21, 23 and 30 are
    /// read.
    /// </summary>
    string[] subship_data = new string[99];


    // Use this for initialization
    void Start()
    {
        DOS = FindObjectOfType<DataObjectScript>();
        // Only direct children named EquipSubShipPanel are searched, and only their direct
        // children are matched by name, so a renamed or moved object leaves its field null and
        // later label writes throw.
        foreach (Transform child in transform)
        {
            if (child.name == "EquipSubShipPanel")
            {
                foreach (Transform child2 in child.transform)
                {
                    if (child2.name == "EquipRemoveButton")
                    {
                        EquipRemoveButton = child2.transform.GetChild(0).transform.gameObject.GetComponent<Text>();
                        EquipRemoveButton.text = NameData.EQUIPSUBSHIP_TITLE[0];
                    }
                    if (child2.name == "EquipSubShipTilte")
                    {
                        titleText = child2.gameObject.GetComponent<Text>();
                    }
                    if (child2.name == "EquipSubShipName")
                    {
                        nameText = child2.gameObject.GetComponent<Text>();
                    }
                    if (child2.name == "EquipSubShipType")
                    {
                        typeText = child2.gameObject.GetComponent<Text>();
                    }
                    if (child2.name == "EquipSubShipFuel")
                    {
                        fuelText = child2.gameObject.GetComponent<Text>();
                    }
                    if (child2.name == "EquipSubShipWeight")
                    {
                        weightText = child2.gameObject.GetComponent<Text>();
                    }
                    if (child2.name == "EquipSubShipSpeed")
                    {
                        speedText = child2.gameObject.GetComponent<Text>();
                    }
                    if (child2.name == "EquipSubShipLevel")
                    {
                        levelText = child2.gameObject.GetComponent<Text>();
                    }
                    if (child2.name == "EquipSubShipNum")
                    {
                        numText = child2.gameObject.GetComponent<Text>();
                        // Counts the keys other than -1, which is added below if not yet saved;
                        // not recomputed when the list changes later.
                        max_num = DOS.subship_list.Keys.Count - (DOS.subship_list.ContainsKey(-1) ? 1 : 0);
                    }
                    if (child2.name == "infoPanel")
                    {
                        infoPanel = child2.transform.gameObject.GetComponent<Image>();
                        infoPanel.gameObject.SetActive(false);
                        // The scroll controller is found only at the path infoPanel, Scroll View,
                        // Viewport, Content.
                        foreach (Transform child3 in child2.transform)
                        {
                            if (child3.name == "Scroll View")
                            {
                                foreach (Transform child4 in child3.transform)
                                {
                                    if (child4.name == "Viewport")
                                    {
                                        foreach (Transform child5 in child4.transform)
                                        {
                                            if (child5.name == "Content")
                                            {
                                                scrf = child5.transform.gameObject.GetComponent<ScrollControllerES>();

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

        //初めからフィートがなければ一隻作る
        if(!DOS.subship_list.ContainsKey(-1)){
            // Key -1 means no sub-ship; adding it makes "none" a stop in NextEquip and PreEquip,
            // and it sorts before every key greater than -1.
            DOS.subship_list[-1] = 1;
        }

        //読み込み
        dataRewrite();

    }
    /// <summary>
    /// Fills the list through ScrollControllerES.SubshipList, then shows the panel; needs Start to
    /// have run so scrf and infoPanel are set.
    /// </summary>
    public void readList()
    {
        scrf.SubshipList();
        infoPanel.gameObject.SetActive(true);
    }

    public void closePanel()
    {
        infoPanel.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }


    public void CloseEquip()
    {
        // Destroys the whole equip screen object, not just the info panel.
        Destroy(gameObject);
    }

    /// <summary>
    /// Moves the selection to the next larger key and wraps to the smallest. Example: keys {-1, 3,
    /// 7} with subship_no 7: count is 2 at the match, becomes 3, wraps to 0, so the selection
    /// becomes -1. If subship_no is not a key nothing changes, but the screen is still redrawn and
    /// saved.
    /// </summary>
    public void NextEquip()
    {
        //リスト作成
        int[] keys = new int[DOS.subship_list.Count];

        // Dictionary key order is not defined, so the keys are copied and sorted to get a stable
        // cycle order.
        DOS.subship_list.Keys.CopyTo(keys, 0);
        System.Array.Sort(keys);

        int count = 0;
        foreach (int n in keys)
        {
            if(n == DOS.subship_no)
            {
				count++;
                //最大数ならひとつ目にもどる
                if(count >= keys.Length)
                {
                    count = 0;
                }

                DOS.subship_no = keys[count];
                break;
            }
            count++;
        }
        dataRewrite();
    }
    /// <summary>
    /// Mirror of NextEquip. Example: keys {-1, 3, 7} with subship_no -1: count is 0 at the match,
    /// becomes -1, wraps to 2, selecting 7.
    /// </summary>
    public void PreEquip()
    {

        //リスト作成
        int[] keys = new int[DOS.subship_list.Count];


        DOS.subship_list.Keys.CopyTo(keys, 0);
        System.Array.Sort(keys);

        int count = 0;
        foreach (int n in keys)
        {
            if (n == DOS.subship_no)
            {
                count--;
                //最小なら最後にもどる
                if (count < 0)
                {
                    count = keys.Length - 1;
                }

                DOS.subship_no = keys[count];
                break;
            }
            count++;
        }
        dataRewrite();
    }
    public void RemoveEquip()
    {
        // dataRewrite then shows blank labels and saves the cleared choice.
        DOS.subship_no = -1;
        dataRewrite();
    }
    public void dataRewrite()
    {
        subship_no = DOS.subship_no;


        if (subship_no != -1)
        {
            // Indices read below: 2 name, 21 index into NameData.SHIP_TYPE, 30 fuel, 23 weight, 4
            // speed; int.Parse and float.Parse throw on non-numeric text. The level comes from
            // DOS.dev_ship_list under the same ship number.
            subship_data = PlayerData.getPlayerData(subship_no);

            titleText.text = NameData.EQUIP_SUBSHIP_NAME[0];
            nameText.text = NameData.EQUIP_SUBSHIP_NAME[1] + subship_data[2];
            typeText.text = NameData.EQUIP_SUBSHIP_NAME[2] + NameData.SHIP_TYPE[int.Parse(subship_data[21])];
            fuelText.text = NameData.EQUIP_SUBSHIP_NAME[3] + int.Parse(subship_data[30]);
            weightText.text = NameData.EQUIP_SUBSHIP_NAME[4] + int.Parse(subship_data[23]);
            levelText.text = NameData.EQUIP_SUBSHIP_NAME[5] + DOS.dev_ship_list[subship_no];
            speedText.text = NameData.EQUIP_SUBSHIP_NAME[6] +  float.Parse(subship_data[4]);



            // num ends as the count of sorted keys below the selected one. Example: keys {-1, 3,
            // 7} with ship 7 gives num 2, shown with max_num 2 as 2, NameData.SRASH, 2.
            num = 0;

            int[] keys = new int[DOS.subship_list.Count];

            DOS.subship_list.Keys.CopyTo(keys, 0);
            System.Array.Sort(keys);

            foreach (int n in keys)
            {
                if (n == DOS.subship_no)
                {
                    break;
                }

                num++;    

            }

            numText.text = num + NameData.SRASH + max_num;
        }
        else
        {
            initItems();
        }
		// Runs on every redraw, including the first one from Start, so the added -1 key and each
		// selection change are stored.
		DOS.Save ();
    }

    /// <summary>
    /// Shows the label prefixes alone with no values, and a counter of 0 over max_num.
    /// </summary>
    public void initItems()
    {
        titleText.text = NameData.EQUIP_SUBSHIP_NAME[0];
        nameText.text = NameData.EQUIP_SUBSHIP_NAME[1];
        typeText.text = NameData.EQUIP_SUBSHIP_NAME[2];
        fuelText.text = NameData.EQUIP_SUBSHIP_NAME[3];
        weightText.text = NameData.EQUIP_SUBSHIP_NAME[4];
        levelText.text = NameData.EQUIP_SUBSHIP_NAME[5];
        speedText.text = NameData.EQUIP_SUBSHIP_NAME[6];
        num = 0;
        numText.text = num + NameData.SRASH + max_num;
    }
}

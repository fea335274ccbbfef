/*
 * Builds the home screen chip list and keeps the info panel's counter and multiplier label
 * current. Start finds numText and the BaiButton's Text under EarthHomeScript's infoPanel.
 * ChipList rebuilds one row per ChipData entry, counting every chip in parentNum and each shown
 * row in childNum. Update copies the counts into numText every frame, and changeBairitsu cycles
 * DOS.bai_chip. Locked chips are left out unless DOS.isDEBUG is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerHome : MonoBehaviour
{
    private DataObjectScript DOS;

    #region variable
    [SerializeField] private RectTransform prefab;
    public Sprite chip_image;
    private Text numText;
    /// <summary>
    /// childNum counts rows shown and parentNum all chips in the table; ChipList resets both.
    /// </summary>
    private int childNum, parentNum;

    /// <summary>
    /// Found in Start; changeBairitsu writes to baiText and throws if Start did not find it.
    /// </summary>
    private Button baiButton;
    private Text baiText;

    private string[] chip_data = new string[99];

    #endregion

    // Use this for initialization
    void Start()
    {
        DOS = FindObjectOfType<DataObjectScript>();
        foreach (Transform tr in FindObjectOfType<EarthHomeScript>().transform)
        {
            if (tr.name == "infoPanel")
            {
                foreach (Transform tr0 in tr.transform)
                {
                    if (tr0.name == "numText")
                    {
                        numText = tr0.transform.gameObject.GetComponent<Text>();
                        // Shows 0 / 0 until ChipList has run.
                        numText.text = NameData.LIB_NUM + childNum + NameData.SRASH + parentNum;
                    }

                    if(tr0.name == "BaiButton")
                    {
                        baiButton = tr0.transform.gameObject.GetComponent<Button>();
                        foreach (Transform tr1 in tr0.transform)
                        {
                            if (tr1.name == "Text")
                            {
                                baiText = tr1.transform.gameObject.GetComponent<Text>();
                                baiText.text = NameData.KAKERU + DOS.bai_chip;
                            }
                        }
                    }
                }
            }
        }
    }

    private void Update()
    {
        // numText stays null if Start found no numText child in the panel.
        if(numText != null)
        {
            numText.text = NameData.LIB_NUM + childNum + NameData.SRASH + parentNum;
        }
    }

    /*チップリストを作る*/
    public void ChipList()
    {
        DOS = FindObjectOfType<DataObjectScript>();
        DOS.factory_mode = 2;

        //一度,Listを空にする
        removeAllItem();

        childNum = 0;
        parentNum = 0;

        // Columns used: 0 chip number, 1 point base for the next-level cost, 2 level cap, 3 name,
        // 4 description, 5 area number, where -1 keeps NameData.EARTH as the area name.
        for (int i = 0; i < ChipData.chip_data.Length; i++)
        {
            chip_data = ChipData.chip_data[i];
            int chip_no = int.Parse(chip_data[0]);
            int need_point = int.Parse(chip_data[1]);
            int max_num = 0;//チップのランクのみ
            string item_text1 = chip_data[3];
            string item_text2 = chip_data[4];

            string area_name=NameData.EARTH;

            if (int.Parse(chip_data[5]) != -1)
            {
                area_name = StageData.getAreaData(int.Parse(chip_data[5]))[1];
            }

            string item_text3 = string.Empty;
            string item_text4 = string.Empty;
            string item_text5 = string.Empty;
            string item_text6 = string.Empty;
            string item_text7 = string.Empty;
            string item_text8 = string.Empty;

            //1状態（アンロック/アンロック不可/カンスト)
            int state_dev = 1;
            
            Sprite item_image1 = chip_image;
            float image1_height = 25;
            float image1_width = 50;

            int chip_num = 0;


            // chip_num stays 0 for a chip with no chip_list entry.
            if (DOS.chip_list.ContainsKey(chip_no))
            {
                chip_num = DOS.chip_list[chip_no];
            }

            // state_dev ends as 1 below the column-2 cap, 0 at or above it, and -1 with no
            // chip_list_max entry. A cap of 5 with chip_list_max 5 gives 0; no entry gives -1 with
            // max_num 0.
            if (DOS.chip_list_max.ContainsKey(chip_no))
            {
                max_num = DOS.chip_list_max[chip_no];

                if (DOS.chip_list_max[chip_no] >= int.Parse(chip_data[2]))
                {
                    state_dev = 0;
                }
            }
            else
            {
                state_dev = -1;
            }

            item_text3 = item_text1 + NameData.SPACE1 + NameData.LEV + chip_num + NameData.SRASH + max_num + NameData.TENIOHA[19] + area_name + NameData.TENIOHA[20];
            item_text4 = string.Empty;
            item_text5 = item_text2;
            item_text6 = string.Empty;
            // The cost comes from FunctionScript.getMaxChipPoint with the current max and column
            // 1.
            item_text7 = NameData.CHIP_NEED + FunctionScript.getMaxChipPoint(max_num, need_point); //次のレベルアップに必要なポイント

            if (state_dev == 0) { item_text7 = NameData.CHIP_NEED + NameData.CHIP_MAXUP[1]; }　//カンスト>Full

            string item_key = string.Empty + chip_no;

            parentNum++;

            // Every chip counts toward parentNum, but only chips with a chip_list_max entry, or
            // every chip when isDEBUG is set, get a row and count toward childNum.
            if (state_dev >= 0 || DOS.isDEBUG)
            {
                childNum++;

                // Arguments shift by two: item_text3 fills Text1, the description Text3 and the
                // cost Text5, while Text2, Text4 and Text6 stay empty.
                dispItem(item_image1,
                    image1_height,
                    image1_width,
                    item_text3,
                    item_text4,
                    item_text5,
                    item_text6,
                    item_text7,
                    item_text8,
                    state_dev,
                    item_key);
            }
        }
    }


    #region private

    private void dispItem(Sprite item_image1,
        float h, float w,
        string item_text1,
        string item_text2,
        string item_text3,
        string item_text4,
        string item_text5,
        string item_text6,
        int dev_state,
        string item_key)
    {
        RectTransform item = Instantiate(prefab);
        item.SetParent(transform, false);

        foreach (Transform tr in item)
        {
            if (tr.name == "Image1")
            {
                Image image = tr.transform.gameObject.GetComponent<Image>();

                image.sprite = item_image1;
                image.rectTransform.sizeDelta = new Vector2(w, h);
            }

            if (tr.name == "Text1")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                text.text = item_text1;
            }

            if (tr.name == "Text2")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                text.text = item_text2;
            }

            if (tr.name == "Text3")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                text.text = item_text3;
            }

            if (tr.name == "Text4")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                text.text = item_text4;
            }

            if (tr.name == "Text5")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                text.text = item_text5;
            }

            if (tr.name == "Text6")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                text.text = item_text6;
            }

            if (tr.name == "Key")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                text.text = item_key;
            }

            if (tr.name == "Button")
            {
                Button button = tr.transform.gameObject.GetComponent<Button>();
                button.GetComponentInChildren<Text>().text = NameData.CHIP_MAXUP[0];

                // Label and text colour follow dev_state: 1 keeps CHIP_MAXUP[0] in white, 0 shows
                // CHIP_MAXUP[1] and -1 CHIP_MAXUP[2] in dark gray, all on a black fill.
                if (dev_state == 1)
                {
                    button.GetComponent<Image>().color = Colors.Black;
                    button.GetComponentInChildren<Text>().color = Colors.White;
                }
                else if(dev_state == 0)
                {
                    button.GetComponentInChildren<Text>().text = NameData.CHIP_MAXUP[1];
                    button.GetComponent<Image>().color = Colors.Black;
                    button.GetComponentInChildren<Text>().color = Colors.Darkgray;
                }
                else if (dev_state == -1)
                {
                    button.GetComponentInChildren<Text>().text = NameData.CHIP_MAXUP[2];
                    button.GetComponent<Image>().color = Colors.Black;
                    button.GetComponentInChildren<Text>().color = Colors.Darkgray;
                }
            }
        }
    }

    private void removeAllItem()
    {
        foreach (Transform tr in transform)
        {
            Destroy(tr.gameObject);
        }
    }
    #endregion

    /// <summary>
    /// Cycles the multiplier 1 to 10 to 100 and back to 1; any other stored value resets to 1. It
    /// relies on DOS and baiText from Start and only updates the label, not the list.
    /// </summary>
    public void changeBairitsu()
    {
        if (DOS.bai_chip == 10)
        {
            DOS.bai_chip = 100;
        }
        else if(DOS.bai_chip == 1)
        {
            DOS.bai_chip = 10;
        }
        else
        {
            DOS.bai_chip = 1;
        }

        baiText.text = NameData.KAKERU +DOS.bai_chip;
    }
}

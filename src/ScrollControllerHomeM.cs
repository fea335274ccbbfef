/*
 * Builds a scrolling list of medal rows under this object's transform and keeps an earned/total
 * counter label current. Start finds a Text named "numText" inside the "infoPanel2" child of the
 * EarthHomeScript object, and Update rewrites that label every frame from childNum and parentNum.
 * MedalList has to be called to fill the list. It clears the old rows, walks MedalData.medal_data
 * ordered by column 2, and passes each row to dispItem, which instantiates the prefab and fills
 * its named children. Medals not yet earned show NameData.HATENA and sprite 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerHomeM : MonoBehaviour
{
	private DataObjectScript DOS;
	[SerializeField]private RectTransform prefab;
    public Sprite[] MedalSpriteArray;
    private Text numText;

    /// <summary>
    /// childNum counts medals whose id is in DOS.medal_list, and parentNum counts every row shown.
    /// MedalList resets both to zero.
    /// </summary>
    private int childNum;
    private int parentNum;
    /// <summary>
    /// MedalList replaces this with each MedalData row in turn, so the initial 99-slot array is
    /// never read.
    /// </summary>
    private string[] medal_data = new string[99];

    // Use this for initialization
    void Start ()
    {
        DOS = FindObjectOfType<DataObjectScript>();
        EarthHomeScript script = FindObjectOfType<EarthHomeScript>();

        // Only children and grandchildren of the EarthHomeScript object are searched. If no match
        // is found, numText stays null and Update skips the label.
        foreach (Transform child in script.transform)
        {
            if (child.name == "infoPanel2")
            {
                foreach (Transform child2 in child.transform)
                {
                    if (child2.name == "numText")
                    {
                        numText = child2.transform.gameObject.GetComponent<Text>();
                        // Both counters are still 0 here unless MedalList has already run.
                        numText.text = NameData.LIB_NUM + childNum + NameData.SRASH + parentNum;
                    }
                }
            }
        }
    }

    // Update is called once per frame
    void Update ()
    {
        if (numText != null)
        {
            numText.text = NameData.LIB_NUM + childNum + NameData.SRASH + parentNum;
        }
    }

    public void MedalList()
    {
        DOS = FindObjectOfType<DataObjectScript>();
        // Runs before DOS.medal_list is read below.
        FunctionScript.setMedals(DOS);
        removeAllItem();

        childNum = 0;
        parentNum = 0;
        // The outer loop sorts rows by the value in column 2. A row with 3 there is listed after
        // every row with 0 to 2, and rows that share a value keep table order. A row whose value
        // falls outside 0 to 98 is never shown. Each pass scans the whole table.
        for (int i = 0; i < 99; i++)
        {
            for(int j = 0; j < MedalData.medal_data.Length; j++)
            {
                medal_data = MedalData.medal_data[j];
                // int.Parse throws if column 0, 1 or 2 is not an integer.
                if (i == int.Parse(medal_data[2]))
                { 
                    int id = int.Parse(medal_data[0]);
                    int medalKey = int.Parse(medal_data[1]);
                    string con = medal_data[3];
                    string syokugo = medal_data[4];
                    string key = string.Empty;

                    int earned = 0;
                    if (DOS.medal_list.ContainsKey(id))
                    {
                        earned = DOS.medal_list[id];
                        // childNum is counted before the isDEBUG override. In debug mode every
                        // medal looks unlocked, but the counter still shows the real number
                        // earned.
                        childNum++;
                    }

                    if (DOS.isDEBUG == true)
                    {
                        earned = 1;
                    }

                    string text1 = string.Empty;
                    string text2 = string.Empty;
                    string text3 = string.Empty;
                    string text4 = string.Empty;
                    string text5 = string.Empty;
                    string text6 = string.Empty;
                    Sprite item_image1 = MedalSpriteArray[0];
                    float item_h = 50f;
                    float item_w = 50f;

                    //ヘッダー
                    text1 = NameData.HOME_MEDAL[0];

                    if (earned > 0)
                    {
                        // medalKey from column 1 indexes MedalSpriteArray, so it must be less than
                        // the array's length.
                        item_image1 = MedalSpriteArray[medalKey];
                        text2 = syokugo;
                    }
                    else
                    {
                        text2 = NameData.HATENA;
                    }

                    text3 = NameData.HOME_MEDAL[1];

                    if (earned > 0)
                    {
                        text4 = con;
                    }
                    else
                    {
                        text4 = NameData.HATENA;
                    }

                    text5 = string.Empty;

                    parentNum++;
                    dispItem(item_image1, item_h, item_w, text1, text2, text3, text4, text5, text6, key);
                }
            }
        }
    }

    private void dispItem(Sprite item_image1, float item_h, float item_w,
        string item_text1, string item_text2, string item_text3, 
        string item_text4, string item_text5, string item_text6, string item_key)
    { 
        // Instantiate
        RectTransform item = Instantiate(prefab);
		// Passing false keeps the prefab's local layout instead of its world position under the
		// new parent.
		item.SetParent (this.transform, false);
		// Only direct children of the new row are matched, by exact name. Any child name that is
		// missing is simply left unset.
		foreach (Transform child in item)
		{
			if (child.name == "Image1") 
			{  
                Image objImage = child.transform.gameObject.GetComponent<Image> ();
                objImage.sprite = item_image1;
                objImage.rectTransform.sizeDelta = new Vector2(item_w, item_h);
			}
			if (child.name == "Text1") {
				Text text1 = child.transform.gameObject.GetComponent<Text> ();
				text1.text = item_text1;
			}
            if (child.name == "Text2")
            {
                Text text2 = child.transform.gameObject.GetComponent<Text> ();
                text2.text = item_text2;
            }
            if (child.name == "Text3")
            {
                Text text3 = child.transform.gameObject.GetComponent<Text> ();
                text3.text = item_text3;
            }
            if (child.name == "Text4")
            {
                Text text4 = child.transform.gameObject.GetComponent<Text> ();
                text4.text = item_text4;
            }
            if (child.name == "Text5")
            {
                Text text5 = child.transform.gameObject.GetComponent<Text> ();
                text5.text = item_text5;
            }
            if (child.name == "Text6")
            {
                Text text6 = child.transform.gameObject.GetComponent<Text> ();
                text6.text = item_text6;
            }
            if (child.name == "Key")
            {
                Text key = child.transform.gameObject.GetComponent<Text> ();
                key.text = item_key;
            }
		}
    }

	private void removeAllItem()
	{
        foreach (Transform child in this.transform)
		{  
			// Destroy takes effect at the end of the frame, so the old rows are still children
			// while MedalList adds the new ones.
			Destroy (child.gameObject);
		}
    }
}

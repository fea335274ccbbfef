/*
 * Builds the scroll list of generators the player owns. GeneList clears the rows under this
 * object; then, for each GeneratorData.generator_data row whose number is a key of
 * DOS.generator_list, it instantiates the prefab and fills the named children through dispItem.
 * Each row's Key child holds the generator number as text, the form the Key readers parse with
 * int.Parse.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerGene : MonoBehaviour
{
    private DataObjectScript DOS;

    #region variable
    [SerializeField] private RectTransform prefab;
    /// <summary>
    /// GeneList reads geneImage from this for every row, so it must be assigned.
    /// </summary>
    public PlayerShip player_info;

    private string[] gene_data = new string[99];

    #endregion

    // Use this for initialization
    void Start()
    {
        DOS = FindObjectOfType<DataObjectScript>();
    }

    /*アイテムリストを作る*/
    public void GeneList()
    {
        // Looked up again so the list also works when called before Start.
        DOS = FindObjectOfType<DataObjectScript>();

        //一度,Listを空にする
        removeAllItem();

        // Rows follow table order. Destroy is deferred to the end of the frame, so the old rows
        // are still children while the new ones are added.
        for (int i = 0; i < GeneratorData.generator_data.Length; i++)
        {
            gene_data = GeneratorData.generator_data[i];
            // Column 0 is the generator number. Columns 2, 3 and 5 must parse as integers, or
            // int.Parse throws.
            if (DOS.generator_list.ContainsKey(int.Parse(gene_data[0])))
            {
                string item_text1 = NameData.EQUIP_GENE_NAME[1] + gene_data[1];
                // Column 4 is an index into NameData.GENE_TYPE.
                string item_text2 = NameData.EQUIP_GENE_NAME[4] + NameData.GENE_TYPE[int.Parse(gene_data[4])];
                string item_text3 = NameData.EQUIP_GENE_NAME[2] + int.Parse(gene_data[2]);
                string item_text4 = NameData.EQUIP_GENE_NAME[3] + int.Parse(gene_data[3]);
                string item_text5 = NameData.EQUIP_GENE_NAME[5] + int.Parse(gene_data[5]);
                // Shows the value stored in generator_list for this generator.
                string item_text6 = NameData.EQUIP_GENE_NAME[6] + DOS.generator_list[int.Parse(gene_data[0])];

                string item_text7 = string.Empty;
                string item_text8 = string.Empty;

                Sprite item_image1 = player_info.geneImage;
                float image1_height = 25;
                float image1_width = 50;
                
                string item_key = gene_data[0];

                dispItem(item_image1,
                    image1_height,
                    image1_width,
                    item_text1,
                    item_text2,
                    item_text3,
                    item_text4,
                    item_text5,
                    item_text6,
                    item_text7,
                    item_text8,
                    item_key);
            }
        }
    }

    #region private

    /// <summary>
    /// Only direct children of the new row are matched by exact name, and a missing child leaves
    /// that value unset. SetParent with false keeps the prefab's local layout instead of its world
    /// position.
    /// </summary>
    private void dispItem(Sprite item_image1,
        float h, float w,
        string item_text1,
        string item_text2,
        string item_text3,
        string item_text4,
        string item_text5,
        string item_text6,
        string item_text7,
        string item_text8,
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

            if (tr.name == "Text7")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                text.text = item_text7;
            }

            if (tr.name == "Text8")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                text.text = item_text8;
            }

            if (tr.name == "Key")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                text.text = item_key;
            }
            if (tr.name == "Button")
            {
                Button button= tr.transform.gameObject.GetComponent<Button>();
                // Every row gets the same DOCK_SET label, black fill and white text.
                button.GetComponentInChildren<Text>().text = NameData.DOCK_SET;
                button.GetComponent<Image>().color = Colors.Black;
                button.GetComponentInChildren<Text>().color = Colors.White;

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
}

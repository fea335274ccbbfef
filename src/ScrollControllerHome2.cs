using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Row handler on a home chip list item. Reads the item's "Key" child text and raises the cap of the
/// chip it names, spending resources held on DataObjectScript.
/// </summary>
public class ScrollControllerHome2 : MonoBehaviour
{

    private DataObjectScript DOS;
    private string[] chip_data = new string[99];

    public void maxUpAction()
    {
        DOS = FindObjectOfType<DataObjectScript>();

        foreach (Transform tr in transform)
        {
            if (tr.name == "Key")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                MaxUpChip(int.Parse(text.text));
            }
        }
    }

    public void MaxUpChip(int chip_no)
    {
        chip_data = ChipData.getChipData(chip_no);
        int need_point = int.Parse(chip_data[1]);
        int rank_max = int.Parse(chip_data[2]);

        //最大値UP（bai_chip回）
        for (int i = 0; i < DOS.bai_chip; i++)
        {
            if (DOS.chip_list_max.ContainsKey(chip_no) && DOS.chip_list_max[chip_no] < rank_max)
            {
                int need_resource = FunctionScript.getMaxChipPoint(DOS.chip_list_max[chip_no], need_point);

                if ((int)DOS.resource >= need_resource)
                {
                    DOS.resource -= need_resource;
                    DOS.chip_list_max[chip_no] += 1;
                }
            }
        }

        DOS.Save();
        FindObjectOfType<ScrollControllerHome>().ChipList();
    }
}

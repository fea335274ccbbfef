/*
 * Equips a generator: writes the number in this object's Key child to DOS.generator_no, then has
 * EquipGene rewrite its data and close the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerGene2 : MonoBehaviour {

    private DataObjectScript DOS;

    // Use this for initialization
    void Start()
    {

    }

    //選択した発電機を装着
    public void choiceGeneAction()
    {
        DOS = FindObjectOfType<DataObjectScript>();

        foreach (Transform tr in transform)
        {
            if (tr.name == "Key")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                DOS.generator_no = int.Parse(text.text);
            }
        }

                FindObjectOfType<EquipGene>().dataRewrite();
                FindObjectOfType<EquipGene>().closePanel();
    }
}

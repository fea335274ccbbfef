/*
 * Spends gold and resources from the shared DataObjectScript to develop ships, weapons and
 * generators, one row action at a time. devAction reads factory_mode, and the matching dev*Action
 * reads the number from this object's child named Key and passes it to a Create method. The Create
 * method checks cost and prerequisites, raises a level or count in a DataObjectScript dictionary,
 * saves, and asks ScrollControllerFactory to rebuild its list. The weapon and generator paths
 * repeat the build up to bai_factory times in one call, and each pass pays through ChangeWeaponLv
 * or ChangeGeneLv.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class ScrollControllerFactory2 : MonoBehaviour
{

    /// <summary>
    /// Set only in devAction and read by every other method here, so calling a Create or Change
    /// method before devAction throws on a null reference.
    /// </summary>
    private DataObjectScript DOS;
    /// <summary>
    /// These three arrays hold the table row for the current build; each Create method replaces its
    /// array before reading it, so the 99-slot arrays allocated here are never read.
    /// </summary>
    private string[] player_data = new string[99];
    private string[] weapon_data = new string[99];
    private string[] gene_data = new string[99];

    // Use this for initialization
    private void Start()
    {

    }

    public void devAction()
    {
        DOS = FindObjectOfType<DataObjectScript>();
        // Any value other than 0, 1 or 2 does nothing.
        int mode = (int)DOS.factory_mode;

        //船開発
        if (mode == 0)
        {
            devShipAction();
        }
        //武器開発
        else if (mode == 1)
        {
            devWeaponAction();
        }
        //発電機開発
        else if (mode == 2)
        {
            devGeneratorAction();
        }
    }

    #region createShip
    public void devShipAction()
    {
        int dev_ship_no = 0;
        // Only direct children are searched. A Key text that is not an integer makes int.Parse
        // throw, and each child named Key triggers its own build.
        foreach (Transform tr in transform)
        {
            if (tr.name == "Key")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                dev_ship_no = int.Parse(text.text);

                CreateShip(dev_ship_no);
            }
        }
    }

    /// <summary>
    /// Two branches. A ship already in ship_list is a main ship whose development level rises by
    /// one for gold and resources. A ship absent from ship_list with a nonzero dev_ship_list entry
    /// gains a support ship for gold only. Nothing happens for ship 0, at max level, or when funds
    /// are short.
    /// </summary>
    public void CreateShip(int dev_ship_no)
    {
        player_data = PlayerData.player_data[dev_ship_no];

        bool type_flag = false;
        if (DOS.ship_list.ContainsKey(dev_ship_no))
        {
            type_flag = true;
        }

        bool max_flag = false;
        // Ship number 0 is never upgradable. A ship missing from dev_ship_list counts as level 0.
        int dev_lv;
        DOS.dev_ship_list.TryGetValue(dev_ship_no, out dev_lv);
        if ((dev_ship_no == 0) || dev_lv >= DOS.weapon_level_max)
        {
            max_flag = true;
        }

        //主力艦
        if (type_flag && !max_flag)
        {
            // The ship_list value works as a discount: it is integer-halved and taken off 100
            // percent, so 20 or 21 both give (100 - 10) / 100 = 0.9.
            float magni = (100 - DOS.ship_list[dev_ship_no] / 2) / 100.0f;

            // The quotient is rounded up. Base 1000 at level 3 gives 3000 / 4 = 750, and base 1001
            // gives 751.
            int need_gold = Mathf.CeilToInt(int.Parse(player_data[26]) * dev_lv / 4f);
            // The product can overflow int and go negative before the division, so both that case
            // and an oversize cost are capped at gold_max; the discount is applied after the cap.
            if (need_gold > DOS.gold_max || need_gold < 0)
            {
                need_gold = DOS.gold_max;
            }

            need_gold = Mathf.CeilToInt(need_gold * magni);

            // Resource cost grows with the square of the level: base 50 at level 3 gives 50 * 9 /
            // 10 = 45, then 41 after a 0.9 discount (40.5 rounded up).
            int need_resource = Mathf.CeilToInt(int.Parse(player_data[20]) * dev_lv * dev_lv / 10f);
            if (need_resource > DOS.resource_max || need_resource < 0)
            {
                need_resource = DOS.resource_max;
            }

            need_resource= Mathf.CeilToInt(need_resource * magni);

            // Both costs are checked before either is spent. With no dev_ship_list entry the level
            // is 0, so both costs are 0.
            if ((int)DOS.gold >= need_gold && (int)DOS.resource >= need_resource)
            {
                if (DOS.dev_ship_list.ContainsKey(dev_ship_no))
                {
                    DOS.dev_ship_list[dev_ship_no] += 1;
                }
                else
                {
                    DOS.dev_ship_list[dev_ship_no] = 1;
                }

                DOS.gold -= need_gold;
                DOS.resource -= need_resource;
                // Resetting to 0 brings the discount factor back to 1.0 for the next upgrade.
                DOS.ship_list[dev_ship_no] = 0;

                DOS.Save();

                FindObjectOfType<ScrollControllerFactory>().ShipList();
            }
        }
        //支援艦
        else if (!max_flag && DOS.dev_ship_list.ContainsKey(dev_ship_no) && DOS.dev_ship_list[dev_ship_no] != 0)
        {
            // The support ship cost comes from FunctionScript.checkGold with fields 26 and 27 and
            // the current level; resources are not charged.
            int need_gold = FunctionScript.checkGold(int.Parse(player_data[26]), DOS.dev_ship_list[dev_ship_no], int.Parse(player_data[27]));

            if ((int)DOS.gold >= need_gold)
            {
                // Once the ship is in ship_list, later calls for this number take the main-ship
                // branch above.
                if (!DOS.ship_list.ContainsKey(dev_ship_no))
                {
                    DOS.ship_list[dev_ship_no] = 1;
                }
                if (DOS.subship_list.ContainsKey(dev_ship_no))
                {
                    DOS.subship_list[dev_ship_no] += 1;
                }
                else
                {
                    DOS.subship_list[dev_ship_no] = 1;
                }
                // Only the first build adds a 0 entry, so an existing consortship count is kept.
                if (!DOS.consortship_list.ContainsKey(dev_ship_no))
                {
                    DOS.consortship_list[dev_ship_no] = 0;
                }

                DOS.gold -= need_gold;

                DOS.Save();

                FindObjectOfType<ScrollControllerFactory>().ShipList();
            }
        }
    }

    #endregion

    #region createWeapon

    public void devWeaponAction()
    {
        int weapon_type = 0;
        int weapon_no = 0;

        foreach (Transform tr in transform) {
            if (tr.name == "Key")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                // The key has the form type, separator, number, split on the first character of
                // NameData.CONMA; a key without the separator makes key_array[1] throw.
                string[] key_array = text.text.Split(NameData.CONMA[0]);

                weapon_type = int.Parse(key_array[0]); //type 0:主力武器　1:支援武器
                weapon_no = int.Parse(key_array[1]);　//類銀管理No                            

                CreateWeapon(weapon_type, weapon_no);
            }
        }
    }

    /// <summary>
    /// weapon_type 0, 1 or 2 selects the main, sub or barrage table and list, and the three
    /// branches differ only in that choice; any other type returns without saving. Fields 22 to 25
    /// of the row give the prerequisite list type, its entry number, the amount consumed and the
    /// gold per build.
    /// </summary>
    public void CreateWeapon(int weapon_type, int weapon_no)
    {
        if (weapon_type == 0)
        {
            weapon_data = WeaponData.getWeaponDataMain(weapon_no);

            int need_watype = int.Parse(weapon_data[22]);
            int need_wano = int.Parse(weapon_data[23]);
            int need_wanum = int.Parse(weapon_data[24]);
            int need_gold = int.Parse(weapon_data[25]);

            bool max_flag = false;

            // Each pass builds one level if gold and the prerequisite still hold, and
            // ChangeWeaponLv pays for it, so later passes see less of both. With bai_factory 10,
            // cost 100 and 350 gold, three passes build and seven find too little gold.
            for (int i = 0; i < DOS.bai_factory; i++)
            {
                if ((int)DOS.gold >= need_gold)
                {
                    // The required weapon or generator must already be in its list, otherwise the
                    // indexer throws. Any need_watype outside 0 to 3 never matches, so nothing is built.
                    if ((need_watype == 0 && DOS.main_weapon_list[need_wano] >= need_wanum) || (need_watype == 1 && DOS.sub_weapon_list[need_wano] >= need_wanum) || (need_watype == 2 && DOS.barrage_weapon_list[need_wano] >= need_wanum) || (need_watype == 3 && DOS.generator_list[need_wano] >= need_wanum))
                    {
                        if (DOS.main_weapon_list.ContainsKey(weapon_no))
                        {
                            // At weapon_level_max the level is left as is and max_flag stays set
                            // for the rest of the loop, so later passes spend nothing.
                            if (DOS.main_weapon_list[weapon_no] >= DOS.weapon_level_max)
                            {
                                max_flag = true;
                            }
                            else
                            {
                                DOS.main_weapon_list[weapon_no] += 1;
                            }
                        }
                        else
                        {
                            // A weapon not yet owned starts at level 1 and is charged like an
                            // upgrade.
                            DOS.main_weapon_list[weapon_no] = 1;
                        }

                        if (!max_flag)
                        {
                            ChangeWeaponLv(need_watype,need_wano,need_wanum, need_gold);
                        }
                    }
                }
            }

            // Saved once after the loop, even when no pass built anything.
            DOS.Save();
            dispRenew(weapon_type);
        }
        else if (weapon_type == 1)
        {
            weapon_data = WeaponData.getWeaponDataSub(weapon_no);

            int need_watype = int.Parse(weapon_data[22]);
            int need_wano = int.Parse(weapon_data[23]);
            int need_wanum = int.Parse(weapon_data[24]);
            int need_gold = int.Parse(weapon_data[25]);

            bool max_flag = false;

            for (int i = 0; i < DOS.bai_factory; i++)
            {
                if ((int)DOS.gold >= need_gold)
                {
                    if ((need_watype == 0 && DOS.main_weapon_list[need_wano] >= need_wanum) || (need_watype == 1 && DOS.sub_weapon_list[need_wano] >= need_wanum) || (need_watype == 2 && DOS.barrage_weapon_list[need_wano] >= need_wanum) || (need_watype == 3 && DOS.generator_list[need_wano] >= need_wanum))
                    {
                        if (DOS.sub_weapon_list.ContainsKey(weapon_no))
                        {
                            if (DOS.sub_weapon_list[weapon_no] >= DOS.weapon_level_max)
                            {
                                max_flag = true;
                            }
                            else
                            {
                                DOS.sub_weapon_list[weapon_no] += 1;
                            }
                        }
                        else
                        {
                            DOS.sub_weapon_list[weapon_no] = 1;
                        }

                        if (!max_flag)
                        {
                            ChangeWeaponLv(need_watype, need_wano, need_wanum, need_gold);
                        }
                    }
                }
            }

            DOS.Save();
            dispRenew(weapon_type);
        }
        else if (weapon_type == 2)
        {
            weapon_data = WeaponData.getWeaponDataBarrage(weapon_no);

            int need_watype = int.Parse(weapon_data[22]);
            int need_wano = int.Parse(weapon_data[23]);
            int need_wanum = int.Parse(weapon_data[24]);
            int need_gold = int.Parse(weapon_data[25]);

            bool max_flag = false;

            for (int i = 0; i < DOS.bai_factory; i++)
            {
                if ((int)DOS.gold >= need_gold)
                {
                    if ((need_watype == 0 && DOS.main_weapon_list[need_wano] >= need_wanum) || (need_watype == 1 && DOS.sub_weapon_list[need_wano] >= need_wanum) || (need_watype == 2 && DOS.barrage_weapon_list[need_wano] >= need_wanum) || (need_watype == 3 && DOS.generator_list[need_wano] >= need_wanum))
                    {
                        if (DOS.barrage_weapon_list.ContainsKey(weapon_no))
                        {
                            if (DOS.barrage_weapon_list[weapon_no] >= DOS.weapon_level_max)
                            {
                                max_flag = true;
                            }
                            else
                            {
                                DOS.barrage_weapon_list[weapon_no] += 1;
                            }
                        }
                        else
                        {
                            DOS.barrage_weapon_list[weapon_no] = 1;
                        }

                        if (!max_flag)
                        {
                            ChangeWeaponLv(need_watype, need_wano, need_wanum, need_gold);
                        }
                    }
                }
            }

            DOS.Save();
            dispRenew(weapon_type);
        }
    }

    /// <summary>
    /// Pays for one build. dev_type 0 to 3 picks the main, sub, barrage or generator list, and
    /// dev_num is taken from entry dev_no, floored at 0; a missing entry or other type takes
    /// nothing. Gold is taken only if it still covers need_gold.
    /// </summary>
    public void ChangeWeaponLv(int dev_type,int dev_no,int dev_num,int need_gold)
    {
        if (dev_type == 0)
        {
            if (DOS.main_weapon_list.ContainsKey(dev_no))
            {
                DOS.main_weapon_list[dev_no] = DOS.main_weapon_list[dev_no] - dev_num;
                if (DOS.main_weapon_list[dev_no] < 0) { DOS.main_weapon_list[dev_no] = 0; }
            }
        }
        else if (dev_type == 1)
        {
            if (DOS.sub_weapon_list.ContainsKey(dev_no))
            {
                DOS.sub_weapon_list[dev_no] = DOS.sub_weapon_list[dev_no] - dev_num;
                if (DOS.sub_weapon_list[dev_no] < 0) { DOS.sub_weapon_list[dev_no] = 0; }
            }
        }
        else if (dev_type == 2)
        {
            if (DOS.barrage_weapon_list.ContainsKey(dev_no))
            {
                DOS.barrage_weapon_list[dev_no] = DOS.barrage_weapon_list[dev_no] - dev_num;
                if (DOS.barrage_weapon_list[dev_no] < 0) { DOS.barrage_weapon_list[dev_no] = 0; }
            }
        }
        else if (dev_type == 3)
        {
            if (DOS.generator_list.ContainsKey(dev_no))
            {
                DOS.generator_list[dev_no] = DOS.generator_list[dev_no] - dev_num;
                if (DOS.generator_list[dev_no] < 0) { DOS.generator_list[dev_no] = 0; }
            }
        }


        if ((int)DOS.gold >= need_gold)
        {
            DOS.gold -= need_gold;
        }
    }

    /// <summary>
    /// Rebuilds the list of this weapon type through the first ScrollControllerFactory found.
    /// </summary>
    public void dispRenew(int weapon_type) {
        FindObjectOfType<ScrollControllerFactory>().WeaponList(weapon_type);
    }
    #endregion

    #region createGenerator

    public void devGeneratorAction()
    {
        int gene_no = 0;
        foreach (Transform tr in transform)
        {
            if (tr.name == "Key")
            {
                Text text = tr.transform.gameObject.GetComponent<Text>();
                gene_no = int.Parse(text.text);

                CreateGenerator(gene_no);
            }
        }
    }

    /// <summary>
    /// Same loop as CreateWeapon applied to the generator list: up to bai_factory passes, each
    /// raising gene_no by one level until weapon_level_max and paying through ChangeGeneLv, then
    /// one save and a GeneratorList refresh.
    /// </summary>
    public void CreateGenerator(int gene_no)
    {
        // Fields 6 to 9 mirror the weapon layout. Field 6 picks the list the requirement is
        // checked in and taken from: 0 to 2 the weapon lists, otherwise the generator list.
        gene_data = GeneratorData.getGeneratorData(gene_no);

        int need_watype = int.Parse(gene_data[6]);
        int need_wano = int.Parse(gene_data[7]);
        int need_wanum = int.Parse(gene_data[8]);
        int need_gold = int.Parse(gene_data[9]);

        bool max_flag = false;

        // Gold is tested first, so with too little gold the prerequisite list is not indexed at
        // all.
        for (int i = 0; i < DOS.bai_factory; i++) {
            // need_wano must be a key in that list, otherwise the indexer throws.
            if ((int)DOS.gold >= need_gold && FunctionScript.getDevList(DOS, need_watype)[need_wano] >= need_wanum)
            {
                if (DOS.generator_list.ContainsKey(gene_no))
                {
                    if (DOS.generator_list[gene_no] >= DOS.weapon_level_max)
                    {
                        max_flag = true;
                    }
                    else
                    {
                        DOS.generator_list[gene_no] += 1;
                    }
                }
                else
                {
                    DOS.generator_list[gene_no] = 1;
                }

                if (!max_flag)
                {
                    ChangeGeneLv(need_watype, need_wano, need_wanum, need_gold);
                }
            }
        }

        DOS.Save();
        FindObjectOfType<ScrollControllerFactory>().GeneratorList();
    }

    /// <summary>
    /// Same payment as ChangeWeaponLv, with the list picked by FunctionScript.getDevList instead of
    /// a fixed type switch.
    /// </summary>
    public void ChangeGeneLv(int dev_type, int dev_no, int dev_num, int need_gold)
    {
        var dev_list = FunctionScript.getDevList(DOS, dev_type);
        if (dev_list.ContainsKey(dev_no))
        {
            dev_list[dev_no] = dev_list[dev_no] - dev_num;
            if (dev_list[dev_no] < 0) { dev_list[dev_no] = 0; }
        }

        if ((int)DOS.gold >= need_gold)
        {
            DOS.gold -= need_gold;
        }
    }
    #endregion
}

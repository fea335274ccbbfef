/*
 * Fills a scrolling UI list under this object's transform with one prefab row per entry for a
 * factory screen. The screen can show ships, weapons of a chosen type, generators, or owned
 * weapons that can be broken down. Each public list method re-fetches DOS, sets factory_mode where
 * it applies, and clears old rows with removeAllItem, which also finds the multiplier button and
 * its text. It then builds up to eight strings, a dev_state code and a key for each row and passes
 * them to dispItem. The weapon_data and gene_data fields carry the current row from a list loop
 * into its helper methods, so a helper reads whatever row its caller stored last. changeBairitsu
 * cycles the multiplier shown on that button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollControllerFactory : MonoBehaviour
{
    /// <summary>
    /// Shared game state. Every public list method looks it up again on entry, so each row reflects
    /// gold, resources and development lists as they are at that moment.
    /// </summary>
    DataObjectScript DOS;

    //アイテムのPrefab
    [SerializeField]
    RectTransform prefab;

    //自機
    public PlayerShip player_info;

    //弾
    public Shot1 weapon_info;

    //建造可否の画像
    public Sprite[] factory_images;

    //倍率ボタン
    Button baiButton;

    //倍率テキスト
    Text baiText;

    //船情報
    string[] player_data = new string[99];

    //武器情報
    string[] weapon_data = new string[99];

    //ジェネ情報
    string[] gene_data = new string[99];

    /// <summary>
    /// Caches DOS once. The public methods fetch it again anyway, so they do not depend on Start
    /// having run first.
    /// </summary>
    void Start()
    {
        DOS = FindObjectOfType<DataObjectScript>();
    }

    /// <summary>
    /// 船リストを表示します。
    /// </summary>
    public void ShipList()
    {
        DOS = FindObjectOfType<DataObjectScript>();

        // dispItem reads factory_mode 0 and hides the Image2 indicator on every ship row, so the
        // mode must be set before any row is created.
        DOS.factory_mode = 0;

        // removeAllItem must run before baiButton is touched, because it is the method that
        // assigns baiButton, and it reads DOS.bai_factory, so DOS must already be set. The ship
        // list hides the multiplier button, while the weapon and generator lists show it.
        removeAllItem();
        baiButton.gameObject.SetActive(false);

        // Each ship entry is parsed, including its sizing columns, but only entries whose index
        // has a dev_ship_list count above zero produce a row. The index i is the ship key in both
        // dev_ship_list and ship_list.
        for (int i = 0; i < PlayerData.player_data.Length; i++)
        {
            //船情報
            player_data = PlayerData.player_data[i];

            //建造リストに表示するか？
            bool flag = false;

            //開発済みの場合、表示するフラグを立てる
            if (DOS.dev_ship_list.ContainsKey(i) && DOS.dev_ship_list[i] > 0)
            {
                flag = true;
            }

            //画像
            Sprite image = player_info.PlayerSpriteArray[19];
            //名前
            string text1 = "??????";
            //効率上昇量
            string text2 = string.Empty;
            //種別
            string text3 = string.Empty;
            //未使用
            string text4 = string.Empty;
            //金
            string text5 = string.Empty;
            //資源
            string text6 = string.Empty;
            //非表示用
            string text7 = string.Empty;
            string text8 = string.Empty;
            //キー
            string dev_key = (i).ToString();
            //建造ボタン表示状態
            int dev_state = 0;

            // The placeholder image at index 19 and the "??????" name are replaced only here.
            // Because rows are created only when flag is true, the placeholders never reach a row.
            if (flag == true)
            {
                // Columns used from player_data: 1 is the sprite index, 0 and 2 are joined into
                // the name, 21 is the ship type index, 26 and 27 give the build cost, 20 is the
                // resource base and 3 is the size value used for image sizing.
                image = player_info.PlayerSpriteArray[int.Parse(player_data[1])];
                text1 = NameData.NOPOCHI + player_data[0] + " " + player_data[2] + NameData.TENIOHA[8] + DOS.dev_ship_list[i];
                text3 = NameData.NAME_TYPE + NameData.SHIP_TYPE[int.Parse(player_data[21])];

                // FunctionScript.checkGold derives the build cost from column 26, the current
                // development count and column 27. The row starts as state 1 if gold covers that
                // cost, otherwise as state 3.
                int gold1 = FunctionScript.checkGold(int.Parse(player_data[26]), DOS.dev_ship_list[i], int.Parse(player_data[27]));
                text5 = NameData.NAME_GOLD + FunctionScript.changeNumberToS(gold1);

                if (DOS.gold >= gold1)
                {
                    dev_state = 1;
                }
                else
                {
                    dev_state = 3;
                }

                // A ship already in ship_list switches to enhancement pricing and state 5, which
                // dispItem styles like state 1. text2 shows half the ship_list value as a
                // percentage.
                if (DOS.ship_list.ContainsKey(i))
                {
                    dev_state = 5;

                    text2 = NameData.NAME_ESHIP + (DOS.ship_list[i] / 2) + NameData.PER;

                    // The halving is integer division done before the float divide, so a ship_list
                    // value of 41 gives 20, and down = (100 - 20) / 100 = 0.8.
                    float down = (100 - DOS.ship_list[i] / 2) / 100f;

                    // The quotient is rounded up. For example, base 1000 at level 3 gives 3000 / 4
                    // = 750, and base 1001 gives 751.
                    int gold2 = Mathf.CeilToInt(int.Parse(player_data[26])
                                                   * DOS.dev_ship_list[i] / 4f);

                    // If the product exceeds gold_max, or wrapped negative when the int column and
                    // level were multiplied, the cost becomes gold_max with no discount. Otherwise
                    // the discount is applied and rounded up, for example 750 * 0.8 = 600.
                    if (gold2 > DOS.gold_max || gold2 < 0)
                    {
                        gold2 = (int)DOS.gold_max;
                    }
                    else
                    {
                        gold2 = Mathf.CeilToInt(gold2 * down);
                    }

                    // The resource cost grows with the square of the development count, rounded
                    // up. For example, base 50 at count 3 gives 50 * 9 / 10 = 45, and with down
                    // 0.8 it becomes ceil(36.0) = 36. It is capped and discounted the same way as
                    // gold.
                    int resource = Mathf.CeilToInt(int.Parse(player_data[20])
                                                      * DOS.dev_ship_list[i] * DOS.dev_ship_list[i] / 10f);

                    if (resource > DOS.resource_max || resource < 0)
                    {
                        resource = (int)DOS.resource_max;
                    }
                    else
                    {
                        resource = Mathf.CeilToInt(resource * down);
                    }

                    text5 = NameData.NAME_EGOLD + FunctionScript.changeNumberToS(gold2);
                    text6 = NameData.NAME_ERESORUCE + FunctionScript.changeNumberToS(resource);

                    // Gold is checked before resource, so a row short of both shows state 3. State
                    // 6 appears only when gold suffices but resource does not. Both comparisons
                    // use the discounted costs.
                    if (DOS.gold < gold2)
                    {
                        dev_state = 3;
                    }
                    else if (DOS.resource < resource)
                    {
                        dev_state = 6;
                    }

                    //開発レベルが上限以上か、0番の船は建造不可にする
                    if (DOS.dev_ship_list[i] >= DOS.weapon_level_max || i == 0)
                    {
                        // This check comes last and overrides every earlier state. Ship 0, or any
                        // ship whose count reaches DOS.weapon_level_max, shows state 7 whatever
                        // the player's gold or resources.
                        dev_state = 7;
                    }
                }
            }

            //画像のサイズ
            float height = 70f;
            // The default box is 70 by 70. The listed size values make it 100 wide and 50 tall.
            // Ship numbers 36 and 37 then set the height to 100, and size 64128 sets it to 50 wide
            // and 100 tall. Later checks win, so ship 36 with size 16 ends up 100 by 100.
            float width = 70f;

            //特定のサイズは画像のサイズを変更
            int spec_size = int.Parse(player_data[3]);
            if (spec_size == 16 || spec_size == 32 || spec_size == 64 || spec_size == 128 ||
                spec_size == 256 || spec_size == 576 || spec_size == 960 || spec_size == 1344)
            {
                height = 50f;
                width = 100f;
            }

            //特定の船は画像の高さを調整
            int player_No = int.Parse(player_data[0]);
            if (player_No == 36 || player_No == 37)
            {
                height = 100f;
            }

            //特定のサイズは画像の幅を変更
            if (spec_size == 64128)
            {
                height = 100f;
                width = 50f;
            }

            if (flag == true)
            {
                // The key is the ship index as a string, written into the row's Key text.
                dispItem(image, height, width, text1, text2, text3, text4, text5, text6, text7, text8, dev_state, dev_key);
            }
        }
    }

    /// <summary>
    /// 武器リスト
    /// </summary>
    /// <param name="weapon_type">武器タイプ（メイン、バイルゼント、サブ、バレット）</param>
    public void WeaponList(int weapon_type)
    {
        DOS = FindObjectOfType<DataObjectScript>();

        // Mode 1 makes dispItem show the Image2 indicator. In this mode, states 1 and 5 get the
        // first factory image.
        DOS.factory_mode = 1;

        removeAllItem();
        baiButton.gameObject.SetActive(true);
        
        //レベルの順に並ぶ
        string[][] weapon_data_sort_list = WeaponData.getWeaponDataSortList(weapon_type);
        // Each sorted row is stored in the weapon_data field before WeaponList2 runs, because
        // WeaponList2 and WeaponList3 read the row from that field, not from a parameter.
        for (int i = 0; i < weapon_data_sort_list.Length; i++)
        {
            weapon_data = weapon_data_sort_list[i];
            WeaponList2(weapon_type);               //武器種類
        }
    }

    /// <summary>
    /// 武器リスト
    /// </summary>
    /// <param name="weapon_type">武器タイプ（メイン、バイルゼント、サブ、バレット）</param>
    public void WeaponList2(int weapon_type)
    {
        // Columns 22 to 25 describe a prerequisite device: its type, number, required level and
        // development cost. A negative type drops the row. Otherwise the row appears only if the
        // prerequisite number is a key in the DOS list for that type (0 main, 1 sub, 2 barrage, 3
        // generator). weapon_type is only passed through.
        int dev_type = int.Parse(weapon_data[22]);     //デバイスタイプ（メイン、バイルゼント、サブ、バレット）
        int dev_no = int.Parse(weapon_data[23]);       //デバイス番号
        int dev_num = int.Parse(weapon_data[24]);       //デバイスレベル
        int need_gold = int.Parse(weapon_data[25]);     //デバイスに必要な開発力

        if (dev_type >= 0)
        {
            if (dev_type == 0 && DOS.main_weapon_list.ContainsKey(dev_no)
             || dev_type == 1 && DOS.sub_weapon_list.ContainsKey(dev_no)
             || dev_type == 2 && DOS.barrage_weapon_list.ContainsKey(dev_no)
             || dev_type == 3 && DOS.generator_list.ContainsKey(dev_no))
            {
                WeaponList3(weapon_type, dev_type, dev_no, dev_num, need_gold);   //武器種類     
            }
        }
    }

    /// <summary>
    /// Builds one weapon row from the weapon_data field and the prerequisite values checked by
    /// WeaponList2. text1 and text2 are filled only for weapon_type 0, 1 and 2, and any other value
    /// leaves them empty.
    /// </summary>
    private void WeaponList3(int weapon_type, int dev_type, int dev_no, int dev_num, int need_gold)
    {
        //画像
        Sprite image = weapon_info.ShotSpriteArray[int.Parse(weapon_data[1])];

        //画像サイズ
        float height = 25f;
        float width = 50f;

        string text1 = string.Empty;
        string text2 = string.Empty;
        string text3 = string.Empty;
        string text4 = string.Empty;
        string text5 = string.Empty;
        string text6 = string.Empty;
        string text7 = string.Empty;
        string text8 = string.Empty;

        int dev_state = 0;

        // The key joins the list type and the weapon id with NameData.CONMA. For example, type 1
        // and id 12 give "1", CONMA, "12".
        string dev_key = weapon_type + NameData.CONMA + weapon_data[0];

        if (weapon_type == 0)
        {
            int dev_dev_num = 0;

            // The count owned of this weapon defaults to 0 when its id is not yet in the list. It
            // is shown after the name in text1.
            if (DOS.main_weapon_list.ContainsKey(int.Parse(weapon_data[0])))
            {
                dev_dev_num = DOS.main_weapon_list[int.Parse(weapon_data[0])];
            }

            text1 = NameData.FACT_DEV_WEAPON[0] + weapon_data[2] + NameData.FACT_DEV_WEAPON[2] + dev_dev_num;
            text2 = NameData.EQUIP_NAME[19] +　NameData.TENIOHA[18] + weapon_data[6];     //アナライザー
        }
        else if (weapon_type == 1)
        {
            int dev_dev_num = 0;

            if (DOS.sub_weapon_list.ContainsKey(int.Parse(weapon_data[0])))
            {
                dev_dev_num = DOS.sub_weapon_list[int.Parse(weapon_data[0])];
            }

            text1 = NameData.FACT_DEV_WEAPON[0] + weapon_data[2] + NameData.FACT_DEV_WEAPON[2] + dev_dev_num;
            text2 = NameData.EQUIP_NAME[19] + NameData.TENIOHA[18] + weapon_data[6];         //アナライザー
        }
        else if (weapon_type == 2)
        {
            int dev_dev_num = 0;

            if (DOS.barrage_weapon_list.ContainsKey(int.Parse(weapon_data[0])))
            {
                dev_dev_num = DOS.barrage_weapon_list[int.Parse(weapon_data[0])];
            }

            text1 = NameData.FACT_DEV_WEAPON[0] + weapon_data[2] + NameData.FACT_DEV_WEAPON[2] + dev_dev_num;
            text2 = NameData.EQUIP_NAME[19] + NameData.TENIOHA[18] + weapon_data[6];         //アナライザー
        }

        if (dev_type == 0)
        {
            // dev_state briefly holds the prerequisite's current level. The indexer finds the key
            // because WeaponList2 calls in only after ContainsKey has matched the same type and
            // number.
            dev_state = DOS.main_weapon_list[dev_no];

            text3 = NameData.FACT_DEV_WEAPON[1] + WeaponData.getWeaponDataMain(dev_no)[2]
                  + NameData.FACT_DEV_WEAPON[2] + dev_num + NameData.FACT_DEV_WEAPON[5]
                  + DOS.main_weapon_list[dev_no] + NameData.FACT_DEV_WEAPON[6];
        }
        else if (dev_type == 1)
        {
            dev_state = DOS.sub_weapon_list[dev_no];

            text3 = NameData.FACT_DEV_WEAPON[1] + WeaponData.getWeaponDataSub(dev_no)[2]
                  + NameData.FACT_DEV_WEAPON[2] + dev_num + NameData.FACT_DEV_WEAPON[5]
                  + DOS.sub_weapon_list[dev_no] + NameData.FACT_DEV_WEAPON[6];

        }
        else if (dev_type == 2)
        {
            dev_state = DOS.barrage_weapon_list[dev_no];

            text3 = NameData.FACT_DEV_WEAPON[1] + WeaponData.getWeaponDataBarrage(dev_no)[2]
                  + NameData.FACT_DEV_WEAPON[2] + dev_num + NameData.FACT_DEV_WEAPON[5]
                  + DOS.barrage_weapon_list[dev_no] + NameData.FACT_DEV_WEAPON[6];
        }
        else if (dev_type == 3)
        {
            dev_state = DOS.generator_list[dev_no];

            text3 = NameData.FACT_DEV_WEAPON[1] + GeneratorData.getGeneratorData(dev_no)[1]
                  + NameData.FACT_DEV_WEAPON[2] + dev_num + NameData.FACT_DEV_WEAPON[5]
                  + DOS.generator_list[dev_no] + NameData.FACT_DEV_WEAPON[6];
        }

        // The final state is 4 if the prerequisite level is below the required level, otherwise 3
        // if gold is short, otherwise 1. For example, with required level 5 and current level 3
        // the row shows 4 even when gold is enough.
        if (dev_state < dev_num)
        {
            dev_state = 4;
        }
        else if (DOS.gold < need_gold)
        {
            dev_state = 3;
        }
        else
        {
            dev_state = 1;
        }

        text5 = NameData.FACT_DEV_WEAPON[3] + FunctionScript.changeNumberToS(need_gold);

        dispItem(image, height, width, text1, text2, text3, text4, text5, text6, text7, text8, dev_state, dev_key);
    }

    /// <summary>
    /// ジェネレータリスト
    /// </summary>
    public void GeneratorList()
    {
        DOS = FindObjectOfType<DataObjectScript>();

        // Mode 2 follows the weapon path, but it reads the prerequisite from columns 6 to 9 of
        // each generator row and builds the row inline.
        DOS.factory_mode = 2;

        removeAllItem();
        baiButton.gameObject.SetActive(true);

        for (int i = 0; i < GeneratorData.generator_data.Length; i++)
        {
            gene_data = GeneratorData.generator_data[i];

            int require_type = int.Parse(gene_data[6]);     //前提武器タイプ（0：メイン、1：バイルゼント、2：バレット、3ジェネレータ）
            int require_no = int.Parse(gene_data[7]);       //前提武器番号
            int require_lv = int.Parse(gene_data[8]);       //前提武器レベル
            int require_gold = int.Parse(gene_data[9]);     //前提武器に必要な開発力

            if (require_type >= 0)
            {
                if (require_type == 0 && DOS.main_weapon_list.ContainsKey(require_no)
                 || require_type == 1 && DOS.sub_weapon_list.ContainsKey(require_no)
                 || require_type == 2 && DOS.barrage_weapon_list.ContainsKey(require_no)
                 || require_type == 3 && DOS.generator_list.ContainsKey(require_no))
                {
                    //画像
                    Sprite image = player_info.geneImage;

                    //画像サイズ
                    float height = 25f;
                    float width = 50f;

                    string text1 = string.Empty;
                    string text2 = string.Empty;
                    string text3 = string.Empty;
                    string text4 = string.Empty;
                    string text5 = string.Empty;
                    string text6 = string.Empty;
                    string text7 = string.Empty;
                    string text8 = string.Empty;

                    // The prerequisite level is read from the list that require_type names.
                    int gene_lv = FunctionScript.getDevList(DOS, require_type)[require_no];

                    //建造数
                    int get_num = 0;
                    // The count owned of this generator defaults to 0 when its id from column 0 is
                    // not in generator_list.
                    if (DOS.generator_list.ContainsKey(int.Parse(gene_data[0])))
                    {
                        get_num = DOS.generator_list[int.Parse(gene_data[0])];
                    }
                    // text1 combines the generator name from column 1 with the count owned. text3
                    // below names the prerequisite from column 2 of weapon data, or from column 1
                    // of generator data when require_type is 3.
                    text1 = NameData.FACT_DEV_GENE[0] + gene_data[1] + NameData.FACT_DEV_GENE[2] + get_num;   //開発

                    //説明
                    text2 =  NameData.EQUIP_GENE_NAME[7] + NameData.TENIOHA[18] + gene_data[2];  //ジェネレータ

                    //前提武器LV
                    text3 = NameData.FACT_DEV_GENE[1] + (require_type == 0 ? WeaponData.getWeaponDataMain(require_no)[2]
                          : require_type == 1 ? WeaponData.getWeaponDataSub(require_no)[2] : require_type == 2 ? WeaponData.getWeaponDataBarrage(require_no)[2]
                          : GeneratorData.getGeneratorData(require_no)[1]) + NameData.FACT_DEV_GENE[2]
                          + require_lv + NameData.FACT_DEV_GENE[5] + gene_lv + NameData.FACT_DEV_GENE[6];

                    text4 = string.Empty;

                    //必要な開発力
                    text5 = NameData.FACT_DEV_GENE[3] + FunctionScript.changeNumberToS(require_gold);

                    //キー
                    string dev_key = gene_data[0];

                    //表示切り替え
                    int dev_state = 0;

                    // This uses the same state rule as weapon rows. A prerequisite level below
                    // require_lv gives 4, then short gold gives 3, otherwise 1. gene_lv is also
                    // shown in text3 beside the required level.
                    if (gene_lv < require_lv)
                    {
                        dev_state = 4;
                    }
                    else if (DOS.gold < require_gold)
                    {
                        dev_state = 3;
                    }
                    else
                    {
                        dev_state = 1;
                    }

                    dispItem(image, height, width, text1, text2, text3, text4, text5, text6, text7, text8, dev_state, dev_key);
                }
            }
        }
    }

    /// <summary>
    /// 所持武器を解体リストに表示する
    /// </summary>
    public void breakWeapon1()
    {
        // breakWeapon1 does not set factory_mode, so dispItem handles Image2 according to the mode
        // the previous list left. It also leaves the multiplier button's visibility unchanged.
        DOS = FindObjectOfType<DataObjectScript>();

        removeAllItem();

        //メイン
        string[][] weapon_data_sort_list = WeaponData.getWeaponDataSortList(0);
        // Three passes cover main, sub and barrage data in their sorted order. Only weapons whose
        // id is a key in the matching DOS list produce a row. text4 comes from getPlusPower,
        // applied to column 6 and the count owned.
        for (int i = 0; i < weapon_data_sort_list.Length; i++)
        {
            weapon_data = weapon_data_sort_list[i];

            string text3 = NameData.EQUIP_NAME[0] + NameData.EQUIP_MODE[0];       //メイン解体

            if (DOS.main_weapon_list.ContainsKey(int.Parse(weapon_data[0])))
            {
                string text1 = weapon_data[2] + NameData.EQUIP_NAME[12] + DOS.main_weapon_list[int.Parse(weapon_data[0])];
                string text4 = NameData.EQUIP_NAME[18] + FunctionScript.getPlusPower(int.Parse(weapon_data[6]), 
                                                                            DOS.main_weapon_list[int.Parse(weapon_data[0])]);
                breakWeapon2(text1, text3, text4);
            }
        }

        //バイルゼント
        weapon_data_sort_list = WeaponData.getWeaponDataSortList(1);
        for (int i = 0; i < weapon_data_sort_list.Length; i++)
        {
            weapon_data = weapon_data_sort_list[i];

            string text3 = NameData.EQUIP_NAME[0] + NameData.EQUIP_MODE[1];       //バイルゼント解体

            if (DOS.sub_weapon_list.ContainsKey(int.Parse(weapon_data[0])))
            {
                string text1 = weapon_data[2] + NameData.EQUIP_NAME[12] + DOS.sub_weapon_list[int.Parse(weapon_data[0])];
                string text4 = NameData.EQUIP_NAME[18] + FunctionScript.getPlusPower(int.Parse(weapon_data[6]),
                                                                            DOS.sub_weapon_list[int.Parse(weapon_data[0])]);
                breakWeapon2(text1, text3, text4);
            }
        }

        //サブ
        weapon_data_sort_list = WeaponData.getWeaponDataSortList(2);
        for (int i = 0; i < weapon_data_sort_list.Length; i++)
        {
            weapon_data = weapon_data_sort_list[i];

            string text3 = NameData.EQUIP_NAME[0] + NameData.EQUIP_MODE[2];       //サブ解体

            if (DOS.barrage_weapon_list.ContainsKey(int.Parse(weapon_data[0])))
            {
                string text1 = weapon_data[2] + NameData.EQUIP_NAME[12] + DOS.barrage_weapon_list[int.Parse(weapon_data[0])];
                string text4 = NameData.EQUIP_NAME[18] + FunctionScript.getPlusPower(int.Parse(weapon_data[6]), 
                                                                            DOS.barrage_weapon_list[int.Parse(weapon_data[0])]);
                breakWeapon2(text1, text3, text4);
            }
        }
    }

    /// <summary>
    /// 武器解体共通分
    /// </summary>
    /// <param name="text1_p">名前</param>
    /// <param name="text3_p">解体タイプ</param>
    /// <param name="text4_p">強化値</param>
    private void breakWeapon2(string text1_p, string text3_p, string text4_p)
    {
        // Reads the weapon_data field, so it must be called while the caller's loop still holds
        // the matching row there. Columns 1, 14, 6 and 18 supply the sprite, the weapon type index
        // and two shown numbers.
        Sprite image = weapon_info.ShotSpriteArray[int.Parse(weapon_data[1])];

        //画像サイズ
        float height = 25f;
        float width = 50f;

        string text1 = text1_p;
        string text2 = NameData.EQUIP_NAME[1] + NameData.WEAPON_TYPE[int.Parse(weapon_data[14])];
        string text3 = NameData.EQUIP_NAME[4] + int.Parse(weapon_data[6]);
        string text4 = text4_p;
        string text5 = NameData.EQUIP_NAME[14] + int.Parse(weapon_data[18]);

        string text6 = string.Empty;
        string text7 = string.Empty;
        // Break-down rows always use state 0 and an empty key, so the button shows
        // NameData.FACT_B[0] with the unbuildable text colour.
        int dev_state = 0;
        string text8 = string.Empty;
        string dev_key = string.Empty;

        dispItem(image, height, width, text1, text2, text3, text4, text5, text6, text7, text8, dev_state, dev_key);
    }


    //アイテム表示用処理(item_image1,高さ,幅,アイテム文章1〜8,建造状態,キー)
    private void dispItem(Sprite item_image1, float h, float w, string item_text1, string item_text2, string item_text3, string item_text4,
                          string item_text5, string item_text6, string item_text7, string item_text8, int dev_state, string item_key)
    {
        // アイテム表示用Prefabの生成
        RectTransform rt = Instantiate(prefab);

        // 親を自身に設定
        rt.SetParent(this.transform, false);

        // 要素を探す
        foreach (Transform child in rt)
        {
            //アイテムの画像のサイズを変更出来るように変更
            if (child.name == "Image1")
            {
                // Each row is parented under this transform with worldPositionStays false, so the
                // prefab keeps its local layout. Each direct child is then matched by exact name,
                // and children with other names are left as the prefab made them.
                Image image = child.transform.gameObject.GetComponent<Image>();
                image.sprite = item_image1;
                // sizeDelta takes width first, hence (w, h), while callers pass the height before
                // the width.
                image.rectTransform.sizeDelta = new Vector2 (w, h);
            }
            //建造可否を画像で知らせる（船リストでは非表示）
            if (child.name == "Image2")
            {
                Image image = child.transform.gameObject.GetComponent<Image>();

                // Ship mode hides the indicator. In other modes, states 1 and 5 get
                // factory_images[0] and every other state gets factory_images[1], so the array
                // needs at least two sprites.
                if (DOS.factory_mode == 0)
                {
                    image.gameObject.SetActive(false);
                }
                else if (dev_state == 1 || dev_state == 5)
                {
                    image.sprite = factory_images[0];
                }
                else
                {
                    image.sprite = factory_images[1];
                }
            }

            if (child.name == "Text1")
            {
                Text text = child.transform.gameObject.GetComponent<Text>();
                text.text = item_text1;
            }
            if (child.name == "Text2")
            {
                Text text = child.transform.gameObject.GetComponent<Text>();
                text.text = item_text2;
            }
            if (child.name == "Text3")
            {
                Text text = child.transform.gameObject.GetComponent<Text>();
                text.text = item_text3;
            }
            if (child.name == "Text4")
            {
                Text text = child.transform.gameObject.GetComponent<Text>();
                text.text = item_text4;
            }
            if (child.name == "Text5")
            {
                Text text = child.transform.gameObject.GetComponent<Text>();
                text.text = item_text5;
            }
            if (child.name == "Text6")
            {
                Text text = child.transform.gameObject.GetComponent<Text>();
                text.text = item_text6;
            }
            if (child.name == "Text7")
            {
                Text text = child.transform.gameObject.GetComponent<Text>();
                text.text = item_text7;
            }
            if (child.name == "Text8")
            {
                Text text = child.transform.gameObject.GetComponent<Text>();
                text.text = item_text8;
            }
            if (child.name == "Key")
            {
                Text text = child.transform.gameObject.GetComponent<Text>();
                text.text = item_key;
            }
            if (child.name == "Button")
            {
                Button button = child.transform.gameObject.GetComponent<Button>();
                // dev_state indexes NameData.FACT_B directly. The codes used here run from 0 to 7,
                // so FACT_B needs an entry at each index up to 7.
                button.GetComponentInChildren<Text>().text = NameData.FACT_B[dev_state];

                // Both branches set the same black background, so only the label colour tells
                // buildable rows (states 1 and 5) from the rest.
                if (dev_state == 1 || dev_state == 5)
                {
                    //建造可能
                    button.GetComponent<Image>().color = Colors.Black;
                    button.GetComponentInChildren<Text>().color = Colors.White;
                }
                else
                {
                    //建造不能
                    button.GetComponent<Image>().color = Colors.Black;
                    button.GetComponentInChildren<Text>().color = Colors.Darkgray;
                }
            }
        }
    }

    //表示アイテム削除
    private void removeAllItem()
    {
        //Content内のItemた達を全て破棄
        foreach (Transform child in this.transform)
        {
            // Destroy takes effect at the end of the frame. The old rows are still children while
            // the loop runs and while new rows are added in the same call.
            Destroy(child.gameObject);
        }

        //倍率ボタンの取得
        EarthFactryScript EFS = FindObjectOfType<EarthFactryScript>();
        // Walks the EarthFactryScript's children along the path infoPanel, BaiButton, Text to
        // assign baiButton and baiText, and refreshes the label with the current bai_factory. The
        // list methods call baiButton right after this, so that path must exist.
        foreach (Transform child_p in EFS.transform)
        {
            if (child_p.name == "infoPanel")
            {
                foreach (Transform child_r in child_p.transform)
                {
                    if (child_r.name == "BaiButton")
                    {
                        baiButton = child_r.transform.gameObject.GetComponent<Button>();

                        foreach (Transform child_s in child_r.transform)
                        {
                            if (child_s.name == "Text")
                            {
                                baiText = child_s.transform.gameObject.GetComponent<Text>();
                                baiText.text = NameData.KAKERU + DOS.bai_factory;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 建造倍率を切り替えて表示します。
    /// </summary>
    public void changeBairitsu()
    {
        DOS = FindObjectOfType<DataObjectScript>();

        // The multiplier cycles 1, 10, 100, 1000 and back to 1, and any other stored value resets
        // to 1. baiText must already have been assigned by an earlier removeAllItem call.
        if (DOS.bai_factory == 1)
        {
            DOS.bai_factory = 10;
        }
        else if (DOS.bai_factory == 10)
        {
            DOS.bai_factory = 100;
        }
        else if (DOS.bai_factory == 100)
        {
            DOS.bai_factory = 1000;
        }
        else
        {
            DOS.bai_factory = 1;
        }
        baiText.text = NameData.KAKERU + DOS.bai_factory;
    }
}

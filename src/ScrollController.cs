/*
 * Fills a UI scroll view with a paged library list, one row per entry of a static data table. Each
 * public list method clears the old rows through removeAllItem, stores its mode number in
 * DOS.lib_mode and walks its table. For each row it checks the progress dictionaries on the
 * DataObjectScript passed in, or isDEBUG, to choose the sprite, box size and texts, then hands
 * them to dispItem. dispItem counts rows against DOS.lib_page and instantiates the prefab only for
 * rows on the current page, setting DOS.LIB_PAGE_SET when rows are left over. Start finds the
 * numText label and Update rewrites it each frame from childNum and parentNum, which the list
 * methods increment.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;

/// <summary>
/// スクロールビューのコントローラクラス
/// </summary>
public class ScrollController : MonoBehaviour
{
    /// <summary>
    /// Row template cloned by dispItem; only its direct children named Image1, Text0, Text1,
    /// Text11, Text2, Text3, Text31, Text4, Text5, Text51, Text6, Text7, Text71 and Text8 receive
    /// values.
    /// </summary>
    [SerializeField]
    private RectTransform prefab;

    /// <summary>
    /// 敵情報
    /// </summary>
    public EnemyShip enemy_info;

    /// <summary>
    /// プレイヤー情報
    /// </summary>
    public PlayerShip player_info;

    /// <summary>
    /// 武器情報
    /// </summary>
    public Shot1 weapon_info;

    /// <summary>
    /// 地球画像
    /// </summary>
    public Sprite earth_image;

    /// <summary>
    /// 進捗情報
    /// </summary>
    public GameStageScript game_stage_info;

    /// <summary>
    /// データオブジェクト
    /// </summary>
    private DataObjectScript DOS;

    /// <summary>
    /// 数値
    /// </summary>
    private Text numText;
    /// <summary>
    /// Count of entries a list treats as discovered; the enemy list and the weapon helper also
    /// count debug-only rows, while the other lists count only unlocked ones.
    /// </summary>
    private int childNum;
    /// <summary>
    /// Count of every table row walked by the current list, shown or hidden, so after a full pass
    /// it equals the table length (three tables summed for weapons).
    /// </summary>
    private int parentNum;
    /// <summary>
    /// Running number of rows offered to dispItem since the last initNum; it decides which rows
    /// fall on the current page.
    /// </summary>
    private int OnePageCount;
    /// <summary>
    /// Rows per page used by dispItem's range test.
    /// </summary>
    private int OnePageNum = 50;

    /// <summary>
    /// 敵データ
    /// </summary>
    private string[] enemy_data = new string[99];

    /// <summary>
    /// 自機データ
    /// </summary>
    private string[] player_data = new string[99];

    /// <summary>
    /// 武器データ
    /// </summary>
    private string[] weapon_data = new string[99];

    /// <summary>
    /// ジェネレイターデータ
    /// </summary>
    private string[] gene_data = new string[99];

    /// <summary>
    /// 地球データ
    /// </summary>
    private string[] earth_data = new string[99];

    /// <summary>
    /// エリアデータ
    /// </summary>
    private string[] area_data = new string[99];

    /// <summary>
    /// 熟練度データ
    /// </summary>
    private string[] ship_type_data = new string[99];

    /// <summary>
    /// Use this for initialization
    /// </summary>
    private void Start()
    {
        // Zeroed here so the first dispItem call after scene load starts counting from 1.
        OnePageCount = 0;

        // This field is the instance dispItem and initNum read for lib_page and LIB_PAGE_SET; the
        // list methods read progress data from their own DOS parameter instead.
        DOS = FindObjectOfType(typeof(DataObjectScript)) as DataObjectScript;
        // Walks only the direct children of the EarthLib object; if FindObjectOfType finds none it
        // returns null and the .transform access throws.
        foreach (Transform child1 in FindObjectOfType<EarthLib>().transform)
        {
            // The label is found only as a direct child named numText under a direct child named
            // infoPanel; any other nesting leaves numText null.
            if (child1.name == "infoPanel")
            {
                foreach (Transform child2 in child1.transform)
                {
                    if (child2.name == "numText")
                    {
                        GameObject use_ob = child2.transform.gameObject;
                        numText = use_ob.GetComponent<Text>();
                        // Label reads LIB_NUM, then childNum, then SRASH, then parentNum; with
                        // childNum 12 and parentNum 40 the numbers appear as 12 and 40 around
                        // SRASH.
                        numText.text = NameData.LIB_NUM + childNum + NameData.SRASH + parentNum;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Refreshing every frame picks up counter changes made by any list method without that method
    /// touching the label.
    /// </summary>
    private void Update()
    {
        // numText stays null when Start did not find the label, so the refresh is skipped instead
        // of throwing.
        if (numText != null)
        {
            numText.text = NameData.LIB_NUM + childNum + NameData.SRASH + parentNum;
        }
    }

    /// <summary>
    /// 項目数を初期化
    /// </summary>
    private void initNum()
    {
        // Counters restart at zero so the next list pass counts only its own rows.
        childNum = 0;
        parentNum = 0;
        OnePageCount = 0;

        // Looked up again so the paging flag below is cleared on the current DataObjectScript,
        // even if Start ran before one existed.
        DOS = FindObjectOfType(typeof(DataObjectScript)) as DataObjectScript;
        // Cleared before each new list so dispItem can raise it again only when this list
        // overflows the current page.
        DOS.LIB_PAGE_SET = false;
    }

    /// <summary>
    /// エネミー情報リスト
    /// </summary>
    public void EnemyList(DataObjectScript DOS)
    {
        //全リセット
        removeAllItem();
        // Mode 0 records that the enemy list is the one on screen.
        DOS.lib_mode = 0;

        // Every enemy row is walked and counted in parentNum, even rows that end up fully masked.
        for (int i = 0; i < EnemyData.enemy_data.Length; i++)
        {
            parentNum++;
            // Row layout read below: 0 number, 1 sprite index, 2 name, 3 size code, 5 armor, 10 to
            // 13 weapon and generator ids, 15 PlayerData row index.
            enemy_data = EnemyData.enemy_data[i];

            // Defaults for an unrevealed enemy: placeholder sprite 19 in a 70 by 70 box and HATENA
            // texts.
            Sprite image1 = player_info.PlayerSpriteArray[19];
            float item_image1_height = 70;
            float item_image1_width = 70;

            string item_text0 = NameData.NOPOCHI + enemy_data[0];
            string item_text1 = NameData.HATENA;
            string item_text2 = NameData.NAME_ARMOR + NameData.HATENA;
            string item_text3 = NameData.NAME_MAIN + NameData.HATENA;
            string item_text4 = NameData.NAME_SUB + NameData.HATENA;
            string item_text5 = NameData.NAME_BARRAGE + NameData.HATENA;
            string item_text7 = NameData.NAME_GENE + NameData.HATENA;
            string item_text71 = string.Empty;
            string item_text8 = NameData.DEFEAT_S + "0";
            string item_text6 = string.Empty;
            string item_text31 = string.Empty;
            string item_text51 = string.Empty;
            string item_text11 = string.Empty;

            // num is the enemy_list value, 0 when missing or not positive. Each tier reveals one
            // more field: 1 name, 2 sprite, 3 armor, 4 main, 5 sub, 6 barrage, 7 generator, 30 the
            // LIB_SEKKEI text. With num 4 the row shows name, sprite, armor and main weapon, and
            // the rest keep HATENA. isDEBUG passes every tier.
            int num = 0;
            if (DOS.enemy_list.ContainsKey(i) && DOS.enemy_list[i] > 0)
            {
                num = DOS.enemy_list[i];
            }

            //Ⅱ:名前まで
            if (num >= 1 || DOS.isDEBUG)
            {
                // Counted as discovered once the name tier is reached, so childNum here means
                // enemies with num of at least 1, or every enemy in debug.
                childNum++;
                if (DOS.isDEBUG)
                {
                    // Debug rows put the number and name together on Text1.
                    item_text1 = NameData.NOPOCHI + enemy_data[0] + " " + enemy_data[2];
                }
                else
                {
                    item_text1 = enemy_data[2];
                }
            }
            //Ⅲ:画像まで
            if (num >= 2 || DOS.isDEBUG)
            {
                // Field 1 is parsed as an index into EnemySpriteArray, so a value outside the
                // array throws.
                image1 = enemy_info.EnemySpriteArray[int.Parse(enemy_data[1])];
                item_image1_width = 70;
                item_image1_height = 70;

                // Size codes pick the box: each listed code gives 100 by 50, 64128 gives 50 by 100
                // and any other code keeps 70 by 70.
                int size_type = int.Parse(enemy_data[3]);
                if (size_type == 16 || size_type == 32 || size_type == 64 || size_type == 128 || size_type == 256
                     || size_type == 576 || size_type == 960 || size_type == 1344)
                {
                    item_image1_width = 100;
                    item_image1_height = 50;
                }
                if (size_type == 64128)
                {
                    item_image1_width = 50;
                    item_image1_height = 100;
                }
                // 1344 is also in the wide list above; this later check overrides it to 100 by 36,
                // so the order of these tests matters.
                if (size_type == 1344)
                {
                    item_image1_width = 100;
                    item_image1_height = 36;
                }
            }
            //Ⅳ:装甲
            if (num >= 3 || DOS.isDEBUG)
            {
                // Armor is inserted as the raw string from field 5, without parsing.
                item_text2 = NameData.NAME_ARMOR + enemy_data[5];
            }
            //Ⅴ:メイン武器
            if (num >= 4 || DOS.isDEBUG)
            {
                // Element 2 of the row returned for the id in field 10 is used as the weapon name,
                // and the same holds for sub and barrage below.
                item_text3 = NameData.NAME_MAIN + WeaponData.getWeaponDataMain(int.Parse(enemy_data[10]))[2];
            }
            //Ⅵ:サブ武器
            if (num >= 5 || DOS.isDEBUG)
            {
                item_text4 = NameData.NAME_SUB + WeaponData.getWeaponDataSub(int.Parse(enemy_data[11]))[2];
            }
            //Ⅶ:弾幕
            if (num >= 6 || DOS.isDEBUG)
            {
                item_text5 = NameData.NAME_BARRAGE + WeaponData.getWeaponDataBarrage(int.Parse(enemy_data[12]))[2];
            }
            //Ⅷ:ジェネレイター
            if (num >= 7 || DOS.isDEBUG)
            {
                // Element 1 of the generator row is the name shown, unlike weapon rows, which use
                // element 2.
                item_text7 = NameData.NAME_GENE + GeneratorData.getGeneratorData(int.Parse(enemy_data[13]))[1];
            }
            //それ:自エリア撃破時の設計図
            if (num >= 30 || DOS.isDEBUG)
            {
                // Field 15 indexes PlayerData.player_data directly and element 2 of that row is
                // shown.
                item_text6 = NameData.LIB_SEKKEI + PlayerData.player_data[int.Parse(enemy_data[15])][2];
            }
            else
            {
                item_text6 = NameData.LIB_SEKKEI + NameData.HATENA;
            }

            //撃破数
            item_text8 = NameData.DEFEAT_S + num;

            // Arguments are passed by position, so item_text7 lands in the Text6 slot and
            // item_text6 in the Text7 slot; the four trailing texts are empty.
            dispItem(image1,
                  item_image1_width,
                  item_image1_height,
                  item_text0, item_text1,
                  item_text2, item_text3, item_text4, item_text5, item_text7, item_text6, item_text8, item_text31, item_text11, item_text51, item_text71);
        }
    }

    /// <summary>
    /// 武器リスト
    /// </summary>
    public void WeaponList(DataObjectScript DOS)
    {
        //全リセット
        removeAllItem();
        // Mode 1 records the weapon list.
        DOS.lib_mode = 1;

        // The three loops use sort lists 0, 1 and 2 paired with EQUIP_MODE 0, 1 and 2 and with the
        // main, sub and barrage dictionaries. Each is keyed by the parsed id in field 0.
        string[][] weapon_data_main = WeaponData.getWeaponDataSortList(0);
        for (int i = 0; i < weapon_data_main.Length; i++)
        {
            parentNum++;
            // The field must be set before WeaponList2 runs, because that helper reads the sprite,
            // type and field 6 from weapon_data rather than from its parameters.
            weapon_data = weapon_data_main[i];
            string item_text2 = NameData.EQUIP_NAME[0] + NameData.EQUIP_MODE[0];

            // Owned weapons show the stored dictionary value after EQUIP_NAME[12]. Weapons not
            // owned appear only in debug, with 0 in its place.
            if (DOS.main_weapon_list.ContainsKey(int.Parse(weapon_data[0])))
            {
                string item_text1 = weapon_data[2] + NameData.EQUIP_NAME[12] + DOS.main_weapon_list[int.Parse(weapon_data[0])];
                // getPlusPower gets field 6 as an int together with the stored value; its result
                // follows EQUIP_NAME[18].
                string item_text6 = NameData.EQUIP_NAME[18] + FunctionScript.getPlusPower(int.Parse(weapon_data[6]), DOS.main_weapon_list[int.Parse(weapon_data[0])]);
                WeaponList2(item_text1, item_text2, item_text6);
            }
            else if (DOS.isDEBUG)
            {
                string item_text1 = weapon_data[2] + NameData.EQUIP_NAME[12] + "0";
                // Debug rows show the EQUIP_NAME[18] label alone, because there is no stored value
                // to pass to getPlusPower.
                string item_text6 = NameData.EQUIP_NAME[18];
                WeaponList2(item_text1, item_text2, item_text6);
            }
        }

        // Same pattern as the main loop, with sort list 1 and sub_weapon_list.
        string[][] weapon_data_sub = WeaponData.getWeaponDataSortList(1);
        for (int i = 0; i < weapon_data_sub.Length; i++)
        {
            parentNum++;
            weapon_data = weapon_data_sub[i];
            string item_text2 = NameData.EQUIP_NAME[0] + NameData.EQUIP_MODE[1];

            if (DOS.sub_weapon_list.ContainsKey(int.Parse(weapon_data[0])))
            {
                string item_text1 = weapon_data[2] + NameData.EQUIP_NAME[12] + DOS.sub_weapon_list[int.Parse(weapon_data[0])];
                string item_text6 = NameData.EQUIP_NAME[18] + FunctionScript.getPlusPower(int.Parse(weapon_data[6]), DOS.sub_weapon_list[int.Parse(weapon_data[0])]);
                WeaponList2(item_text1, item_text2, item_text6);
            }
            else if (DOS.isDEBUG)
            {
                string item_text1 = weapon_data[2] + NameData.EQUIP_NAME[12] + "0";
                string item_text6 = NameData.EQUIP_NAME[18];
                WeaponList2(item_text1, item_text2, item_text6);
            }
        }

        // Same pattern with sort list 2 and barrage_weapon_list.
        string[][] weapon_data_barrage = WeaponData.getWeaponDataSortList(2);
        for (int i = 0; i < weapon_data_barrage.Length; i++)
        {
            parentNum++;
            weapon_data = weapon_data_barrage[i];
            string item_text2 = NameData.EQUIP_NAME[0] + NameData.EQUIP_MODE[2];

            if (DOS.barrage_weapon_list.ContainsKey(int.Parse(weapon_data[0])))
            {
                string item_text1 = weapon_data[2] + NameData.EQUIP_NAME[12] + DOS.barrage_weapon_list[int.Parse(weapon_data[0])];
                string item_text6 = NameData.EQUIP_NAME[18] + FunctionScript.getPlusPower(int.Parse(weapon_data[6]), DOS.barrage_weapon_list[int.Parse(weapon_data[0])]);
                WeaponList2(item_text1, item_text2, item_text6);
            }
            else if (DOS.isDEBUG)
            {
                string item_text1 = weapon_data[2] + NameData.EQUIP_NAME[12] + "0";
                string item_text6 = NameData.EQUIP_NAME[18];
                WeaponList2(item_text1, item_text2, item_text6);
            }
        }
    }
    /// <summary>
    /// Builds the shared weapon row and counts it in childNum. This happens for debug rows too, so
    /// in debug childNum for weapons equals the displayed row count.
    /// </summary>
    private void WeaponList2(string text1, string text3, string text6)
    {
        // Sprite index comes from field 1 of the current weapon_data, shown in a 50 by 25 box.
        Sprite image1 = weapon_info.ShotSpriteArray[int.Parse(weapon_data[1])];
        float item_image1_height = 25;
        float item_image1_width = 50;
        string item_text0 = string.Empty;
        string item_text2 = string.Empty;
        // Field 14 indexes NameData.WEAPON_TYPE, so it has to be a valid index into that array.
        string item_text4 = NameData.EQUIP_NAME[1] + NameData.WEAPON_TYPE[int.Parse(weapon_data[14])];
        // Parsing field 6 to int drops leading zeros and makes a non-numeric value throw
        // FormatException.
        string item_text5 = NameData.EQUIP_NAME[4] + int.Parse(weapon_data[6]);
        string item_text7 = string.Empty;
        string item_text8 = string.Empty;
        string item_text71 = string.Empty;
        string item_text31 = string.Empty;
        string item_text51 = string.Empty;
        string item_text11 = string.Empty;
        childNum++;

        // text3, the mode label, fills the Text3 slot and text6 the Text6 slot; Text0 and Text2
        // are left empty.
        dispItem(image1,
                item_image1_width,
                item_image1_height,
                item_text0,
                text1,
                item_text2,
                text3,
                item_text4, item_text5, text6, item_text7, item_text8, item_text31, item_text11, item_text51, item_text71);
    }

    /// <summary>
    /// ジェネレイターリスト
    /// </summary>
    public void GeneratorList(DataObjectScript DOS)
    {
        //全リセット
        removeAllItem();
        // Mode 2 records the generator list.
        DOS.lib_mode = 2;

        // Rows are looked up in generator_list by their position i, not by the number in field 0.
        for (int i = 0; i < GeneratorData.generator_data.Length; i++)
        {
            parentNum++;
            gene_data = GeneratorData.generator_data[i];
            // Owned rows add LEV and the stored value to the name; the debug branch below builds
            // the same row without them and does not increment childNum.
            if (DOS.generator_list.ContainsKey(i))
            {
                childNum++;
                Sprite image1 = player_info.geneImage;
                float item_image1_height = 25;
                float item_image1_width = 50;

                string item_text0 = NameData.NOPOCHI + gene_data[0];
                string item_text1 = NameData.EQUIP_GENE_NAME[1] + gene_data[1] + NameData.LEV + DOS.generator_list[i];
                string item_text2 = string.Empty;
                // Fields 2 and 3 are parsed to int before display, so leading zeros disappear and
                // non-numeric text throws.
                string item_text3 = NameData.EQUIP_GENE_NAME[2] + int.Parse(gene_data[2]);
                string item_text4 = string.Empty;
                string item_text5 = NameData.EQUIP_GENE_NAME[3] + int.Parse(gene_data[3]);
                string item_text6 = string.Empty;
                string item_text7 = string.Empty;
                string item_text8 = string.Empty;
                string item_text31 = string.Empty;
                string item_text51 = string.Empty;
                string item_text11 = string.Empty;
                string item_text71 = string.Empty;
                dispItem(image1,
                        item_image1_width,
                        item_image1_height,
                        item_text0, item_text1,
                        item_text2, item_text3, item_text4, item_text5, item_text6, item_text7, item_text8, item_text31, item_text11, item_text51, item_text71);
            }
            else if (DOS.isDEBUG)
            {
                Sprite image1 = player_info.geneImage;
                float item_image1_height = 25;
                float item_image1_width = 50;

                string item_text0 = NameData.NOPOCHI + gene_data[0];
                string item_text1 = NameData.EQUIP_GENE_NAME[1] + gene_data[1];
                string item_text2 = string.Empty;
                string item_text3 = NameData.EQUIP_GENE_NAME[2] + int.Parse(gene_data[2]);
                string item_text4 = string.Empty;
                string item_text5 = NameData.EQUIP_GENE_NAME[3] + int.Parse(gene_data[3]);
                string item_text6 = string.Empty;
                string item_text7 = string.Empty;
                string item_text8 = string.Empty;
                string item_text31 = string.Empty;
                string item_text51 = string.Empty;
                string item_text11 = string.Empty;
                string item_text71 = string.Empty;

                dispItem(image1,
                        item_image1_width,
                        item_image1_height,
                        item_text0, item_text1,
                        item_text2, item_text3, item_text4, item_text5, item_text6, item_text7, item_text8, item_text31, item_text11, item_text51, item_text71);
            }
        }
    }

    /// <summary>
    /// 自機リスト
    /// </summary>
    public void ShipList(DataObjectScript DOS)
    {
        //全リセット
        removeAllItem();
        // Mode 3 records the ship list.
        DOS.lib_mode = 3;

        for (int i = 0; i < PlayerData.player_data.Length; i++)
        {
            parentNum++;
            player_data = PlayerData.player_data[i];
            bool f = false;

            // A ship counts as owned when ship_list holds its table position i.
            if (DOS.ship_list.ContainsKey(i))
            {
                f = true;
            }

            // Ships neither owned nor shown in debug keep sprite 19 and the literal ??????, but
            // are still added to the page.
            Sprite image1 = player_info.PlayerSpriteArray[19];

            string text0 = string.Empty;
            string text1 = "??????";
            string text2 = string.Empty;
            string text3 = string.Empty;
            string text4 = string.Empty;
            string text5 = string.Empty;
            string text6 = string.Empty;
            string text31 = string.Empty;
            string text51 = string.Empty;
            string text71 = string.Empty;
            string text8 = string.Empty;
            string text11 = string.Empty;
            string text9 = string.Empty;

            if (f)
            {
                childNum++;

                image1 = player_info.PlayerSpriteArray[int.Parse(player_data[1])];
                text0 = NameData.NOPOCHI + player_data[0];
                // dev_ship_list is read with key i whenever ship_list has it; if that key is
                // missing the indexer throws KeyNotFoundException.
                text1 = player_data[2] + NameData.TENIOHA[8] + DOS.dev_ship_list[i];
                // Field 21 indexes NameData.SHIP_TYPE.
                text3 = NameData.NAME_TYPE + NameData.SHIP_TYPE[int.Parse(player_data[21])];
                text4 = NameData.NAME_ARMOR + player_data[5];
                text5 = NameData.NAME_SUBSHIP + int.Parse(player_data[11]);
                text6 = NameData.NAME_MAX_WEIGHT + int.Parse(player_data[22]);
                // Field 31 is shown unchanged in the Text71 slot.
                text71 = player_data[31];
                text9 = string.Empty;
            }
            else if (DOS.isDEBUG)
            {
                image1 = player_info.PlayerSpriteArray[int.Parse(player_data[1])];
                text0 = NameData.NOPOCHI + player_data[0];
                text1 = player_data[2] + NameData.TENIOHA[8] + 0;
                text3 = NameData.NAME_TYPE + NameData.SHIP_TYPE[int.Parse(player_data[21])];
                text4 = NameData.NAME_ARMOR + player_data[5];
                text5 = NameData.NAME_SUBSHIP + int.Parse(player_data[11]);
                text6 = NameData.NAME_MAX_WEIGHT + int.Parse(player_data[22]);
                text71 = player_data[31];
                text9 = string.Empty;
            }

            // The box size is worked out for every row, hidden ones included, from size code field
            // 3.
            float item_image1_width = 70;
            float item_image1_height = 70;

            int size_type = int.Parse(player_data[3]);
            if (size_type == 16 || size_type == 32 || size_type == 64 || size_type == 128 || size_type == 256
                 || size_type == 576 || size_type == 960 || size_type == 1344)
            {
                item_image1_width = 100;
                item_image1_height = 50;

                // This id comes from field 0, not from i. Ids 36 and 37 keep width 100 but get
                // height 100, making the wide box square.
                int shipID = int.Parse(player_data[0]);
                if (shipID == 36 || shipID == 37)
                {
                    item_image1_height = 100;
                }
            }

            // text9 fills the Text7 slot and text8 the Text8 slot, so both stay empty; text2 is
            // also empty.
            dispItem(image1, item_image1_width, item_image1_height,
                     text0, text1, text2, text3, text4, text5, text6, text9, text8, text31, text11, text51, text71);
        }
    }

    /// <summary>
    /// 地球リスト
    /// </summary>
    public void EarthList(DataObjectScript DOS)
    {
        //全リセット
        removeAllItem();
        // Mode 4 records the earth list.
        DOS.lib_mode = 4;

        for (int i = 0; i < EarthLevelData.earth_level_data.Length; i++)
        {
            parentNum++;
            earth_data = EarthLevelData.earth_level_data[i];

            //進捗度
            int level = int.Parse(earth_data[1]);
            // A row is unlocked when earth_level is at least the row's level in field 1. With
            // earth_level 3, rows whose level is 3 or lower are shown.
            if (DOS.earth_level >= level)
            {
                childNum++;
                Sprite image1 = earth_image;
                float item_image1_height = 50;
                float item_image1_width = 50;

                string item_text0 = string.Empty;
                string item_text1 = NameData.NAME_LEVEL + level;
                string item_text2 = string.Empty;
                string item_text3 = string.Empty;
                string item_text4 = string.Empty;
                string item_text5 = string.Empty;
                string item_text6 = string.Empty;
                string item_text7 = string.Empty;
                string item_text8 = string.Empty;
                // Fields 2 and 3 go raw into the Text31 and Text51 slots.
                string item_text31 = earth_data[2];
                string item_text51 = earth_data[3];
                string item_text11 = string.Empty;
                string item_text71 = string.Empty;

                dispItem(image1,
                        item_image1_width,
                        item_image1_height,
                        item_text0, item_text1,
                        item_text2, item_text3, item_text4, item_text5, item_text6, item_text7, item_text8, item_text31, item_text11, item_text51, item_text71);
            }
            else if (DOS.isDEBUG)
            {
                Sprite image1 = earth_image;
                float item_image1_height = 50;
                float item_image1_width = 50;

                string item_text0 = string.Empty;
                string item_text1 = NameData.NAME_LEVEL + level;
                string item_text2 = string.Empty;
                string item_text3 = string.Empty;
                string item_text4 = string.Empty;
                string item_text5 = string.Empty;
                string item_text6 = string.Empty;
                string item_text7 = string.Empty;
                string item_text8 = string.Empty;
                string item_text31 = earth_data[2];
                string item_text51 = earth_data[3];
                string item_text11 = string.Empty;
                string item_text71 = string.Empty;

                dispItem(image1,
                        item_image1_width,
                        item_image1_height,
                        item_text0, item_text1,
                        item_text2, item_text3, item_text4, item_text5, item_text6, item_text7, item_text8, item_text31, item_text11, item_text51, item_text71);
            }
        }
    }

    /// <summary>
    /// エリアリスト
    /// </summary>
    public void AreaList(DataObjectScript DOS)
    {
        //全リセット
        removeAllItem();
        // Mode 5 records the area list.
        DOS.lib_mode = 5;

        for (int i = 0; i < StageData.area_data.Length; i++)
        {
            parentNum++;
            area_data = StageData.area_data[i];
            // Field 0 is the area number used as the key into every area dictionary below.
            int level = int.Parse(area_data[0]);

            //討伐率
            int percent = 0;
            // percent is the third comma field of the dev_area_list entry, plus
            // const_waring_plus_num when this area is warn_area. An entry of x,y,40 with a bonus
            // of 10 gives 50. Areas without an entry stay at 0.
            if (DOS.dev_area_list != null && DOS.dev_area_list.ContainsKey(level))
            {
                int plusPer = 0;
                if (DOS.warn_area == level)
                {
                    plusPer = DOS.const_waring_plus_num;
                }
                // The entry needs at least three comma parts with a numeric third part, or the
                // split index or int.Parse throws.
                string[] split = Regex.Split(DOS.dev_area_list[level], ",");
                percent = int.Parse(split[2]) + plusPer;
            }

            // An area counts as discovered when any one of the six clear dictionaries has it.
            if (DOS.clear_area_list.ContainsKey(level)
               || DOS.clear_area_list1.ContainsKey(level)
               || DOS.clear_area_list2.ContainsKey(level)
               || DOS.clear_area_list3.ContainsKey(level)
               || DOS.clear_area_list4.ContainsKey(level)
               || DOS.clear_area_list5.ContainsKey(level))
            {
                childNum++;

                // Field 5 is the index into StageSpriteArray.
                Sprite image1 = game_stage_info.StageSpriteArray[int.Parse(area_data[5])];
                float item_image1_height = 50;
                float item_image1_width = 50;
                // The heading joins the area number and the name from field 1 with a colon.
                string item_text0 = level + ":" + area_data[1];
                string item_text1 = NameData.AREA_DEV[7] + percent + NameData.PER;
                // Areas 9, 24 and 31 never show the percentage line, in debug or not.
                if (level == 9 || level == 24 || level == 31)
                {
                    item_text1 = string.Empty;
                }
                string item_text2 = string.Empty;
                string item_text3 = NameData.LIB_ENEMY + area_data[3];
                string item_text4 = string.Empty;
                // Each helper builds a six-value line. Helpers 2 and 3 also store a default entry
                // in DOS when the area has none.
                string item_text5 = NameData.LIB_CLEARNUM + getClearAreaList(DOS, level);
                string item_text7 = string.Empty;
                string item_text71 = string.Empty;
                string item_text8 = NameData.LIB_CLEARNUM2 + getClearAreaList2(DOS, level);
                string item_text31 = string.Empty;
                string item_text51 = string.Empty;
                string item_text11 = NameData.LIB_CLEARNUM3 + getClearAreaList3(DOS, level);
                // Outside debug, some areas swap or hide lines. 24 hides the second and third
                // counts and 27 hides the third. 31 replaces the first count with max_rank_level.
                // 41, 44 and 49 clear the percentage and show max_one_punche, max_one_punche2 or
                // max_one_punche3.
                if (level == 24 && DOS.isDEBUG == false)
                {
                    item_text8 = string.Empty;
                    item_text11 = string.Empty;
                }
                if (level == 27 && DOS.isDEBUG == false)
                {
                    item_text11 = string.Empty;
                }
                if (level == 31 && DOS.isDEBUG == false)
                {
                    item_text5 = NameData.ST_RANK + DOS.max_rank_level;
                    item_text8 = string.Empty;
                    item_text11 = string.Empty;
                }
                if (level == 41 && DOS.isDEBUG == false)
                {
                    item_text1 = string.Empty;
                    item_text5 = NameData.ST_PUNCHE + DOS.max_one_punche;
                    item_text8 = string.Empty;
                    item_text11 = string.Empty;
                }
                if (level == 44 && DOS.isDEBUG == false)
                {
                    item_text1 = string.Empty;
                    item_text5 = NameData.ST_PUNCHE + DOS.max_one_punche2;
                    item_text8 = string.Empty;
                    item_text11 = string.Empty;
                }
                if (level == 49 && DOS.isDEBUG == false)
                {
                    item_text1 = string.Empty;
                    item_text5 = NameData.ST_PUNCHE + DOS.max_one_punche3;
                    item_text8 = string.Empty;
                    item_text11 = string.Empty;
                }
                string item_text9 = string.Empty;

                // The arguments are reordered, so the enemy text fills the Text2 slot. The three
                // clear-count lines fill the Text31, Text51 and Text71 slots, and the remaining
                // slots receive empty strings.
                dispItem(image1,
                        item_image1_width,
                        item_image1_height,
                        item_text0, item_text1, item_text3, item_text4, item_text7, item_text71, item_text31, item_text51, item_text9, item_text5, item_text2, item_text8, item_text11);
            }
            else if (DOS.isDEBUG)
            {
                // Debug-only areas skip the helpers, so no default entries are written, and all
                // three counts read 0.
                Sprite image1 = game_stage_info.StageSpriteArray[int.Parse(area_data[5])];
                float item_image1_height = 50;
                float item_image1_width = 50;
                // Unlike discovered areas, the heading here is only the name, without the area
                // number.
                string item_text0 = area_data[1];
                string item_text1 = NameData.AREA_DEV[7] + percent + NameData.PER;
                string item_text3 = NameData.LIB_ENEMY + area_data[3];
                string item_text4 = string.Empty;
                string item_text5 = NameData.LIB_CLEARNUM + 0;
                string item_text7 = string.Empty;
                string item_text71 = string.Empty;
                string item_text31 = string.Empty;
                string item_text51 = string.Empty;
                string item_text11 = string.Empty;
                string item_text12 = string.Empty;
                string item_text8 = NameData.LIB_CLEARNUM2 + 0;
                string item_text9 = NameData.LIB_CLEARNUM3 + 0;

                // Uses the same slot mapping as the discovered branch, so the zeroed counts land
                // in Text31, Text51 and Text71.
                dispItem(image1,
                       item_image1_width,
                       item_image1_height,
                       item_text0, item_text1, item_text3, item_text4, item_text7, item_text71, item_text31, item_text51, item_text11, item_text5, item_text12, item_text8, item_text9);
            }
        }
    }
    /// <summary>
    /// Reads the area's value from each of the six clear dictionaries in a fixed order. A missing
    /// key leaves that slot at its default 0. Each value follows the matching ENEMY_LEV_ARRAY
    /// label, joined with CONMA. If only the first and third dictionaries hold area 5, with 3 and
    /// 1, the line reads 3, 0, 1, 0, 0, 0.
    /// </summary>
    private string getClearAreaList(DataObjectScript DOS, int area_no)
    {
        string text = string.Empty;
        int[] level_array = new int[6];

        if (DOS.clear_area_list.ContainsKey(area_no))
        {
            level_array[0] = DOS.clear_area_list[area_no];
        }
        if (DOS.clear_area_list1.ContainsKey(area_no))
        {
            level_array[1] = DOS.clear_area_list1[area_no];
        }
        if (DOS.clear_area_list2.ContainsKey(area_no))
        {
            level_array[2] = DOS.clear_area_list2[area_no];
        }
        if (DOS.clear_area_list3.ContainsKey(area_no))
        {
            level_array[3] = DOS.clear_area_list3[area_no];
        }
        if (DOS.clear_area_list4.ContainsKey(area_no))
        {
            level_array[4] = DOS.clear_area_list4[area_no];
        }
        if (DOS.clear_area_list5.ContainsKey(area_no))
        {
            level_array[5] = DOS.clear_area_list5[area_no];
        }

        text = NameData.ENEMY_LEV_ARRAY[0] + level_array[0] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[1] + level_array[1] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[2] + level_array[2] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[3] + level_array[3] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[4] + level_array[4] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[5] + level_array[5];
        return text;
    }
    /// <summary>
    /// Reads the comma string for the area from clear_area_list_solo and labels its first six parts
    /// with ENEMY_LEV_ARRAY.
    /// </summary>
    private string getClearAreaList2(DataObjectScript DOS, int area_no)
    {
        string text = string.Empty;

        // A missing area is written back into the dictionary as six zeros, so building this list
        // changes DOS state as a side effect.
        if (!DOS.clear_area_list_solo.ContainsKey(area_no))
        {
            DOS.clear_area_list_solo[area_no] = "0,0,0,0,0,0";
        }

        // The stored string must split into at least six parts; a shorter one throws
        // IndexOutOfRangeException when the text is built.
        string[] split = Regex.Split(DOS.clear_area_list_solo[area_no], ",");
        text = NameData.ENEMY_LEV_ARRAY[0] + split[0] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[1] + split[1] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[2] + split[2] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[3] + split[3] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[4] + split[4] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[5] + split[5];
        return text;
    }
    /// <summary>
    /// Does the same as getClearAreaList2, but reads and, when the area is missing, fills
    /// clear_area_list_damy.
    /// </summary>
    private string getClearAreaList3(DataObjectScript DOS, int area_no)
    {
        string text = string.Empty;

        if (!DOS.clear_area_list_damy.ContainsKey(area_no))
        {
            DOS.clear_area_list_damy[area_no] = "0,0,0,0,0,0";
        }

        string[] split = Regex.Split(DOS.clear_area_list_damy[area_no], ",");
        text = NameData.ENEMY_LEV_ARRAY[0] + split[0] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[1] + split[1] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[2] + split[2] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[3] + split[3] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[4] + split[4] + NameData.CONMA
             + NameData.ENEMY_LEV_ARRAY[5] + split[5];
        return text;
    }

    /// <summary>
    /// 熟練度リスト
    /// </summary>
    public void ShipTypeList(DataObjectScript DOS)
    {
        //全リセット
        removeAllItem();
        // Mode 6 records the ship type list.
        DOS.lib_mode = 6;

        for (int i = 0; i < PlayerData.ship_type_data.Length; i++)
        {
            // Fields used: 0 type number and dictionary key, 1 mode, 2 sprite index, 3 and 4
            // display texts, 5 sub-mode flag, 6 added text, 11 size code.
            ship_type_data = PlayerData.ship_type_data[i];
            int typeNo = int.Parse(ship_type_data[0]);
            int mode = int.Parse(ship_type_data[1]);
            int shipID = int.Parse(ship_type_data[2]);
            int subMode = int.Parse(ship_type_data[5]);
            int sizeType = int.Parse(ship_type_data[11]);
            string subModeText = string.Empty;

            // Only a sub-mode of exactly 1 appends LIB_OWN to the LIB_SP line.
            if (subMode == 1)
            {
                subModeText = NameData.LIB_OWN;
            }

            // Counted for every row, but an owned row is displayed and counted in childNum only
            // when its mode is 0. Owned rows with another mode are silently skipped, while the
            // debug branch ignores mode.
            parentNum++;
            if (DOS.ship_type_list.ContainsKey(typeNo))
            {
                if (mode == 0)
                {
                    childNum++;
                    Sprite image1 = player_info.PlayerSpriteArray[shipID];
                    float item_image1_height = 50;
                    float item_image1_width = 100;
                    // Size code 1 makes the 100 by 50 box square at 100 by 100.
                    if (sizeType == 1)
                    {
                        item_image1_height = item_image1_width;
                    }

                    string item_text0 = NameData.LIB_NO + ship_type_data[0];
                    string item_text1 = NameData.LIB_TYPE + ship_type_data[3];
                    string item_text2 = string.Empty;
                    string item_text3 = NameData.LIB_SP + ship_type_data[4] + subModeText;
                    string item_text4 = string.Empty;
                    string item_text5 = NameData.LIB_JUKUREN + DOS.ship_type_list[typeNo];
                    // The level comes from getJukuLv with the stored value from ship_type_list for
                    // this type.
                    string item_text6 = NameData.LIB_JUKURENLV + FunctionScript.getJukuLv(DOS, DOS.ship_type_list[typeNo]);
                    string item_text71 = string.Empty;
                    // At a level of 100 or more, field 6 is appended, taken from the table row at
                    // index typeNo rather than i, so type numbers have to line up with row
                    // positions.
                    if (FunctionScript.getJukuLv(DOS, DOS.ship_type_list[typeNo]) >= 100)
                    {
                        item_text71 = item_text71 + NameData.LIB_ADDJUKU + PlayerData.ship_type_data[typeNo][6];
                    }
                    string item_text8 = string.Empty;
                    string item_text31 = string.Empty;
                    string item_text51 = string.Empty;
                    string item_text11 = string.Empty;
                    string item_text9 = string.Empty;

                    // The LIB_SP text is passed in the Text31 slot and the added text in Text7.
                    // Text3 and the other trailing slots receive empty strings.
                    dispItem(image1,
                            item_image1_width,
                            item_image1_height,
                            item_text0,
                            item_text1,
                            item_text2,
                            item_text31,
                            item_text4,
                            item_text5,
                            item_text6,
                            item_text71,
                            item_text8,
                            item_text3,
                            item_text9,
                            item_text11,
                            item_text51);
                }
            }
            else if (DOS.isDEBUG)
            {
                // Debug rows show the level labels without values and always show the LIB_ADDJUKU
                // line, taken from row typeNo.
                Sprite image1 = player_info.PlayerSpriteArray[shipID];
                float item_image1_height = 50;
                float item_image1_width = 100;
                if (sizeType == 1)
                {
                    item_image1_height = item_image1_width;
                }

                string item_text0 = NameData.LIB_NO + ship_type_data[0];
                string item_text1 = NameData.LIB_TYPE + ship_type_data[3];
                string item_text2 = string.Empty;
                string item_text3 = NameData.LIB_SP + ship_type_data[4] + subModeText;
                string item_text4 = string.Empty;
                string item_text5 = NameData.LIB_JUKUREN;
                string item_text6 = NameData.LIB_JUKURENLV;
                string item_text7 = NameData.LIB_ADDJUKU + PlayerData.ship_type_data[typeNo][6];
                string item_text8 = string.Empty;
                string item_text10 = string.Empty;
                string item_text11 = string.Empty;
                string item_text9 = string.Empty;
                string item_text91 = string.Empty;

                // Uses the same slot positions as the owned branch, with empty strings in the
                // slots that branch also leaves blank.
                dispItem(image1,
                        item_image1_width,
                        item_image1_height,
                        item_text0,
                        item_text1,
                        item_text2,
                        item_text9,
                        item_text4,
                        item_text5,
                        item_text6,
                        item_text7,
                        item_text8,
                        item_text3,
                        item_text91,
                        item_text10,
                        item_text11);
            }
        }
    }
    /// <summary>
    /// Applies the paging gate, then clones the prefab under this object and copies the sprite, box
    /// size and texts into the matching children. Callers pass texts by position, so each slot name
    /// is fixed by argument order, not by the caller's variable names.
    /// </summary>
    private void dispItem(Sprite item_image1, float item_image1_width, float item_image1_height
                         , string item_text0, string item_text1, string item_text2, string item_text3
                         , string item_text4, string item_text5, string item_text6, string item_text7, string item_text8, string item_text31, string item_text11, string item_text51, string item_text71)
    {
        // Incremented before the range test, so the first entry on page 0 has count 1.
        OnePageCount++;

        // Paging gate: every entry bumps OnePageCount, but only those with count in
        // (OnePageNum*lib_page, OnePageNum*(lib_page+1)] are instantiated. With OnePageNum 50 and
        // lib_page 1, counts 51..100 are built. The first entry past the page sets LIB_PAGE_SET,
        // which marks that a next page exists; entries after that are counted and skipped.
        if (OnePageCount > OnePageNum * (DOS.lib_page + 1))
        {
            // Raised only once per list; initNum is the only place shown that lowers it again.
            if (!DOS.LIB_PAGE_SET)
            {
                DOS.LIB_PAGE_SET = true;
            }
            //次ページはここまで
            return;
        }
        else if (OnePageCount <= (OnePageNum * DOS.lib_page))
        {
            //まだ前ページの時
            return;
        }
        //インスタンスを作る
        RectTransform instance = Instantiate(prefab);
        //プレハブの親子付け
        instance.SetParent(transform, false);

        // Only direct children are visited. Each name is tested separately, so a prefab without a
        // given child just leaves that value unused.
        foreach (Transform child3 in instance.transform)
        {
            //名前取得
            if (child3.name == "Image1")
            {
                GameObject use_ob = child3.transform.gameObject;
                Image node = use_ob.GetComponent<Image>();
                // sizeDelta takes the width and height the list method chose, e.g. 100 by 36 for
                // enemy size code 1344.
                node.sprite = item_image1;
                node.rectTransform.sizeDelta
                    = new Vector2(item_image1_width, item_image1_height);
            }
            //名前取得
            if (child3.name == "Text0")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text0;
            }
            //名前取得
            if (child3.name == "Text1")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text1;
            }
            //名前取得
            if (child3.name == "Text11")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text11;
            }
            //名前取得
            if (child3.name == "Text2")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text2;
            }
            //名前取得
            if (child3.name == "Text3")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text3;
            }
            //名前取得
            if (child3.name == "Text31")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text31;
            }
            //名前取得
            if (child3.name == "Text4")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text4;
            }
            //名前取得
            if (child3.name == "Text5")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text5;
            }
            //名前取得
            if (child3.name == "Text51")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text51;
            }
            //名前取得
            if (child3.name == "Text6")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text6;
            }
            //名前取得
            if (child3.name == "Text7")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text7;
            }
            //名前取得
            if (child3.name == "Text71")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text71;
            }
            //名前取得
            if (child3.name == "Text8")
            {
                GameObject use_ob = child3.transform.gameObject;
                Text node = use_ob.GetComponent<Text>();
                node.text = item_text8;
            }
        }
    }

    /// <summary>
    /// 全項目を削除する
    /// </summary>
    private void removeAllItem()
    {
        //0クリア
        initNum();
        // Destroy in Unity takes effect at the end of the frame, so removing children while
        // iterating here does not disturb the loop. The new rows are added alongside the old ones
        // until then.
        foreach (Transform child in transform)
        {
            Destroy(child.gameObject);
        }
    }
}

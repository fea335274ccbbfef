/*
 * Holds a static, shared table of chip rows and two ways of using it. Each chip_data row has six
 * text columns: a number, two numeric limits, a display name, a description and a sprite entry.
 * getChipData finds a row by the number in its first column and hands back a padded copy of it.
 * setEngChipData swaps English text into the name and description columns of the same shared rows
 * in place. Text read through getChipData is therefore English only if setEngChipData has already
 * run. Running setEngChipData more than once leaves the same result.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Everything is static, so both methods and any outside reader of chip_data see one shared table
/// for the life of the program.
/// </summary>
public static class ChipData
{
    /// No	番号
    /// 限界値
    /// 最大LV
    /// 表示名
    /// 説明
    /// スプライト名

    public static String[][] chip_data = {
        new String[]{ "0","1", "5", "AUTO性能UP", "AUTO的瞄准修正机能上升", "-1" }
        ,new String[]{ "1","3", "99", "火焰抗性调节", "提高火焰抗性[Lv+]", "0" }
        ,new String[]{ "2","3", "99", "电磁抗性调节", "提高电磁抗性[Lv+]", "1" }
        ,new String[]{ "3","6", "99", "自动装填", "缩短装填时间[Lv%-]", "2" }
        ,new String[]{ "4","10", "99", "超时空警报", "增加地图1的敌人最大出现数[Lv+]", "3" }
        ,new String[]{ "5","20", "50", "诱饵大作战", "放出虚假情报，分散敌人[Lv/10+]", "4" }
        ,new String[]{ "6","50", "99", "重力震动推进", "让舰体前方发生重力震动，从而获得推力[Lv/50-]", "5" }
        ,new String[]{ "7","20", "300", "压缩弹仓", "压缩物理空间，增加弹药的装载量[Lv%]", "6" }
        ,new String[]{ "8","200", "10", "四次元仓库", "将舰载机放入四次元仓库[Lv+]", "7" }
        ,new String[]{ "9","500", "5", "近距离跳跃", "根据Lv，在地图上进行近距离传送", "8" }
        ,new String[]{ "10","20", "99", "主弹道计算", "缩窄主炮的散布区域[Lv%-]", "9" }
        ,new String[]{ "11","20", "99", "副弹道计算", "缩窄副炮的散布区域[Lv%-]", "10" }
        ,new String[]{ "12","1", "1", "控制时空", "战斗时能设定1.X倍速", "11" }
        ,new String[]{ "13","20", "99", "E消费效率化", "减少能源兵器消耗的屏障量[Lv%-]", "12" }
        ,new String[]{ "14","100", "50", "强化主炮实弹贯通力", "提高主炮的贯通力（仅限实弹）[Lv+]", "13" }
        ,new String[]{ "15","100", "50", "强化副炮实弹贯通力", "提高副炮的贯通力（仅限实弹）[Lv+]", "14" }
        ,new String[]{ "16","10", "50", "超级捕捉光线", "提高取得回收物的速度[Lv+]", "15" }
        ,new String[]{ "17","10", "200", "惯性调节软件Apple3", "调节全舰的惯性，提高机体的转弯性能[Lv+]", "16" }
        ,new String[]{ "18","10", "360", "B模式射击", "拓宽全舰的弹雨散步区域[Lv+]", "17" }
        ,new String[]{ "19","30", "500", "疑似觉醒模式", "提高单舰突破时的移动速度[Lv%]", "18" }
        ,new String[]{ "20","1000", "12", "宇宙狼烟", "提高敌人的出现率[Lv%]", "19" }
        ,new String[]{ "21","100", "100", "实弹炼成术", "每10秒补给实弹[Lv%]", "20" }
        ,new String[]{ "22","10", "9999", "超次元信号台", "能够发出超越次元的信号", "21" }
        ,new String[]{ "23","100", "400", "强化主炮E兵器贯通力", "提高主炮的贯通力（仅限E兵器）[Lv+]", "22" }
        ,new String[]{ "24","50", "300", "E2装置搭载", "强化屏障[Lv%]", "23" }
        ,new String[]{ "25","100", "400", "强化副炮E兵器贯通力", "提高副炮的贯通力（仅限E兵器）[Lv+]", "25" }
        ,new String[]{ "26","100", "50", "强化弹雨实弹贯通力", "提高弹雨的贯通力（仅限实弹）[Lv+]", "26" }
        ,new String[]{ "27","100", "400", "强化弹雨E兵器贯通力", "提高弹雨的贯通力（仅限E兵器）[Lv+]", "27" }
        ,new String[]{ "28","10", "1000", "主炮重击化", "增加主炮的装填时间，提高威力[Lv%+]", "28" }
        ,new String[]{ "29","10", "1000", "副炮重击化", "增加副炮的装填时间，提高威力[Lv%+]", "29" }
        ,new String[]{ "30","10", "1000", "弹雨重击化", "增加弹雨的装填时间，提高威力[Lv%+]", "30" }
        ,new String[]{ "31","10", "500", "伪装排名", "在斗技场失败时，排名下降幅度增大[Lv+]", "31" }
        ,new String[]{ "32","100", "300", "战略性撤退", "远离到指定距离就会自动撤退[Lv+]", "32" }
        ,new String[]{ "33","100", "999", "自动回复延迟", "让敌方的装甲自动回复速度变慢[Lv+]", "33" }
        ,new String[]{ "34","200", "300", "妨碍敌方主炮发射", "使敌方主炮发射的间隔增大[Lv%+]", "34" }
        ,new String[]{ "35","200", "300", "妨碍敌方副炮发射", "使敌方副炮发射的间隔增大[Lv%+]", "35" }
        ,new String[]{ "36","200", "300", "妨碍敌方弹雨发射", "使敌方弹雨发射的间隔增大[Lv%+]", "36" }
        ,new String[]{ "37","300", "700", "赛克洛普斯", "提高要塞炮的贯通力[Lv%+]", "37" }
        ,new String[]{ "38","100", "999", "斩铁剑", "提高剑对子弹的破坏力[Lv+]", "38" }
        ,new String[]{ "39","100", "900", "主炮射击指挥能力+", "缩短友方主炮装填时间[Lv%-]", "39" }
        ,new String[]{ "40","200", "300", "超级压缩弹仓", "将物理空间超级压缩，增加弹药装载量[Lv%]", "40" }
        ,new String[]{ "41","300", "800", "主炮轻量化", "将主炮进行轻量化[Lv%]", "41" }
        ,new String[]{ "42","300", "800", "副炮轻量化", "将副炮进行轻量化[Lv%]", "42" }
        ,new String[]{ "43","300", "800", "弹雨轻量化", "将弹雨进行轻量化[Lv%]", "43" }
        ,new String[]{ "44","200", "300", "主炮实弹接近化", "缩短主炮实弹兵器的射程[Lv-]", "44" }
        ,new String[]{ "45","200", "300", "副炮实弹接近化", "缩短副炮实弹兵器的射程[Lv-]", "45" }
        ,new String[]{ "46","200", "300", "弹雨实弹接近化", "缩短弹雨实弹兵器的射程[Lv-]", "46" }
        ,new String[]{ "47","400", "200", "舰队运动的名人", "统一全舰队的移动速度[Lv+]", "47" }
        ,new String[]{ "48","100", "900", "副炮射击指挥能力+", "缩短友方的副炮装填时间[Lv%-]", "48" }
        ,new String[]{ "49","300", "800", "装置轻量化", "将装置进行轻量化[Lv%]", "49" }
    };

    /// DisplayTitle, Description
    public static String[][] chip_data_eng = {
        new String[]{"Auto targeting","Level up of Auto targeting function [LV+]"}//0
        ,new String[]{"Anti-fire","Increase anti-fire power [Lv+]"}//1
        ,new String[]{"Anti-electro","Increase anti-electro power [Lv+] "}//2
        ,new String[]{"Auto loading","Shortening loading time [Lv%-]"}//3
        ,new String[]{"Super spatiotemporal alarm","Increase the maximum number of one stage enemy [Lv+] "}//4
        ,new String[]{"Decoy Operation","Distribute False Information,decrease enemies [Lv/10+]"}//5
        ,new String[]{"Gravity earthquake move","Generating thrust by generating a gravity shock ahead of the ship [Lv/50-] "}//6
        ,new String[]{"Compressed magazine","Compress physical space, increase ammunition loading [Lv%] "}//7
        ,new String[]{"Four-dimensional hangar","Store aircraft in four-dimensional space [Lv+]"}//8
        ,new String[]{"Short-distance leap","Lv minutes, ships do warp stage"}//9
        ,new String[]{"Main weapon trajectory calculation","Narrow the distribution field of the main weapon [Lv%-] "}//10
        ,new String[]{"Sub weapon trajectory calculation","Narrow the distribution field of sub weapon [Lv%-] "}//11
        ,new String[]{"Space-time control","In battle,1.X times speed can be specified"}//12
        ,new String[]{"Improve energy consumption efficiency","Reduce the consumption barrier amount of energy weapons [Lv%-]"}//13
        ,new String[]{"Main weapon's penetration","Increase penetrating power of main weapon [Lv+]"}//14
        ,new String[]{"Sub weapon's penetration","Increase penetrating power of sub weapon [Lv+]"}//15
        ,new String[]{"Super catch rays","Speed up the acquisition speed of droped items [Lv+]"}//16
        ,new String[]{"Inertia control software Apple3","Enhancing the turning performance of the ships[Lv+]"}//17
        ,new String[]{"Bright mode shooting","Widen the spreading field of all ship's shots [Lv+]"}//18
        ,new String[]{"Simulated awake mode","Increase speed of movement at single ship mode [Lv%]"}//19
        ,new String[]{"Space smoke","Increase the occurrence rate of enemies [Lv%]"}//20
        ,new String[]{"Real bullet procurement","Bullet replenishment every 10 seconds [Lv%]"}//21
        ,new String[]{"????","????"}//22
        ,new String[]{"Main Eweapon's penetration","Increasing penetration of main weapon (Energy weapons only) [Lv+]"}//23
        ,new String[]{"E2 engine","Barrier reinforcement [Lv%]"}//24
        ,new String[]{"Sub Eweapon's penetration","Increase penetrating power of sub weapon (Energy weapons only) [Lv+]"}//25
        ,new String[]{"Barrage weapon's penetration","Increase penetrating power of barrage weapon [Lv+]"}//26
        ,new String[]{"Barrage Energy weapon's penetration","Increase penetrating power of barrage weapon (Energy weapons only)[Lv+]"}//27
        ,new String[]{"Strengthening Main weapon","Loading time of main weapon increases,but the power increases[Lv%+]"}//28
        ,new String[]{"Strengthening Sub weapon","Loading time of sub weapon increases,but the power increases[Lv%+]"}//29
        ,new String[]{"Strengthening Barrage weapon","Loading time of barrage weapon increases,but the power increases[Lv%+]"}//30
        ,new String[]{"Fake rank","Increase the ranking down width when losing in the arena [Lv+]"}//31
        ,new String[]{"Strategic withdrawal","Automatically withdraw when reaching the specified distance number [Lv+]"}//32
        ,new String[]{"Automatic recovery delay","Retard the enemy armor automatic recovery speed [Lv+]"}//33
        ,new String[]{"Delay main weapon","Delay enemy main launch interval [Lv%+]"}//34
        ,new String[]{"Delay second weapon","Delay enemy second launch interval [Lv%+]"}//35
        ,new String[]{"Delay barrage  weapon","Delay enemy barrage launch interval [Lv%+]"}//36
        ,new String[]{"Cyclops","Increase penetration of fortress cannons [Lv%+]"}//37
        ,new String[]{"Knitting sword","Raising the power of bullets of sword [Lv+]"}//38
        ,new String[]{"Main weapon command ability+","Shorten the main gun loading time of ally [Lv%-]"}//39
        ,new String[]{"Super Compressed magazine","Compress physical space,more increase ammunition loading[Lv%]"}//40
    };

    /// <summary>
    /// Returns a new array, so the caller can change it without touching the table. Indexes 0 to 5
    /// hold the found row's columns and every later index stays null. If no row's first column
    /// equals chip_no, all 99 slots are null, so callers must check data[0] before using it. For
    /// example, getChipData(7) gives a row whose data[3] is the name for chip 7 and whose data[6]
    /// is null, while getChipData(50) gives only nulls.
    /// </summary>
    public static String[] getChipData(int chip_no)
    {
        // The array is sized 99 rather than to the row length, so it always has 99 slots. Reading
        // past index 5 gives null, not an out-of-range error.
        String[] data = new String[99];
        // On this jagged array GetLength(0) is the number of rows, the same as Length. The search
        // is linear, so the cost grows with the row count.
        for (int i = 0; i < chip_data.GetLength(0); i++)
        {
            // The match is made on the parsed value of column 0, not on the row's position in the
            // array. int.Parse throws a FormatException if a row's first column is not an integer
            // string, and it runs again on every step of the scan. With the rows as listed, each
            // first column equals its own index.
            if (int.Parse(chip_data[i][0]).Equals(chip_no))
            {
                // CopyTo copies the six string references into the front of data. Strings are
                // immutable, so a later setEngChipData call does not change an array that was
                // already returned.
                chip_data[i].CopyTo(data, 0);
                // Stops at the first match. If two rows ever shared a number, only the earlier one
                // could be returned.
                break;
            }
        }
        // When nothing matched, this returns the untouched all-null array rather than null itself.
        return data;
    }

    /// <summary>
    /// 選択された言語に合わせてテーブルを組み替えます
    /// </summary>
    public static void setEngChipData()
    {
        // The loop bound comes from the English table. That table has 41 rows, numbered 0 to 40,
        // and chip_data has 50 rows, numbered 0 to 49. Rows 41 to 49 therefore keep their original
        // name and description. Rows are paired by array position, not by column 0. The pairing
        // holds because each chip_data row's number equals its index and each English row is
        // listed in the same order.
        for (int i = 0; i < chip_data_eng.Length; i++)
        {
            // This overwrites column 3, the display name, in the shared row itself, so every later
            // reader of chip_data sees the new text. For example, row 3's name becomes "Auto
            // loading", and row 22's becomes "????".
            chip_data[i][3] = chip_data_eng[i][0];
            // Column 4, the description, is replaced in the same way, so the name and description
            // of a row change together.
            chip_data[i][4] = chip_data_eng[i][1];
        }
    }
}

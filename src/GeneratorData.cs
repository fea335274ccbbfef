/*
 * Holds the static table of generator rows and offers two ways to use it. getGeneratorData finds a
 * row by the id in its first column and returns a copy padded to 99 slots. setEngGeneratorData
 * overwrites the name column in place with English names. Both methods work on the same shared
 * static array, so after the names are switched every later lookup returns English names. All
 * values are kept as strings and callers parse numeric columns themselves, and the English switch
 * pairs rows by position, so both tables must stay in the same order.
 */
using System.Collections.Generic;

using Random = UnityEngine.Random;
using Quaternion = UnityEngine.Quaternion;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using System;

/// <summary>
/// Static class with no instances; its two arrays are built by the field initializers and shared by
/// every caller for the rest of the run.
/// </summary>
public static class GeneratorData
{
	/// <summary>
	/// Each row has the ten columns named in the header comment, and row i carries the id i in
	/// column 0, for ids 0 to 109. Rows come in groups of ten lettered A to J. In every row whose
	/// acc_race is 3, acc_no holds the id of the previous row in a chain. One chain runs 0 to 19,
	/// then 30 to 39, 50 to 59 and 80 to 99 (30 points to 19, 50 to 39, 80 to 59). A second chain
	/// runs 100 to 109. Both chains start at a row whose acc_race is -1, and such rows hold 0 in
	/// acc_no, acc_num and priceBGM.
	/// </summary>
	public static string[][] generator_data = new string[][] {
		// n        name            price   speed   fp       capacity acc_race acc_no acc_num priceBGM
		new string[]{"0",  "轻燃料炉A",      "1",  "1", "1" ,  "1",  "-1",  "0",   "0",  "0"},
		new string[]{"1",  "轻燃料炉B",      "2",  "1", "1" ,  "1",  "3",   "0",   "1",  "100"},
		new string[]{"2",  "轻燃料炉C",      "4",  "1", "1" ,  "1",  "3",   "1",   "2",  "300"},
		new string[]{"3",  "轻燃料炉D",      "7",  "1", "1" ,  "1",  "3",   "2",   "2",  "600"},
		new string[]{"4",  "轻燃料炉E",      "11", "1", "1" ,  "1",  "3",   "3",   "2",  "1000"},
		new string[]{"5",  "轻燃料炉F",      "16", "1", "1" ,  "1",  "3",   "4",   "2",  "1500"},
		new string[]{"6",  "轻燃料炉G",      "22", "1", "1" ,  "1",  "3",   "5",   "2",  "2100"},
		new string[]{"7",  "轻燃料炉H",      "29", "1", "1" ,  "1",  "3",   "6",   "2",  "2800"},
		new string[]{"8",  "轻燃料炉I",      "37", "1", "1" ,  "1",  "3",   "7",   "2",  "3600"},
		new string[]{"9",  "轻燃料炉J",      "45", "1", "1" ,  "1",  "3",   "8",   "2",  "4500"},

		new string[]{"10",  "原子炉A",       "70",  "2", "2" ,  "10",  "3",   "9",  "2",  "7000"},
		new string[]{"11",  "原子炉B",       "80",  "2", "2" ,  "10",  "3",   "10",  "2",   "8000"},
		new string[]{"12",  "原子炉C",       "90",  "2", "2" ,  "10",  "3",   "11",  "2",   "9000"},
		new string[]{"13",  "原子炉D",       "100",  "2", "2" ,  "10",  "3",   "12",  "2",   "10000"},
		new string[]{"14",  "原子炉E",       "110",  "2", "2" ,  "10",  "3",   "13",  "2",   "11000"},
		new string[]{"15",  "原子炉F",       "125",  "2", "2" ,  "10",  "3",   "14",  "2",   "12500"},
		new string[]{"16",  "原子炉G",       "140",  "2", "2" ,  "10",  "3",   "15",  "2",   "14000"},
		new string[]{"17",  "原子炉H",       "155",  "2", "2" ,  "10",  "3",   "16",  "2",   "15500"},
		new string[]{"18",  "原子炉I",       "170",  "2", "2" ,  "10",  "3",   "17",  "2",   "17000"},
		new string[]{"19",  "原子炉J",       "190",  "2", "2" ,  "10",  "3",   "18",  "2",   "19000"},

		new string[]{"20",  "初代反物质装置A",  "350",  "10", "5", "999",  "-1",   "0",   "0",  "0"},
		new string[]{"21",  "初代反物质装置B",  "400",  "15",  "5", "999",  "-1",   "0",  "0",   "0"},
		new string[]{"22",  "初代反物质装置C",  "450",  "20",  "5", "999",  "-1",   "0",  "0",   "0"},
		new string[]{"23",  "初代反物质装置D",  "500",  "25",  "5", "999",  "-1",   "0",  "0",   "0"},
		new string[]{"24",  "初代反物质装置E",  "550",  "30",  "5", "999",  "-1",   "0",  "0",   "0"},
		new string[]{"25",  "初代反物质装置F",  "600",  "35",  "5", "999",  "-1",   "0",  "0",   "0"},
		new string[]{"26",  "初代反物质装置G",  "650",  "40",  "5", "999",  "-1",   "0",  "0",   "0"},
		new string[]{"27",  "初代反物质装置H",  "700",  "45",  "5", "999",  "-1",   "0",  "0",   "0"},
		new string[]{"28",  "初代反物质装置I",  "750",  "50",  "5", "999",  "-1",   "0",  "0",   "0"},
		new string[]{"29",  "初代反物质装置J",  "800",  "55",  "5", "999",  "-1",   "0",  "0",   "0"},

		new string[]{"30",  "核融合炉A",      "220",  "3",  "3" , "20",  "3",   "19",  "3",  "30000"},
		new string[]{"31",  "核融合炉B",      "240",  "3",  "3" , "20",  "3",   "30",  "2",  "32000"},
		new string[]{"32",  "核融合炉C",      "260",  "3",  "3" , "20",  "3",   "31",  "2",  "34000"},
		new string[]{"33",  "核融合炉D",      "280",  "3",  "3" , "20",  "3",   "32",  "2",  "36000"},
		new string[]{"34",  "核融合炉E",      "300",  "3",  "3" , "20",  "3",   "33",  "2",  "38000"},
		new string[]{"35",  "核融合炉F",      "320",  "3",  "3" , "20",  "3",   "34",  "2",  "40000"},
		new string[]{"36",  "核融合炉G",      "340",  "3",  "3" , "20",  "3",   "35",  "2",  "42000"},
		new string[]{"37",  "核融合炉H",      "360",  "3",  "3" , "20",  "3",   "36",  "2",  "44500"},
		new string[]{"38",  "核融合炉I",      "380",  "3",  "3" , "20",  "3",   "37",  "2",  "46000"},
		new string[]{"39",  "核融合炉J",      "400",  "3",  "3" , "20",  "3",   "38",  "2",  "50000"},

		new string[]{"40",  "反物质装置A",   "1050",  "60", "5", "2000",  "-1",   "0",   "0",  "0"},
		new string[]{"41",  "反物质装置B",   "1100",  "65",  "5", "2000",  "-1",   "0",  "0",   "0"},
		new string[]{"42",  "反物质装置C",   "1150",  "70",  "5", "2000",  "-1",   "0",  "0",   "0"},
		new string[]{"43",  "反物质装置D",   "1200",  "75",  "5", "2000",  "-1",   "0",  "0",   "0"},
		new string[]{"44",  "反物质装置E",   "1250",  "80",  "5", "2000",  "-1",   "0",  "0",   "0"},
		new string[]{"45",  "反物质装置F",   "1300",  "85",  "5", "2000",  "-1",   "0",  "0",   "0"},
		new string[]{"46",  "反物质装置G",   "1350",  "90",  "5", "2000",  "-1",   "0",  "0",   "0"},
		new string[]{"47",  "反物质装置H",   "1400",  "95",  "5", "2000",  "-1",   "0",  "0",   "0"},
		new string[]{"48",  "反物质装置I",   "1450",  "100",  "5", "2000",  "-1",   "0",  "0",   "0"},
		new string[]{"49",  "反物质装置J",   "1500",  "105",  "5", "2000",  "-1",   "0",  "0",   "0"},

		new string[]{"50",  "反物质炉A",     "520",  "5",  "3" , "60",  "3",   "39",  "3",  "60000"},
		new string[]{"51",  "反物质炉B",     "540",  "5",  "3" , "60",  "3",   "50",  "2",  "65000"},
		new string[]{"52",  "反物质炉C",     "560",  "5",  "3" , "60",  "3",   "51",  "2",  "70000"},
		new string[]{"53",  "反物质炉D",     "580",  "5",  "3" , "60",  "3",   "52",  "2",  "75000"},
		new string[]{"54",  "反物质炉E",     "600",  "5",  "3" , "60",  "3",   "53",  "2",  "80000"},
		new string[]{"55",  "反物质炉F",     "620",  "5",  "3" , "60",  "3",   "54",  "2",  "85000"},
		new string[]{"56",  "反物质炉G",     "640",  "5",  "3" , "60",  "3",   "55",  "2",  "90000"},
		new string[]{"57",  "反物质炉H",     "660",  "5",  "3" , "60",  "3",   "56",  "2",  "95000"},
		new string[]{"58",  "反物质炉I",     "680",  "5",  "3" , "60",  "3",   "57",  "2",  "100000"},
		new string[]{"59",  "反物质炉J",     "700",  "5",  "3" , "60",  "3",   "58",  "2",  "105000"},

		new string[]{"60",  "缩退炉A",      "3000",  "300",  "6" , "9999",  "-1",  "0",    "0",  "0"},
		new string[]{"61",  "缩退炉B",      "3300",  "330",  "6" , "9999", "-1",   "0",  "0",  "0"},
		new string[]{"62",  "缩退炉C",      "3600",  "360",  "6" , "9999",  "-1",  "0",  "0",  "0"},
		new string[]{"63",  "缩退炉D",      "3900",  "390",  "6" , "9999",  "-1",  "0",  "0",  "0"},
		new string[]{"64",  "缩退炉E",      "4200",  "420",  "6" , "9999",  "-1",  "0",  "0",  "0"},
		new string[]{"65",  "缩退炉F",      "4500",  "450",  "6" , "9999",  "-1",   "0", "0",  "0"},
		new string[]{"66",  "缩退炉G",      "4800",  "480",  "6" , "9999", "-1",   "0", "0",  "0"},
		new string[]{"67",  "缩退炉H",      "5100",  "510",  "6" , "9999",  "-1",   "0",  "0",  "0"},
		new string[]{"68",  "缩退炉I",      "5400",  "540",  "6" , "9999", "-1",   "0", "0",  "0"},
		new string[]{"69",  "缩退炉J",      "6000",  "600",  "6" , "9999",  "-1",   "0",  "0",  "0"},

		new string[]{"70",  "星生炉A",      "6500",  "800",  "8" , "99999",  "-1",  "0",    "0",  "0"},
		new string[]{"71",  "星生炉B",      "7000",  "830",  "8" , "99999", "-1",   "0",  "0",  "0"},
		new string[]{"72",  "星生炉C",      "7500",  "860",  "8" , "99999",  "-1",  "0",  "0",  "0"},
		new string[]{"73",  "星生炉D",      "8000",  "890",  "8" , "99999",  "-1",  "0",  "0",  "0"},
		new string[]{"74",  "星生炉E",      "8500",  "920",  "8" , "99999",  "-1",  "0",  "0",  "0"},
		new string[]{"75",  "星生炉F",      "9000",  "960",  "8" , "99999",  "-1",  "0", "0",  "0"},
		new string[]{"76",  "星生炉G",      "9500",  "990",  "8" , "99999", "-1",   "0", "0",  "0"},
		new string[]{"77",  "星生炉H",      "10000",  "1030",  "8" , "99999",  "-1", "0",  "0",  "0"},
		new string[]{"78",  "星生炉I",      "11000",  "1070",  "8" , "99999", "-1", "0", "0",  "0"},
		new string[]{"79",  "星生炉J",      "12000", "1110",  "8" , "99999",  "-1","0",  "0",  "0"},

		new string[]{"80",  "小型光体炉A",  "730",  "10",  "9" , "100",  "3",   "59",  "10",  "500000"},
		new string[]{"81",  "小型光体炉B",  "760",  "10",  "9" , "120",  "3",   "80",  "10",  "550000"},
		new string[]{"82",  "小型光体炉C",  "790",  "10",  "9" , "140",  "3",   "81",  "10",  "600000"},
		new string[]{"83",  "小型光体炉D",  "820",  "10",  "9" , "160",  "3",   "82",  "10",  "650000"},
		new string[]{"84",  "小型光体炉E",  "850",  "10",  "9" , "180",  "3",   "83",  "10",  "700000"},
		new string[]{"85",  "小型光体炉F",  "880",  "10",  "9" , "200",  "3",   "84",  "10",  "750000"},
		new string[]{"86",  "小型光体炉G",  "910",  "10",  "9" , "220",  "3",   "85",  "10",  "800000"},
		new string[]{"87",  "小型光体炉H",  "940",  "10",  "9" , "240",  "3",   "86",  "10",  "850000"},
		new string[]{"88",  "小型光体炉I",  "970",  "10",  "9" , "260",  "3",   "87",  "10",  "900000"},
		new string[]{"89",  "小型光体炉J",  "1000",  "10",  "9" , "280",  "3",   "88",  "10",  "950000"},

		new string[]{"90",  "光体炉A",        "1200",  "20",  "9" , "500",  "3",   "89",  "10",  "1200000"},
		new string[]{"91",  "光体炉B",        "1240",  "25",  "9" , "550",  "3",   "90",  "10",  "1300000"},
		new string[]{"92",  "光体炉C",        "1280",  "30",  "9" , "600",  "3",   "91",  "10",  "1400000"},
		new string[]{"93",  "光体炉D",        "1320",  "35",  "9" , "650",  "3",   "92",  "10",  "1500000"},
		new string[]{"94",  "光体炉E",        "1360",  "40",  "9" , "700",  "3",   "93",  "10",  "1600000"},
		new string[]{"95",  "光体炉F",        "1400",  "45",  "9" , "750",  "3",   "94",  "10",  "1700000"},
		new string[]{"96",  "光体炉G",        "1440",  "50",  "9" , "800",  "3",   "95",  "10",  "1800000"},
		new string[]{"97",  "光体炉H",        "1480",  "55",  "9" , "850",  "3",   "96",  "10",  "1900000"},
		new string[]{"98",  "光体炉I",        "1520",  "60",  "9" , "900",  "3",   "97",  "10",  "1950000"},
		new string[]{"99",  "光体炉J",        "1560",  "65",  "9" , "950",  "3",   "98",  "10",  "2000000"},


		new string[]{"100",  "新型缩退炉A",      "50",  "10",  "6" , "30",  "-1",  "0",    "0",  "0"},
		new string[]{"101",  "新型缩退炉B",      "70",  "11",  "6" , "33", "3",   "100",  "5",  "1200000"},
		new string[]{"102",  "新型缩退炉C",      "90",  "12",  "6" , "36",  "3",  "101",  "5",  "1300000"},
		new string[]{"103",  "新型缩退炉D",      "120",  "13",  "6" , "39",  "3",  "102",  "5",  "1400000"},
		new string[]{"104",  "新型缩退炉E",      "150",  "14",  "6" , "42",  "3",  "103",  "5",  "1500000"},
		new string[]{"105",  "新型缩退炉F",      "180",  "15",  "6" , "45",  "3",   "104", "5",  "1600000"},
		new string[]{"106",  "新型缩退炉G",      "210",  "16",  "6" , "48", "3",   "105", "5",  "1700000"},
		new string[]{"107",  "新型缩退炉H",      "240",  "17",  "6" , "51",  "3",   "106",  "5",  "1800000"},
		new string[]{"108",  "新型缩退炉I",      "270",  "18",  "6" , "54", "3",   "107", "5",  "1900000"},
		new string[]{"109",  "新型缩退炉J",      "300",  "19",  "6" , "57",  "3",   "108",  "5",  "2000000"},

	};

	/// <summary>
	/// Holds English names for ids 0 to 99 only, one row per id, in the same order as
	/// generator_data, with the name in column 1. Ids 100 to 109 have no entry, so those rows keep
	/// their generator_data names after setEngGeneratorData runs. A row added here without a
	/// matching row at the same index in generator_data would rename the wrong generator. If this
	/// table grew longer than generator_data, the copy loop would throw IndexOutOfRangeException.
	/// </summary>
	public static string[][] generator_data_eng = new string[][]{
		new string[]{"0",  "Light fuel furnace A"},
		new string[]{"1",  "Light fuel furnace B"},
		new string[]{"2",  "Light fuel furnace C"},
		new string[]{"3",  "Light fuel furnace D"},
		new string[]{"4",  "Light fuel furnace E"},
		new string[]{"5",  "Light fuel furnace F"},
		new string[]{"6",  "Light fuel furnace G"},
		new string[]{"7",  "Light fuel furnace H"},
		new string[]{"8",  "Light fuel furnace I"},
		new string[]{"9",  "Light fuel furnace J"},

		new string[]{"10",  "Nuclear reactor A"},
		new string[]{"11",  "Nuclear reactor B"},
		new string[]{"12",  "Nuclear reactor C"},
		new string[]{"13",  "Nuclear reactor D"},
		new string[]{"14",  "Nuclear reactor E"},
		new string[]{"15",  "Nuclear reactor F"},
		new string[]{"16",  "Nuclear reactor G"},
		new string[]{"17",  "Nuclear reactor H"},
		new string[]{"18",  "Nuclear reactor I"},
		new string[]{"19",  "Nuclear reactor J"},

		new string[]{"20",  "Prototype pair annihilation agency A"},
		new string[]{"21",  "Prototype pair annihilation agency B"},
		new string[]{"22",  "Prototype pair annihilation agency C"},
		new string[]{"23",  "Prototype pair annihilation agency D"},
		new string[]{"24",  "Prototype pair annihilation agency E"},
		new string[]{"25",  "Prototype pair annihilation agency F"},
		new string[]{"26",  "Prototype pair annihilation agency G"},
		new string[]{"27",  "Prototype pair annihilation agency H"},
		new string[]{"28",  "Prototype pair annihilation agency I"},
		new string[]{"29",  "Prototype pair annihilation agency J"},

		new string[]{"30",  "Fusion reactor A"},
		new string[]{"31",  "Fusion reactor B"},
		new string[]{"32",  "Fusion reactor C"},
		new string[]{"33",  "Fusion reactor D"},
		new string[]{"34",  "Fusion reactor E"},
		new string[]{"35",  "Fusion reactor F"},
		new string[]{"36",  "Fusion reactor G"},
		new string[]{"37",  "Fusion reactor H"},
		new string[]{"38",  "Fusion reactor I"},
		new string[]{"39",  "Fusion reactor J"},

		new string[]{"40",  "Pair annihilation agency A"},
		new string[]{"41",  "Pair annihilation agency B"},
		new string[]{"42",  "Pair annihilation agency C"},
		new string[]{"43",  "Pair annihilation agency D"},
		new string[]{"44",  "Pair annihilation agency E"},
		new string[]{"45",  "Pair annihilation agency F"},
		new string[]{"46",  "Pair annihilation agency G"},
		new string[]{"47",  "Pair annihilation agency H"},
		new string[]{"48",  "Pair annihilation agency I"},
		new string[]{"49",  "Pair annihilation agency J"},

		new string[]{"50",  "Antimatter reactor A"},
		new string[]{"51",  "Antimatter reactor B"},
		new string[]{"52",  "Antimatter reactor C"},
		new string[]{"53",  "Antimatter reactor D"},
		new string[]{"54",  "Antimatter reactor E"},
		new string[]{"55",  "Antimatter reactor F"},
		new string[]{"56",  "Antimatter reactor G"},
		new string[]{"57",  "Antimatter reactor H"},
		new string[]{"58",  "Antimatter reactor I"},
		new string[]{"59",  "Antimatter reactor J"},

		new string[]{"60",  "Degeneracy reactor A"},
		new string[]{"61",  "Degeneracy reactor B"},
		new string[]{"62",  "Degeneracy reactor C"},
		new string[]{"63",  "Degeneracy reactor D"},
		new string[]{"64",  "Degeneracy reactor E"},
		new string[]{"65",  "Degeneracy reactor F"},
		new string[]{"66",  "Degeneracy reactor G"},
		new string[]{"67",  "Degeneracy reactor H"},
		new string[]{"68",  "Degeneracy reactor I"},
		new string[]{"69",  "Degeneracy reactor J"},

		new string[]{"70",  "Star burst A"},
		new string[]{"71",  "Star burst B"},
		new string[]{"72",  "Star burst C"},
		new string[]{"73",  "Star burst D"},
		new string[]{"74",  "Star burst E"},
		new string[]{"75",  "Star burst F"},
		new string[]{"76",  "Star burst G"},
		new string[]{"77",  "Star burst H"},
		new string[]{"78",  "Star burst I"},
		new string[]{"79",  "Star burst J"},

		new string[]{"80",  "Small Photoreactor A"},
		new string[]{"81",  "Small Photoreactor B"},
		new string[]{"82",  "Small Photoreactor C"},
		new string[]{"83",  "Small Photoreactor D"},
		new string[]{"84",  "Small Photoreactor E"},
		new string[]{"85",  "Small Photoreactor F"},
		new string[]{"86",  "Small Photoreactor G"},
		new string[]{"87",  "Small Photoreactor H"},
		new string[]{"88",  "Small Photoreactor I"},
		new string[]{"89",  "Small Photoreactor J"},

		new string[]{"90",  "Photoreactor A"},
		new string[]{"91",  "Photoreactor B"},
		new string[]{"92",  "Photoreactor C"},
		new string[]{"93",  "Photoreactor D"},
		new string[]{"94",  "Photoreactor E"},
		new string[]{"95",  "Photoreactor F"},
		new string[]{"96",  "Photoreactor G"},
		new string[]{"97",  "Photoreactor H"},
		new string[]{"98",  "Photoreactor I"},
		new string[]{"99",  "Photoreactor J"},
	};

	/// <summary>
	/// Returns a new array whose first ten slots hold the row with the given id and whose other
	/// slots stay null. An unknown id, including a negative one, gives all 99 slots null rather
	/// than an exception. Callers reading a column must therefore allow for null, since int.Parse
	/// on null throws ArgumentNullException.
	/// </summary>
	public static string[] getGeneratorData(int generator_no)
	{
		// The fixed size of 99 is larger than any row; CopyTo throws ArgumentException if a row
		// ever had more columns than this array can hold from slot 0.
		string[] rt = new string[99];
		// Scans the rows in order; on a jagged array GetLength(0) equals Length, the row count,
		// which is 110 here. Column 0 is parsed again on every pass, so a non-numeric id in any
		// row reached before the match throws FormatException.
		for (int i = 0; i < generator_data.GetLength(0); i++) {
			// Matches the stored id, not the row index, so the lookup stays correct even if rows
			// are reordered; for example, 31 matches the row whose column 0 is "31".
			if (int.Parse(generator_data[i][0]) == generator_no) {
				// Copies the row's element references into rt from slot 0, so later writes into rt
				// leave the table untouched. For id 3, rt[0] is "3", rt[2] is "7" and rt[9] is
				// "600", while rt[10] to rt[98] stay null.
				generator_data[i].CopyTo(rt, 0);
				// Ids are unique in the table, so stopping at the first match skips nothing.
				break;
			}
		}
		// The same kind of array comes back whether or not a row matched; the only sign of a miss
		// is null in slot 0.
		return rt;
	}

	/// <summary>
	/// Writes each English name into column 1 of generator_data, so the change is global and lasts
	/// for the rest of the run. The original names are kept nowhere else in this class, so nothing
	/// here can restore them. Calling it again writes the same values and changes nothing.
	/// </summary>
	public static void setEngGeneratorData()
	{
		// The loop is bounded by the English table's length of 100, not generator_data's 110 rows,
		// so only indices 0 to 99 are touched.
		for (int i = 0; i < generator_data_eng.Length; i++) {
			// Pairs rows by index i, not by the id in column 0, which works only because row i of
			// both tables carries id i; for example, i = 42 puts "Pair annihilation agency C" on
			// the row with id 42.
			generator_data [i] [1] = generator_data_eng [i] [1];
		}
	}

}

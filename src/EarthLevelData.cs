/// <summary>
/// Keeps the table of earth-level rewards, each row holding two numeric columns, a title and a
/// description, plus an English table of titles and descriptions. setEngEarthLevelData copies the
/// English text over the Chinese in place, so later reads get English. getEarthPoint scans the
/// shared table for every row whose second column equals a given level and joins their titles into
/// one string. The scan stops at the first larger level, so it relies on that column never
/// decreasing from one row to the next. Because both members work on the same static arrays,
/// whichever language is in the table when getEarthPoint runs is the language it returns.
/// </summary>
public static class EarthLevelData {
	/// <summary>
	/// Rows are {number, level, title, description}; column 1 is the level that getEarthPoint
	/// matches and never decreases down the table, though it skips values (no 19, 24 or 27) and
	/// repeats one (28 appears twice). Column 0 also repeats in places (17, 22, 27, 37, 38). The
	/// table has 77 rows, and columns 2 and 3 are rewritten by setEngEarthLevelData, so this array
	/// is mutable shared state rather than a constant.
	/// </summary>
	public static string[][] earth_level_data = new string[][] {
new string[] {"0","0", "阵型：突击", "向各自的目标突击。", },
new string[] {"1","1", "节日：新年、除夕", "就算过宇宙历，也要大家一起跨年庆祝。", },
new string[] {"2","2", "阵型：纵阵", "纵向列阵，分散敌人的攻击。", },
new string[] {"3","3", "设计图：高机动型作业艇D77", "SF研发的实验作业艇。", },
new string[] {"4","4", "地球：音乐厅", "在地球文化庁里建造音乐厅。", },
new string[] {"5","5", "设计图：初代SF-AS00", "启动AS计划、展开初代SF。", },
new string[] {"6","6", "设计图：统一军轻巡洋舰", "统一军初期正式宇宙舰艇。", },
new string[] {"7","7", "难易度：月球", "月球级难易度解放。", },
new string[] {"8","8", "阵型：横阵", "横向排列、形成密集方阵。", },
new string[] {"9","9", "地球：烟花", "能够在地球上绽放烟花了。", },
new string[] {"10","10","战斗：BGM选择","能够在战斗开始画面选择战斗BGM了。", },
new string[] {"11","11","阵型：后排","在主舰后方排列舰队、形成密集方阵。", },
new string[] {"12","12","设计图：统一军重巡洋舰","具有银河帝国大型舰欠缺性能的主力舰。", },
new string[] {"13","13","阵型：斜列","在主舰为中心斜向排列舰队。又称为：蛇行阵。", },
new string[] {"14","14","难易度：火星","火星级难易度解放。", },
new string[] {"15","15","节日：樱花节","4月初看樱花的节日。", },
new string[] {"16","16","设计图：统一军宇宙空母","统一军初期地球制正式宇宙空母。", },
new string[] {"17","17","建设","射击轰炸场的建设。", },
new string[] {"17","18","阵型：停止","在燃料耗尽时的位置待机。", },
new string[] {"18","20","节日：浦岛节","8月初，等待太古时代的旅客的节日。", },
new string[] {"19","21","难易度：小行星带","小行星带级难易度解放。", },
new string[] {"20","22","设计图：统一军强袭高速舰","秘密开发的强袭高速舰。装甲轻薄，快速。", },
new string[] {"21","23","阵型：护卫","在主舰前方排列舰队，形成防御盾。", },
new string[] {"22","25","节日：地球节","12月初，庆祝地球复兴的节日。", },
new string[] {"22","26","建设","主炮射击轰炸场的建设。", },
new string[] {"23","28","难易度：木星","木星级难易度解放。", },
new string[] {"24","28","阵型：密集","密集在主舰周围。", },
new string[] {"25","30","设计图：统一军宇宙战舰","作为帝国侵略主战力而开发的统一军宇宙战舰。", },
new string[] {"26","33","阵型：指定","向瞄准的方向移动。", },
new string[] {"27","35","难易度：土星","土星级难易度解放。", },
new string[] {"27","36","建设","试炼场的建设。", },
new string[] {"28","38","阵型：障壁","向前方展开守护旗舰的防御盾。", },
new string[] {"29","42","难易度：天王星","天王星级难易度解放。", },
new string[] {"30","49","难易度：海王星","海王星级难易度解放。", },
new string[] {"31","50","设计图：超兵器搭载实验机","实现运用敌方超兵器的实验机。", },
new string[] {"32","51","难易度：贝希摩斯","贝希摩斯级难易度解放。", },
new string[] {"33","56","难易度：冥王星","冥王星级难易度解放。", },
new string[] {"34","63","难易度：太阳系要塞","太阳系要塞级难易度解放。", },
new string[] {"35","66","设计图：统一军大型炮舰","用最新技术研发的大型炮舰。", },
new string[] {"36","70","难易度：帝国军移民船队","帝国军移民船队级难易度解放。", },
new string[] {"37","77","难易度：行星加拉兰特","行星加拉兰特级难易度解放。", },
new string[] {"37","80","难易度：俄尔甫斯","俄尔甫斯级难易度解放。", },
new string[] {"38","84","难易度：战斗训练场","战斗训练场级难易度解放。", },
new string[] {"38","87","难易度：新殖民地","新殖民地级难易度解放。", },
new string[] {"39","91","难易度：边境9遗迹","边境9遗迹级难易度解放。", },
new string[] {"40","98","难易度：行星休普诺斯","行星休普诺斯级难易度解放。", },
new string[] {"41","100","设计图：豪华宇宙观光船","象征地球复兴的豪华客船。", },
new string[] {"42","105","难易度：缪斯宇宙基地","缪斯宇宙基地级难易度解放。", },
new string[] {"43","113","难易度：行星利泰拉","行星利泰拉级难易度解放。", },
new string[] {"44","120","难易度：拉格朗日3","拉格朗日3级难易度解放。", },
new string[] {"45","127","难易度：双星迪欧斯","双星迪欧斯级难易度解放。", },
new string[] {"46","134","难易度：要塞伽尔冈丘亚","要塞伽尔冈丘亚级难易度解放。", },
new string[] {"47","141","难易度：瓦尔哈拉宙域","瓦尔哈拉宙域级难易度解放。", },
new string[] {"48","148","难易度：帝国首都巴比伦","巴比伦级难易度解放。", },
new string[] {"49","150","设计图：殖民地激光","太古时期研发的禁断兵器。", },
new string[] {"50","155","难易度：恒星奥勒留","恒星奥勒留级难易度解放。", },
new string[] {"51","162","难易度：丽芙32","丽芙32级难易度解放。", },
new string[] {"52","169","难易度：北落师门星","北落师门星级难易度解放。", },
new string[] {"53","176","难易度：超重力宙域H1","超重力宙域H1级难易度解放。", },
new string[] {"54","183","难易度：波尔克司α","波尔克司α级难易度解放。", },
new string[] {"55","190","难易度：迪阿斯伯拉走廊","迪阿斯伯拉走廊级难易度解放。", },
new string[] {"56","197","难易度：统一军88舰队","统一军88舰队级难易度解放。", },
new string[] {"57","199","设计图：特化SF大队","组成编队的特化SF大队", },
new string[] {"58","204","难易度：金星","金星级难易度解放。", },
new string[] {"59","211","难易度：幻主星","幻主星级难易度解放。", },
new string[] {"60","218","难易度：萨尔加索","萨尔加索级难易度解放。", },
new string[] {"61","225","难易度：水星","水星级难易度解放。", },
new string[] {"62","232","难易度：天堂传送门","天堂传送门级难易度解放。", },
new string[] {"63","239","难易度：塔瓦彭","塔瓦彭级难易度解放。", },
new string[] {"64","246","难易度：老人星","老人星级难易度解放。", },
new string[] {"65","253","难易度：托拉达姆光源","托拉达姆光源级难易度解放。", },
new string[] {"66","260","难易度：狂战士","狂战士级难易度解放。", },
new string[] {"67","267","难易度：波列特遗址","波列特遗址级难易度解放。", },
new string[] {"68","274","难易度：行星萨兹","行星萨兹级难易度解放。", },
new string[] {"69","281","难易度：科尼里亚冰块","科尼里亚冰块级难易度解放。", },
new string[] {"70","288","难易度：白矮星洛朗","白矮星洛朗级难易度解放。", },
new string[] {"71","295","难易度：布鲁克姆","布鲁克姆级难易度解放。", },
	};

	/// <summary>
	/// English {title, description} pairs, copied over columns 2 and 3 of earth_level_data by row
	/// index. This table ends three rows before the Chinese one, so the last three Chinese rows keep
	/// their Chinese text.
	/// </summary>
	public static string[][] earth_level_data_eng = new string[][] {
new string[] {"Formation:Charge","Charge the target."},
new string[] {"Festival:New Year","Everyone celebrate New Year."},
new string[] {"Formation:Vertical","Vertically align, disperse attacks from enemies."},
new string[] {"Design document:High-powered work boat D77","Experiment work boat for SF development."},
new string[] {"Earth:Music Center","Building a music hall at the Earth's Cultural Affairs Agency."},
new string[] {"Design document:Prototype SF-AS00","Secret AS operation is activated."},
new string[] {"Design document:UIF Light Cruiser","First UIF's Formal Spacehip."},
new string[] {"Difficulty:Moon","Moon difficulty designation released."},
new string[] {"Formation:Horizontal","Horizontal align, disperse attacks from enemies."},
new string[] {"Earth:Fireworks","Fireworks can be launched on the earth."},
new string[] {"Battle:BGM select","You can be selected Battle BGM on the battle start."},
new string[] {"Formation:Back row","Arrange the consort behind the flagship and take a dense shape."},
new string[] {"Design document:UIF Heavy Cruiserzw","A heavy ship with performance that can not be defeated by a ship of the Galactic Empire."},
new string[] {"Formation:Diagonal row","Arrange the consort around the flagship."},
new string[] {"Difficulty:Mars","Mars difficulty designation released."},
new string[] {"Festival:Sakura Festival","Festival to see cherry blossoms at the beginning of April."},
new string[] {"Design document:UIF Space ship Carrier ","UIF's first Earth made official space ship carrier."},
new string[] {"Weapon test field","Create Weapon test field."},
new string[] {"Formation:Stop","Wait in the place."},
new string[] {"Festival:Urashima Festival","Festival waiting for a traveler from faraway ancientry at the beginning of August."},
new string[] {"Difficulty:Asteroid belt","Asteroid belt difficulty designation released."},
new string[] {"Design document:UIF assault ship","Secretly developed assault ship."},
new string[] {"Formation:Escort","Deploy consort in front of flagship and make a defensive wall."},
new string[] {"Festival:Earth festival","Festival celebrating the revival of the earth at the beginning of December."},
new string[] {"Main weapon test field","Create Main weapon test field."},
new string[] {"Difficulty:Jupiter","Jupiter difficulty designation released."},
new string[] {"Formation:Compactness","Dense in the vicinity of flagship."},
new string[] {"Design document：UIF SpaceBatlleship","This battleship developed as the main force of the invasion of the Imperial territory."},
new string[] {"Formation:Designation","Move toward the aim."},
new string[] {"Difficulty:Saturn","Saturn difficulty designation released."},
new string[] {"Trial field","Create Trial field."},
new string[] {"Formation:Barrier","Deploy the consort wall to the front of flagship."},
new string[] {"Difficulty:Uranus","Uranus difficulty designation released."},
new string[] {"Difficulty:Neptune","Neptune difficulty designation released."},
new string[] {"Design document:Experimental ship","Experiment ship for operating enemy super weapons."},
new string[] {"Difficulty:Behemoth","Behemoth difficulty designation released."},
new string[] {"Difficulty:Pluto ","Pluto difficulty designation released."},
new string[] {"Difficulty:Solar System Fortress","Solar System Fortress difficulty designation released."},
new string[] {"Design document:UIF Large Gunboats","A large gunboat developed with the latest technology."},
new string[] {"Difficulty:Imperial Army Immigration Fleet","Imperial Army Immigration Fleet difficulty designation released."},
new string[] {"Difficulty:Planet Galaranto","Planet Galaranto difficulty designation released."},
new string[] {"Difficulty:Orpheus","Orpheus difficulty designation released."},
new string[] {"Difficulty:Battle Training Area","attle Training Area difficulty designation released."},
new string[] {"Difficulty:New Colony","New Colony difficulty designation released."},
new string[] {"Difficulty:Frontier9 ruins","Frontier9 ruins difficulty designation released."},
new string[] {"Difficulty:Planet Hypnos","Planet Hypnos difficulty designation released."},
new string[] {"Design document:Drawing:Luxury space tourist ship","Luxury space tourist ship symbolizing earth reconstruction."},
new string[] {"Difficulty:Musa of Space Station","Musa difficulty designation released."},
new string[] {"Difficulty:ReTera","ReTera difficulty designation released."},
new string[] {"Difficulty:Lagrange3","Lagrange3 difficulty designation released."},
new string[] {"Difficulty:Binary Dios","Dios difficulty designation released."},
new string[] {"Difficulty:Fortress Gargantua","Gargantua difficulty designation released."},
new string[] {"Difficulty:Valhalla space","Valhalla difficulty designation released."},
new string[] {"Difficulty:Imperial Capital Babylon","Babylon difficulty designation released."},
new string[] {"Design document:Colony laser","Forbidden weapons developed far away in ancient times."},
new string[] {"Difficulty:Star Aurelius","Aurelius difficulty designation released."},
new string[] {"Difficulty:Leaf32","Leaf32 difficulty designation released."},
new string[] {"Difficulty:Formal Hout","Formal Hout difficulty designation released."},
new string[] {"Difficulty:Super Gravity Area H1","H1 difficulty designation released."},
new string[] {"Difficulty:Pollux α","Pollux α difficulty designation released."},
new string[] {"Difficulty:Diaspora corridor","Diaspora corridor difficulty designation released."},
new string[] {"Difficulty:Integrated Army 88 Fleet","Integrated Army 88 Fleet difficulty designation released."},
new string[] {"Design document:Specialized SF battalion","Specialized SF battalion."},
new string[] {"Difficulty:Venus","Venus difficulty designation released."},
new string[] {"Difficulty:Fantasy Master","Fantasy Master difficulty designation released."},
new string[] {"Difficulty:Sargasso hive area","Sargasso hive area difficulty designation released."},
new string[] {"Difficulty:Mercury","Mercury difficulty designation released."},
new string[] {"Difficulty:Heavens gate","Heavens gate difficulty designation released."},
new string[] {"Difficulty:Tauerpen","Tauerpen difficulty designation released."},
new string[] {"Difficulty:Canopus","Canopus difficulty designation released."},
new string[] {"Difficulty:Tauradam Light","Tauradam Light difficulty designation released."},
new string[] {"Difficulty:Berserk","Berserk difficulty designation released."},
new string[] {"Difficulty:Boreto afterglow","Boreto afterglow difficulty designation released."},
new string[] {"Difficulty:Sazu","Sazu difficulty designation released."},
	};

	/// <summary>
	/// Returns every title unlocked at exactly earth_level, one per line, each starting with a
	/// newline. For example, level 28 matches the Jupiter difficulty row and the dense formation
	/// row, giving two lines, and the scan stops at the next row with level 30. Level 19 matches
	/// nothing (18 is followed by 20), so the result is the empty string.
	/// </summary>
	public static string getEarthPoint(int earth_level) {
		// Starts empty so that a level with no rows returns "" rather than null.
		string point_name = string.Empty;
		// For a jagged array GetLength(0) is the same as Length, the row count.
		for(int i = 0; i < earth_level_data.GetLength(0); i++) {
			// Column 1 is parsed again on every row and every call; each cell shown is a plain
			// integer, so int.Parse does not throw here.
			if(int.Parse(earth_level_data[i][1]) == earth_level) {
				// Each match is wrapped in NameData.TENIOHA entries 4 and 5. Column 2 holds
				// whichever language setEngEarthLevelData last left there.
				point_name += "\n" + NameData.TENIOHA[4] + earth_level_data[i][2] + NameData.TENIOHA[5];
			}
			// Early exit that depends on column 1 being in ascending order. A row placed out of
			// order after a larger level would never be reached.
			if(int.Parse(earth_level_data[i][1]) > earth_level) {
				break;
			}
		}
		// Matches are concatenated in table order, so the leading newline belongs to the first
		// entry as well.
		return point_name;
	}

	/// <summary>
	/// Overwrites the title and description of each row in place from earth_level_data_eng, matched
	/// by row index. Running it twice gives the same result. Nothing shown restores the Chinese
	/// text afterwards. Columns 0 and 1 are left untouched, so the ordering getEarthPoint relies on
	/// still holds.
	/// </summary>
	public static void setEngEarthLevelData() {
		// The loop is bounded by the English table's 74 rows, not the 77 Chinese rows, so the
		// index stays inside both arrays.
		for(int i = 0; i < earth_level_data_eng.Length; i++) {
			earth_level_data[i][2] = earth_level_data_eng[i][0];
			earth_level_data[i][3] = earth_level_data_eng[i][1];
		}
	}

}

using UnityEngine;

public static class NameData
{
    //----------------------- 基礎などの言葉 -----------------------

    //タイトル
    public static string TITLE = "宇宙战舰物语R.P.G.";

    //地球の文字列
    public static string EARTH = "地球";

    //サブタイトル
    public static string TITLE2 = string.Empty;

    //共有用タグ
    public static string TITLE_TAG = "#宇宙战舰物语RPG";

    //共有用タグ2
    public static string TITLE_TAG2 = "战果报告";

    //都市の文字列
    public static string CITY = "地球都市";

    //人口の文字列
    public static string POPULASION = "人口：";

    //資金の文字列
    public static string GOLD_E = "资金：";

    //地球人口の文字列
    public static string POP_NUM = "人";

    //宇宙歴の文字列
    public static string REKI = "宇宙历：";

    //宇宙歴年の文字列
    public static string REKI_Y = "年";

    //宇宙歴月の文字列
    public static string REKI_M = "月";

    //宇宙歴日の文字列
    public static string REKI_D = "日";

    //フィールドの文字列名
    public static string[] PRO_TITLE = new string[]{"序章",
                                                    "传说的舰长",
                                                    "王牌飞行员",
                                                    "天使的修理店",
                                                    "不想引人注目"};

    //ゲーム中のタイトル名
    public static string[] EARTH_TITLE = new string[]{"地球 都市",
                                                      "酒吧",
                                                      "小屋",
                                                      "图书馆",
                                                      "云中世界",
                                                      "司令部",
                                                      "太空升降机",
                                                      "地球文化厅",
                                                      "兵器研发工厂"};

    //地球防衛線の地図の場所名
    public static string[] MAP_TITLE = new string[] { "太阳系",
                                                    "地球",
                                                    "宇宙飞船船坞",
                                                    "空间站",
                                                    "战斗训练场",
                                                    "月球",
                                                    "火星",
                                                    "小行星" ,
                                                    "木星",
                                                    "土星",
                                                    "天王星",
                                                    "海王星" ,
                                                    "冥王星",
                                                    "太阳系要塞" ,
                                                    "传送门\n(恒星奥勒留)",
                                                    "移民船队",
                                                    "传送点",
                                                    "虫洞\n(异次元银河)",
                                                    "小行星贝希摩斯",
                                                    "宇宙空域警戒",
                                                    "宇宙竞技场",
                                                    "重力跳跃\n(银河中心)",
                                                    "射击轰炸场",
                                                    "相位差传送门\n(宇宙竞技场)"};

    //地球防衛線の地図の場所名2
    public static string[] MAP_TITLE2 = new string[] { "奥勒留恒星系",
                                                    "传送门\n(太阳系)",
                                                    "加拉兰特",
                                                    "边境9遗迹",
                                                    "休普诺斯",
                                                    "穆斯宇宙基地",
                                                    "利泰拉",
                                                    "拉格朗日3" ,
                                                    "双星迪欧斯",
                                                    "伽尔冈丘亚要塞",
                                                    "瓦尔哈拉宙域",
                                                    "帝国首都巴比伦",
                                                    "恒星奥勒留"};

    //地球防衛線の地図の場所名3
    public static string[] MAP_TITLE3 = new string[] { "银河中心宙域",
                                                    "重力跳跃\n(太阳系)",
                                                    "天堂传送门",
                                                    "塔瓦彭",
                                                    "托拉达姆光源",
                                                    "波列特遗址",
                                                    "科尼里亚冰块",
                                                    "白矮星洛朗",
                                                    "布鲁克姆"};

    //地球防衛線の地図の場所名X
    public static string[] MAP_TITLEX = new string[] { "异次元银河",
                                                    "虫洞\n(太阳系)",
                                                    "丽芙32",
                                                    "北落师门星",
                                                    "超重力宙域H1",
                                                    "波卢克斯α",
                                                    "迪阿斯伯拉走廊",
                                                    "综合军88舰队",
                                                    "金星",
                                                    "幻主星" ,
                                                    "萨尔加索宙域",
                                                    "水星",
                                                    "老人星",
                                                    "狂战士",
                                                    "萨兹",
                                                    "太阳",
                                                    "俄尔甫斯",
                                                    "新殖民地"};

    //地球防衛線の地図の場所名Y
    public static string[] MAP_TITLEY = new string[] { "宇宙竞技场",
                                                    "相位差传送门\n(太阳系)",
                                                    "宇宙竞技场",
                                                    "射击轰炸场",
                                                    "主炮轰炸场",
                                                    "试炼场"};

    //エンディング
    public static string[] END_TITLE = new string[] { "结局0",
                                                    "结局1",
                                                    "结局2"};

    //ゲーム開始時のフィールドの場所
    public static string[] GAMESTART_TITLE = new string[] { "出撃準備"};

    //酒場の文字列
    public static string[] OSACORE_TITLE = new string[] { "酒吧：奥萨科莱亭",
                                                          "告示板",
                                                          "喝牛奶的男人",
                                                          "祭祀的男人",
                                                          "拿着苹果的男人",
                                                          "疲惫的男人",
                                                          "戴圆眼睛的男人"};

    //小屋の文字列
    public static string[] HOME_TITLE = new string[] { "小屋",
                                                          "休息",
                                                          "强化芯片",
                                                          "AUTO",
                                                          "设置",
                                                          "画面倍率",
                                                          "伤害数值",
                                                          "阵型",
                                                          "称号",
                                                          "芯片组",
                                                          "解除芯片"};

    //設定の文字列
    public static string[] HOME_TITLE1 = new string[] { "设置", "改变名字", "SOUND MUTE(静音)", "设置1", "返回标题画面"};

    //設定の文字列1
    public static string[] HOME_TITLE2 = new string[] { "设置1", "改变名字", "SOUND MUTE(静音)", "设置2", "返回标题画面" };

    //設定の文字列2
    public static string[] HOME_TITLE3 = new string[] { "设置2", "消除记忆", "资金 资源 人口\n消除",
                                                         "返回标题画面", "初始化云的ID", "初始化功勋值" };

    //HOME画面の称号の文字列
    public static string[] HOME_MEDAL = new string[]{"称号：","条件："};

    //図書館の文字
    public static string[] LIB_TITLE = new string[] { "电子图书馆",
                                                      "历史书",
                                                      "战舰书",
                                                      "武器一览",
                                                      "敌舰数据",
                                                      "区域情况",
                                                      "战舰种类书",
                                                      "装置一览",
                                                      "地球等级"};

    //統合軍司令部の文字列
    public static string[] HQ_TITLE = new string[] { "地球综合军作战司令部：地下99F",
                                                    "晋升申请"};
    //クラウド時の文字列
    public static string[] CLOUD_TITLE = new string[] { "云中世界",
                                                    "登录排行榜",
                                                    "排行榜",
                                                    "获得他世界的资源",
                                                    "单船突破排行榜",
                                                    "虚拟旗舰排行榜",
                                                    "云端储存","云端加载",
                                                    "覆盖数据",
                                                    "取消"};

    //地球文化庁の文字列
    public static string[] CULTURE_TITLE = new string[] { "地球文化厅",
                                                    "投资",
                        "音乐厅"};

    //兵装研究所の文字
    public static string[] FACTORY_TITLE = new string[] { "兵器研发工厂：工厂1",
                                                            "舰体研发",
                                                            "主炮研发",
                                                            "副炮研发",
                                                            "弹种研发",
                                                            "装置研发"
                                                            };
    //旗艦基地の文字
    public static string[] DOCK_TITLE = new string[] { "宇宙飞船船坞：634电子工程",
                                                            "主炮",
                                                            "副炮",
                                                            "弹种",
                                                            "装置",
                                                            "舰载机",
                                                            "装备组合",
                                                            };
    //宇宙基地の文字
    public static string[] BASE_TITLE = new string[] { "宇宙基地：西鲁巴波",
                                                            "配备清除"
        };
    //装備のみの文字
    public static string[] EQUIP_TITLE = new string[] { "装备解除",
                                                        "武装筛选器",
                                                        };

    //配備のみの文字
    public static string[] EQUIPSUBSHIP_TITLE = new string[] { "配置解除",
                                                        };

    //ゲーム画面の文字列
    public static string[] GAMESCENE_TITLE = new string[] { "主炮", "副炮", "弹种", "舰载机", "防护罩[E]", "装\u3000甲", "移动自己的飞机"};

    //設定の文字列
    public static string[] SETTING1 = new string[] { " 保存", " 不保存" };

    //設定の文字列
    public static string[] SETTING2 = new string[] { " 显示", " 不显示" };

    //設定の文字列
    public static string[] SETTING3 = new string[] { "高性能 FPS60", "通常 FPS30", "省电 FPS20" };

    //設定の文字列
    public static string[] SETTING4 = new string[] { "显示\u3000弹种", "不显示\u3000弹种"};

    //設定の文字列
    public static string[] SETTING5 = new string[] { "弹种声音 ON", "弹种声音 OFF" };

    //設定の文字列
    public static string[] SETTING6 = new string[] { "僚机战斗指导 详细", "僚机战斗指导 简易" };

    //設定の文字列
    public static string[] SETTING7 = new string[] { "显示\u3000主炮", "不显示\u3000主炮" };

    //設定の文字列
    public static string[] SETTING8 = new string[] { "主炮声音 ON", "主炮声音 OFF" };

    //設定の文字列
    public static string[] SETTING9 = new string[] { "显示\u3000副炮", "不显示\u3000副炮" };

    //設定の文字列
    public static string[] SETTING10 = new string[] { "副炮声音 ON", "副炮声音 OFF" };

    //設定の文字列
    public static string[] SETTING11 = new string[] { "自动休眠 无效", "自动休眠 有效" };

    //設定の文字列
    public static string[] SETTING12 = new string[] { "爆炸 ON", "爆炸 OFF" };

    //設定の文字列
    public static string[] SETTING13 = new string[] { "我方诱导武器 ON", "我方诱导武器 OFF" };

    //設定の文字列
    public static string[] SETTING14 = new string[] { "旗舰战斗指导 相信", "旗舰战斗指导 简易" };

    //攻撃、撤退時の文字列
    public static string[] BATTLE_COMMAND = new string[] { "  残余数：", "  残余率：", "目标", "阵型", "开动武器装备"};

    //地球でのコメント
    public static string[][] EARTH_COMMENT = new string[][] {
        new string[]{"普罗米修斯\uFEFF\n“那么你要怎么做呢？”",
	     "普罗米修斯\uFEFF\n“今天是除夕，你有什么后悔的事吗？”",
	     "普罗米修斯\uFEFF\n“新年快乐！”",
	     "普罗米修斯\uFEFF\n“今天过节！偶尔还是要放松的嘛！”",
	     "普罗米修斯\uFEFF\n“下……雨了。”",
	     "普罗米修斯\uFEFF\n“下雪了。”",
	     "普罗米修斯\uFEFF\n“哇！真美啊！”",
	     "普罗米修斯\uFEFF\n“火树银花！”",
	     "普罗米修斯\uFEFF\n“头奖！！”",
	     "普罗米修斯\uFEFF\n“有沙子。”",
	     "普罗米修斯\uFEFF\n“到樱花的季节了吗？”",
	     "普罗米修斯\uFEFF\n“初次见面！我是辅助主人的AI普罗米修斯！很高兴认识你！初学者请点击右上角的？继续”"},

         new string[]{"普罗米修斯\uFEFF\n“请看一下右上角的？游戏提示。”",
	     "普罗米修斯\uFEFF\n“你可以在酒吧听到各种航行技巧。”",
	     "普罗米修斯\uFEFF\n“我可以在小屋中加强或者更改设置，请清除困难区域并收集芯片。”",
	     "普罗米修斯\uFEFF\n“您可以检查电子图书馆中的各种数据和记录。这个图书馆可以自动收集数据并添加信息。”",
	     "普罗米修斯\uFEFF\n“在地球综合司令部中您可以晋升您的军衔或者改变您的兵种。偶尔去消灭敌人也是个不错的选择。”",
	     "普罗米修斯\uFEFF\n“可以在地球文化厅中投资地球，提高地球的等级。随着时候升级，人口和资金也会每天增长。”",
	     "普罗米修斯\uFEFF\n“在武器研发工厂，您可以开发新的战舰和武器。如果从敌人那里获得了设计图纸和武器，可以在工厂查看。”",
	     "普罗米修斯\uFEFF\n“在云端世界中，您可以看到不同宇宙中玩家的数据。我们可以将其用作战舰加强的参考！”",
	     "普罗米修斯\uFEFF\n“延伸到天空中的太空升降机可以移动到太空中。在宇宙里您可以安排设备及出动。”",
	     "普罗米修斯\uFEFF\n“在太空殖民地型的航天器船坞中，您可以更改主船的设备。这也是很重要的事。”",
	     "普罗米修斯\uFEFF\n“在码头这样的太空基地中，选择一起出击的我方舰船。发展工厂可以选择更多战舰。”",
	     "普罗米修斯\uFEFF\n“设备准备就绪后，就可以出门了。建议您在出击画面上打开战斗注释，这样可以在战斗中给您提示。”",
	     "普罗米修斯\uFEFF\n“如果战斗处于下风，请撤离，如果沉船，战斗中赢取的武器将会丢失。”",
	     "普罗米修斯\uFEFF\n“清除或撤离并返回地面后，在工厂准备好各个设备，为下次出击做好准备。”",
	     "普罗米修斯\uFEFF\n“好啦，我们一起加油吧！”",
	     "普罗米修斯\uFEFF\n“那么你要怎么做呢？"},

	     new string[]{"普罗米修斯\uFEFF\n“主人，今天有点不一样吗？”",
	     "普罗米修斯\uFEFF\n“主人，辛苦了！”",
	     "普罗米修斯\uFEFF\n“主人，今天也辛苦一天了！”",
	     "普罗米修斯\uFEFF\n“主人，欢迎回来！”",
	     "普罗米修斯\uFEFF\n“主人，今天要去那里？在卫星轨道上游泳吗？”",
	     "普罗米修斯\uFEFF\n“主人，实际上年龄已经很大了吗？”",
	     "普罗米修斯\uFEFF\n“主人，最近有点奇怪吗？哦以前就是这样啊哈哈哈。”",
	     "普罗米修斯\uFEFF\n“主人，请给我一点时间，咨询一下有关AI的事……”",
	     "普罗米修斯\uFEFF\n“主人，我们今天继续吧！”",
	     "普罗米修斯\uFEFF\n“主人，主人，主主主主主人♪”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是太阳。恭喜！”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是水星。水水水哦。”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是金星。想要金子。”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是地球。就在这里！”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是月亮。Moooooon。”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是火星。不要错过了。”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是木星。木——星。”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是土星。不要错过了。”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是天王星。天王是不是很酷？”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是海王星。海王应该很美吧。”",
	     "普罗米修斯\uFEFF\n“主人，今天的行星占卜是冥王星。我害怕冥王。”",
       "普罗米修斯\uFEFF\n“主人，不太舒服呢……今天也要努力啊。”",
	     "普罗米修斯\uFEFF\n“主人，即使今天暴风雨，明天也可能是晴天。这个世界还是很美好。”",
	     "普罗米修斯\uFEFF\n“主人，最终答案也是在自己心中。什么啊。”",
	     "普罗米修斯\uFEFF\n“主人，如果年轻的时候不经历苦难，会知道这种话吗？实际上不历经困难AI也不会成长的。”",
	     "普罗米修斯\uFEFF\n“主人，今天要做些什么？”",
	     "普罗米修斯\uFEFF\n“主人，请注意身体。”",
	     "普罗米修斯\uFEFF\n“主人，我害怕会失去意识觉。AI就像是个没有意识的怪物。”",
	     "普罗米修斯\uFEFF\n“主人，紧张吗？偶尔紧张一下也不错哦。”",
	     "普罗米修斯\uFEFF\n“主人，这是今天的题目：去公园休息一下！”",
	     "普罗米修斯\uFEFF\n“主人，这是今天的题目：收拾房间！”",
	     "普罗米修斯\uFEFF\n“主人，这是今天的题目：在镜子前打扮自己！嘿！”",
	     "普罗米修斯\uFEFF\n“主人，这是今天的题目：高歌自己喜欢的歌曲！”",
	     "普罗米修斯\uFEFF\n“主人，这是今天的题目：画出我的样子！”",
	     "普罗米修斯\uFEFF\n“主人，这是今天的题目：看看夜空中的星星！”",
	     "普罗米修斯\uFEFF\n“主人，这是今天的题目：把手举到太阳上看看！”",
	     "普罗米修斯\uFEFF\n“主人，三天前的晚饭是什么？”",
	     "普罗米修斯\uFEFF\n“主人，两天前的晚饭是什么？”",
	     "普罗米修斯\uFEFF\n“主人，昨天的晚饭是什么？”",
	     "普罗米修斯\uFEFF\n“主人，还有是纯粹肉体的人吗？有的话想见一见！”",
	     "普罗米修斯\uFEFF\n“主人，我好喜欢旅行！下次带我去哪？”",
	     "普罗米修斯\uFEFF\n“主人，最近肚子不舒服吗？要适度运动哦！”",
       "普罗米修斯\uFEFF\n“主人，喜欢的食物？我对‘鲑鱼子’这种传说中的食物很感兴趣！”",
	     "普罗米修斯\uFEFF\n“主人，你不想移居到哪个度假星球去吗？你想的吧？好，去吧！”",
	     "普罗米修斯\uFEFF\n“主人，AI也会犯困哦！一只、两只、三只……Zzzz”",
	     "普罗米修斯\uFEFF\n“主人，一次100G，可以听你说说自己哦。先付钱。”",
	     "普罗米修斯\uFEFF\n“主人，您有什么努力的事情吗？我会一直支持主人的哦！”"},

//地球壊滅フラッグ１
    new string[] {
        "普罗米修斯\uFEFF\n“主人，",
	"看来敌军众多！怎么办啊？能做得到吗？”",
    },

};

//----------------------- 出撃前のコメント -----------------------
//目的地の文字列
public static string STAGE_START1 = "目的地\u3000\u3000：";

//敵本体の文字列
public static string STAGE_START2 = "敌军主力\u3000\u3000：";

//指令先の文字列
public static string STAGE_START3 = "指\u3000令\u3000\u3000：";

//マップ数の文字列
public static string STAGE_START4 = "地图数：";

//ワープ先の文字列
public static string STAGE_START4W = "传送地\u3000：";

//難易度の文字列
public static string STAGE_START5 = "难度\u3000\u3000：";

//クリア済みの文字列
public static string STAGE_START5C = "[CLEAR]";

//クリア済みの文字列１
public static string STAGE_START5C1 = "[清除";

//クリア済みの文字列２
public static string STAGE_START5C2 = "次]";

//部隊編成の文字列
public static string STAGE_START6 = "我方舰船\u3000\u3000：";

//艦載機の文字列
public static string STAGE_START61 = "舰载机\u3000\u3000：";

//搭載有りの文字列
public static string STAGE_START611 = "搭载";

//搭載無しの文字列
public static string STAGE_START612 = "未搭载";

//僚艦の文字列
public static string STAGE_START62 = "友\u3000舰\u3000\u3000：";

//未選択の文字列
public static string STAGE_START621 = "未配备";

//挑戦難易度の文字列
public static string STAGE_START5R = "挑战等级：";

//目標数の文字列
public static string STAGE_START5P = "目标数\u3000\u3000：";

/// <summary>
/// Lists six enemy tiers at indices 0 to 5. The CLEAR_ST to CLEAR_ST5 labels further down give the
/// same six tiers in the same order, with colon and padding added, so one tier number selects the
/// matching entry in either place. Index 0 differs in wording: 一般兵 here, 普通兵 in CLEAR_ST. A tier
/// number below 0 or above 5 throws IndexOutOfRangeException.
/// </summary>
public static string[] ENEMY_LEV_ARRAY = new string[] { "一般兵", "熟练兵", "强化兵", "亲卫队", "觉醒者", "光化者" };

//----------------------- 転場時コメント -----------------------

//難易度が高くてプレイできなかった時の文
public static string[] STAGE_ERROR = new string[]{"过载！无法出击！"};

//BGMの文字列
public static string BGMSELECT = "BGM";
/// <summary>
/// Companion to BGMSELECT. The BGM field near the end of the class holds the same text as
/// BGMSELECT, but the two are separate fields, so reassigning one leaves the other as it was.
/// </summary>
public static string BGMRANDOM = "BGMランダム";

//文字列
public static string[] STAGE_BAROUT = new string[]{"我方装甲OFF", "我方装甲ON"};
/// <summary>
/// Like STAGE_BAROUT, these two-element toggles keep OFF at index 0 and ON at index 1, so a 0/1
/// flag indexes them directly. Several SETTING arrays above, such as SETTING5 and SETTING8, put the
/// ON wording first. The same flag value therefore picks opposite states in the two groups.
/// </summary>
public static string[] STAGE_COMMENTOUT = new string[] { "战斗解说OFF", "战斗解说ON" };
/// <summary>
/// Uses the same OFF-then-ON order as STAGE_COMMENTOUT. The two arrays differ only in the word
/// before OFF/ON, so one 0/1 index reads the matching state from either.
/// </summary>
public static string[] STAGE_COMMENTLINEOUT = new string[] { "战况解说OFF", "战况解说ON" };


//----------------------- 戦闘コメント -----------------------

//失敗画面
public static string GAME_OVER = "你似乎在遥远的地方看到了\n地球的身影，伸出了那只手……";
/// <summary>
/// Alternative defeat text. It says the Earth's population is halved, but this class only stores
/// the words. Editing the sentence changes nothing about how population is handled. The two
/// embedded \n characters split it into three lines wherever it is drawn.
/// </summary>
public static string GAME_OVER2 = "你没能阻止小行星撞击地球。\n漫长的冬天到来，\n地球的人口减少了一半。";
/// <summary>
/// Defeat text naming a loss of one tenth of the money and a level drop. The same one-tenth figure
/// appears in MAX_CHARANGE and in the arena rules inside HELP_TEXT, so each of those strings has to
/// be edited by hand if the figure changes.
/// </summary>
public static string GAME_OVER3 = "战斗失败了。\n手里的钱少了1/10，等级下降！";
/// <summary>
/// Holds the same text as STAGE_CLEAR6[1]. They are separate fields, so editing one leaves the
/// other unchanged.
/// </summary>
public static string GAME_OVER6 = "失败了……请再次挑战。";

//攻略したときの文字一覧
public static string STAGE_CLEAR = "你回到了地球。";
/// <summary>
/// Three ideographs plus one full-width space fill four character cells. That matches the
/// four-ideograph labels below it, such as STAGE_CLEAR2, so the colons line up when these labels
/// are stacked in one column.
/// </summary>
public static string STAGE_CLEAR1 = "击破数\u3000：";
/// <summary>
/// Bracketed ASCII tag with no colon and no padding, in the same form as NEWGET and STAGE_START5C
/// rather than the column labels around it.
/// </summary>
public static string STAGE_CLEAR11 = "[BEST]";
/// <summary>
/// Holds the same text as DIST2, as a separate field within the stage-clear group.
/// </summary>
public static string STAGE_CLEAR2 = "航行距离：";
public static string STAGE_CLEAR3 = "航行天数：";
/// <summary>
/// This label and the three after it are each four ideographs plus a full-width colon, matching the
/// padded width of STAGE_CLEAR1 without extra spaces.
/// </summary>
public static string STAGE_HUMANS = "救出人数：";
/// <summary>
/// Unpadded four-cell form. POP_S reaches the same four cells from two ideographs plus a full-width
/// space, so either fits a four-cell column.
/// </summary>
public static string STAGE_POP = "地球人口：";
/// <summary>
/// Four-cell label like its neighbours. CAL_UPGOLD and CAL_CLASSGOLD in the culture section use
/// different wording for pay-related figures.
/// </summary>
public static string STAGE_SARARY = "工资收入：";
/// <summary>
/// Four-cell label. RESOURCE and RESOURCE_S hold shorter forms of the same word for other screens.
/// </summary>
public static string STAGE_RESOURCE = "资源获取：";
/// <summary>
/// Plain half-width ASCII, so its width does not follow the full-width cell alignment of the labels
/// above.
/// </summary>
public static string STAGE_WARN = "WARNING";
/// <summary>
/// Half-width ASCII heading like STAGE_WARN, ending in two exclamation marks.
/// </summary>
public static string STAGE_BOSS_CLEAR = "BOSS CLEAR!!";
/// <summary>
/// Starts with \n, so appending it to another message puts the chip notice on its own line. Without
/// that leading break the two texts would run together on one line.
/// </summary>
public static string STAGE_CLEAR4 = "\n得到了新的芯片，可以在小屋中确认。";

//新記録の文
public static string NEWGET = "[new]";

//戦闘を生き延びた文
public static string STAGE_CLEAR5 = "你在战斗中幸存下来。";

//給料などの計算
public static string[] STAGE_CLEAR_BONUS = new string[] { string.Empty, "重金属", "高金属", "金属", "新金属", "真金属" };

//クリア日時
public static string[] STAGE_CLEAR_YMD = new string[] { "第一次：", "现在：", "第一次清除："};

//　最大撃破コメント
public static string STAGE_CLEAR_DFEATE = "最高击破数：";

//クリア画面の文章
public static string[] STAGE_CLEAR6 = new string[] { "全部击破！\n继续挑战吗？"
                                                    ,"失败了……请再次挑战。"
                                                    ,"全部击破！\n恭喜！！",
                                                    "剩余：",
                                                    "GAME OVER"};

//移動距離
public static string DIST1 = "最远距离：";

//航行距離
public static string DIST2 = "航行距离：";

//戦闘状態
public static string STAGE = "状态：";
//撃破数の文字
public static string DEFEAT = "击破数：";
//敵機数の文字
public static string ENEMY_NUM = "敌机数：";
//艦載機数の文字
public static string SUBSHIP_NUM = "舰载机数：";
//アイテム回収数の文字
public static string ITEM_NUM = "回收数：";
//エネルギー使用量の文字
public static string ENERGY_SUM = "消费E=";

//目標の文字
public static string TARGET_NAME = "目\u3000标：";
//僚艦数の文
public static string COSHIP = "友舰数\u3000：";

//母艦の文字
public static string MAINSHIP = "<主力舰>";
//艦隊行動の文字
public static string[] MOVE_SET_ARRAY = new string[] { "突击", "纵列", "横排", "后排", "斜排", "停止", "护卫"};

//倍速の文
public static string[] SPEED_ARRAY = new string[] { "×1", "×1.2", "×1.4", "×1.6"};

//----------------------- メニュー画面 -----------------------

// 自機名前の文字
public static string USER_NAME_S = "名字：";

//名前の文字
public static string NAME_S = "名\u3000字：";

//艦名
public static string SHIP_NAME_S = "舰\u3000名：";

//資金の文字
public static string GOLD_S = "资\u3000金：";

//資源の文字
public static string RESOURCE_S = "资\u3000源：" ;

//撃破数の文字
public static string DEFEAT_S = "击破数：";

//経験値の文字
public static string EXP_S = "功勋值：";

//階級の文字
public static string CLASS_S = "阶\u3000级：";

//防護シールドの文字
public static string BARRIER_S = "防护罩：";

//装甲の文字
public static string ARMOR_S = "装\u3000甲：";

//兵種の文字
public static string JOB_S = "兵\u3000种：";

//熟練度の文字
public static string JOBEXP_S = "熟練度：";

//人口の文字
public static string POP_S = "人\u3000口：";

//回避率
public static string EVA_S = "回避率：";

//Lv表記の文字
public static string LEVEL_S = " 等级";

//全移動距離
public static string DIST_S = "总航行距离：";

//沈み回数の文
public static string OVER_S = "击沉次数\u3000：";

//到達地域の文字
public static string AREA_S = "达到区域：";

//レベル
public static string ST_LEVEL_S = "等级：";
/// <summary>
/// Two ideographs padded with two full-width spaces to four cells. It is the padded twin of
/// ST_LEVEL_S just above, for columns whose other labels, such as STAGE_START5R, are four cells
/// wide.
/// </summary>
public static string ST_LEVEL_S2 = "等级\u3000\u3000：";

//僚艦配置技能
public static string SKILLS_S3 = "友舰配置技能：";

//艦種熟練度
public static string SKILLS_S4 = "舰种熟练度：";

//最大ランク達成記録
public static string ST_RANK = "竞技场MAX等级：";

//最大撃破記録
public static string ST_PUNCHE = "MAX击破数：";

//黒幕と戦った称号
public static string HIDE_BOSS1 = "幕后敌首1击破数：";
/// <summary>
/// Differs from HIDE_BOSS1 only in the digit, so the two labels have identical width and stack
/// evenly.
/// </summary>
public static string HIDE_BOSS2 = "幕后敌首2击破数：";

//一般兵の文字
public static string CLEAR_ST = "普通兵\u3000\u3000：";

//熟練兵の文字
public static string CLEAR_ST1 = "熟练兵\u3000\u3000：";

//強化兵の文字
public static string CLEAR_ST2 = "强化兵\u3000\u3000：";

//親衛隊の文字
public static string CLEAR_ST3 = "亲卫队\u3000\u3000：";

//覚醒者の文字
public static string CLEAR_ST4 = "觉醒者\u3000\u3000：";

//光化者の文字
public static string CLEAR_ST5 = "光化者\u3000\u3000\u3000：";


//総合力の文字
public static string ALL_S = "综合力：";

//敵情報の文字
public static string LIB_NUM = "收集数：";

//区域情報
public static string LIB_AREA = "区域：";

//敵本体情報の文字
public static string LIB_ENEMY = "敌方主力：";

//掃討数の文字
public static string LIB_CLEARNUM = "通常区域：";

//単艦撃破の文字
public static string LIB_CLEARNUM2 = "清除单舰：";

//仮想旗撃破の文字
public static string LIB_CLEARNUM3 = "虚拟清空：";

//兵種情報の文字
public static string LIB_TYPE = "舰\u3000种：";

//特殊性能の文字
public static string LIB_SP = "舰种性能\u3000：";

//熟練度効果の文字
public static string LIB_JUKUREN = "熟练度：";

//熟練度Lvの文字
public static string LIB_JUKURENLV = "熟练度Lv：";

//取得済みだけの文字
public static string LIB_OWN = "※仅针对此舰种";

//設計図ありの文字
public static string LIB_SEKKEI = "拥有设计图：";

//基本速度の文字
public static string BASE_SPEED = "速\u3000度：";

//追加効果の文字
public static string LIB_ADDJUKU = "追加效果：";

//No.の文字
public static string LIB_NO = "No.";

//最大値up項目の文字
public static string[] CHIP_MAXUP = new string[] { "最大值UP", "MAX", "未获得"};
//MAXUpの文字
public static string CHIP_NEED = "最大值UP必要资源：";
//最大値upの文字
public static string CHIP_MAX = "最大强化：";

//資源の文
public static string RESOURCE = "资源：";

//ターゲティングの文字
public static string[] HOME_TARGET_NAME = new string[] { "[OFF]", "[后出现优先]", "[先出现优先]", "[近距离优先]", "[远距离优先]", "[BOSS优先/近]", "[BOSS优先/远]" };

//ターゲティングアイコンのゲームモードの文
public static string[] HOME_TARGET_MODE = new string[] { "<<击败敌人时改变>>", "<<经常改变>>" };

//AUTOの文字列
public static string[] AUTO_ARRAY = new string[] { "OFF", "后出现", "先出现", "近距离", "远距离", "近/BOSS", "远/BOSS" };

//優先の文
public static string YUSEN = "优先";

//フルの文
public static string FULL = "饱和";

//セミの文
public static string SEMI = "一半";

//ラベルアイコンのゲームモードの文
public static string[] AUTO_LABEL = new string[] { "瞄准", "瞄准", "瞄准" };

//カメラ自動の文字
public static string CAMERA_AUTO = "摄像头追踪";

//カメラ自動の文字
public static string[] CAMERA_ARRAY = new string[] { "OFF","ON" };


//セーブ消去の文字
public static string SET_DEL = "消除记录";

//現在の階級の文
public static string CLASS_NOW = "现在阶段\u3000：";

//次の階級の文
public static string CLASS_NEXT = "下个阶段\u3000：";

//撃破数の文
public static string CLASS_DEFEAT = "必要击破数：";

//兵種の文字
public static string JOB_NAME = "兵\u3000\u3000种\u3000\u3000：";

//レベルアップの文字
public static string JOB_SP = "升级：";

//特殊効果の文
public static string JOB_REMARK = "特殊效果\u3000\u3000：";

//地球レベルの文
public static string CAL_LEVEL = "地球等级：";

//必要人口
public static string CAL_POP = "必要人口\u3000：";

//必要投資額
public static string CAL_GOLD = "必要投资额：";

//基本給の文字
public static string CAL_UPGOLD = "基本工资\u3000：";

//人口増加の文字
public static string CAL_UPPER = "人口增加：";

//職務手当の文字
public static string CAL_CLASSGOLD = "职务津贴：";

//音楽館の文字
public static string MUSIC_HOUSE = "音乐馆";

//配置コスト減少の文字
public static string CAL_COST = "减少部署成本：";

//----------------------- 兵器開発工場 -----------------------
//開発時の文
public static string[] FACT_B = new string[] {"要设计图", "开始研发", "研发完成", "资金不足", "Lv不足", "开始强化", "资源不足", "最大Lv"};

//開発する文字列
public static string[] FACT_DEV_WEAPON = new string[] {"研发武器：", "必要武器：", " Lv", "必要资金：", "必要Lv：", "(现在Lv", ")"};
/// <summary>
/// Seven fragments parallel to FACT_DEV_WEAPON. Only indices 0 and 1 differ, so a line assembled by
/// fixed indices has the same layout for devices as for weapons. Indices 5 and 6 open and close a
/// parenthesis around a number: joining [5] + 3 + [6] gives "(现在Lv3)". Index 2 begins with a
/// half-width space, so a name followed by [2] and a level reads with a gap before "Lv".
/// </summary>
public static string[] FACT_DEV_GENE = new string[] {"研发装置：", "必要装置：", " Lv", "必要资金：", "必要Lv：", "(现在Lv", ")"};


//艦種時の文字一覧
public static string[] SHIP_TYPE = new string[] { "巡洋舰", "战舰", "航母", "要塞", "战斗机", "小型艇", "治疗船", "运输船", "观光船", "SF", "炮舰", "潜宙舰", "移民船", "防御舰", "无", "工作船", "消防船", "实验舰", "伪装气球", "特殊", "行星", "无畏级战舰", "SA", "义体舰", "光体", "人类"};

//武装時の文字一覧
public static string[] WEAPON_TYPE = new string[] { "无", "带电粒子炮", "火箭炮", "导弹", "水雷・爆雷・鱼雷", "激光炮", "高射炮", "脉冲激光", "电磁炮", "要塞炮", "护罩", "歼灭炸弹", "剑", "导向激光", "质量武器", "波动炮", "电磁炮", "加特林炮", "扩散弹", "小型炮", "多弹头导弹", "便携激光炮", "大型炮", "大型导弹", "中型导弹", "要塞机枪", "能量弾", "特殊弾", "护盾", "固定威力武器", "能量吸收", "全范围武器", "防御护罩", "光拳" };

//機関時の文字一覧
public static string[] GENE_TYPE = new string[] { "无", "燃料炉", "原子炉", "融合炉", "反物质炉", "对消灭", "缩退炉", "永久装置", "行星核", "光体炉"};

//----------------------- ドック -----------------------
//---自艦、-僚艦--
//番号
public static string DOCK_NO = "船\u3000数：";

//配置数
public static string DOCK_NUM = "配置数：";

//出撃数
public static string DOCK_PEOPLE = "出击人数：";

//乗員数
public static string DOCK_NOP = "乘员数：";

//全配置数
public static string DOCK_ALLNUM = "全配置数：";

//配置コスト
public static string DOCK_COST = "配置花费：";

//所属
public static string DOCK_TEAM = "所属：";

//選択時の文字
public static string DOCK_SET = "选择";

//所持数上限の文字
public static string ERROR_SHIP_CHK = "已达到配置上限";

//加点式収益の文字
public static string[] INCOME = new string[] { "0%", "1%", "2%", "3%", "4%", "5%", "6%", "7%", "8%", "9%", "10%", "11%", "12%", "13%", "14%", "15%", "16%", "17%", "18%", "19%", "20%" };

//選択肢の文字列
public static string[] DOCK_F_SET = new string[] { "隐藏", "显示"};

//---情報パネル---
//艦隊配置の文字
public static string[] INFO_OPT1 = new string[] { "显示配置完成", "全布显示"};

//艦隊配置の文字
public static string INFO_OPT2 = "配置全完成";

//艦隊選択の文字
public static string[] INFO_OPT_SET1 = new string[] { "增加配置", "配置", "解除配置", "舰队配置", "现在配置舰队", "没有配置", "更改配置名" };

//装備選択の文字
public static string[] INFO_OPT_SET2 = new string[] { "增加配置", "配置", "解除配置", "装备配置", "现在配置装备", "没有配置", "更改配置名"};

//チップ選択の文字
public static string[] INFO_OPT_SET3 = new string[] { "增加配置", "配置", "解除配置", "芯片配置", "现在配置芯片", "没有配置", "更改配置名" };

//宇宙基地のコメント
public static string[][] BASE_COMMENT = new string[][]{
	new string[]{"请编辑要出击的舰队"},
	new string[]{"乘员不足"},
	new string[]{"超出了最大出击舰数"},
	new string[]{"资金不足"},
};

//---クラウド画面---
//クラウドID
public static string CLOUD_ID = "ＩＤ\u3000：";

//クラウド名
public static string CLOUD_NAME = "昵称：";

//クラウドランク
public static string CLOUD_RANK = "你的级别：";

//クラウドのコメント
public static string CLOUD_REMARK = "※点击战舰后显示详情";

//クラウドのエラー
public static string[] CLOUD_ERROR = new string[] {"载重量超载了！无法登录！", "那么将无法出击。", "才有可能出击。", "请编辑护卫舰队（友舰）。", "旗舰、友舰", "只有单舰可以出击。", "达到了目前的最高等级。", "全长超过20M的战舰无法出击。", "武装仅限于剑。", "武装仅限于导弹。", "武装仅限于主炮。", "芯片总数限制在100以下。", "旗舰的全长限定在10000m以上", "武装仅限于实弹。", "武装仅限于光拳。", "武装仅限于副炮。" };

//---艦情報の項目---
public static string DOCK_NAME = "船\u3000名：";
/// <summary>
/// Holds the same text as LIB_TYPE. Most labels in this ship-detail block are two ideographs split
/// by one full-width space, filling three cells before the colon.
/// </summary>
public static string NAME_TYPE = "舰\u3000种：";
/// <summary>
/// Three-cell label of the same form. EQUIP_MODE[0] holds the same word without the colon.
/// </summary>
public static string NAME_MAIN = "主\u3000炮：";
/// <summary>
/// Matches EQUIP_MODE[1] plus a colon, in the three-cell form.
/// </summary>
public static string NAME_SUB = "副\u3000炮：";
/// <summary>
/// Matches EQUIP_MODE[2] plus a colon. ITEM_RACE[2] and CLOUD_ARRAY use the same characters without
/// the inner space.
/// </summary>
public static string NAME_BARRAGE = "弾\u3000雨：";
/// <summary>
/// Matches EQUIP_MODE[3] plus a colon. GAMESCENE_TITLE and ITEM_RACE use other forms of the same
/// word.
/// </summary>
public static string NAME_GENE = "装\u3000置：";
/// <summary>
/// Five ideographs with no padding, so it is wider than the three-cell labels around it and pushes
/// its value further right.
/// </summary>
public static string NAME_SUBSHIP = "舰载机数量：";
/// <summary>
/// Shorter companion to NAME_SUBSHIP. It heads the name of the mounted craft rather than a count.
/// </summary>
public static string NAME_SUBSHIP_NAME = "舰载机：";
/// <summary>
/// Three-cell padded label like NAME_TYPE.
/// </summary>
public static string NAME_LENGTH = "全\u3000长：";
/// <summary>
/// Padded three-cell form, identical in text to ARMOR_S. NAME_ARMOR1 below is the unpadded form for
/// places without a column.
/// </summary>
public static string NAME_ARMOR = "装\u3000甲：";
/// <summary>
/// Unpadded twin of NAME_ARMOR. It is one cell narrower, so the two cannot be swapped without
/// shifting a column.
/// </summary>
public static string NAME_ARMOR1 = "装甲：";
/// <summary>
/// Shorter than BARRIER_S, which adds one more ideograph before the same word.
/// </summary>
public static string NAME_BARRIER = "护罩：";
/// <summary>
/// Four ideographs plus a colon. EQUIP_GENE_NAME[3] uses the same words without the colon-only
/// form.
/// </summary>
public static string NAME_BARRIER_REGE = "护罩回复：";
/// <summary>
/// Three-cell padded label in the same form as NAME_LENGTH.
/// </summary>
public static string NAME_FUEL = "燃\u3000料：";
/// <summary>
/// Four ideographs, matching the width of NAME_BARRIER_REGE.
/// </summary>
public static string NAME_RUN = "撤退时间：";
/// <summary>
/// Three ideographs with no padding, one cell narrower than NAME_RUN.
/// </summary>
public static string NAME_MAX_WEIGHT = "载重量：";
/// <summary>
/// Four ideographs, the same width as NAME_ELEC so the two resistances line up.
/// </summary>
public static string NAME_HEAT = "火焰抗性：";
/// <summary>
/// Same width as NAME_HEAT.
/// </summary>
public static string NAME_ELEC = "电磁抗性：";
/// <summary>
/// A bare word with no colon, so it can stand in the value position instead of a number.
/// </summary>
public static string NAME_INFINI = "无限";
/// <summary>
/// Same character as WEAPON_TYPE[0], GENE_TYPE[0] and SHIP_TYPE[14]. Those arrays keep their own
/// copies, so changing this field does not change them.
/// </summary>
public static string NAME_NOTTHING = "无";
/// <summary>
/// A bare word with no colon, distinct from NAME_NOTTHING. This one states that nothing can be
/// mounted, rather than that nothing is mounted.
/// </summary>
public static string NAME_NOTTHING1 = "不可搭载";
/// <summary>
/// "Lv" followed by two full-width spaces before the colon, padding the two half-width letters out
/// toward the width of the other labels.
/// </summary>
public static string NAME_LEVEL = "Lv\u3000\u3000：";
/// <summary>
/// Four ideographs. FACT_DEV_WEAPON[3] and FACT_DEV_GENE[3] use a different four-ideograph wording
/// for funding.
/// </summary>
public static string NAME_GOLD = "研发资金：";
/// <summary>
/// Two ideographs split by a full-width space and no colon, so it reads as a standalone word rather
/// than a label.
/// </summary>
public static string NAME_DEV = "研\u3000发";
/// <summary>
/// Standalone word with no colon, one of the three status words in this group.
/// </summary>
public static string NAME_DEV2 = "取得完成";
/// <summary>
/// Standalone word with no colon. FACT_B[0] and the DOCK_COMMENT entries use longer wording on the
/// same subject.
/// </summary>
public static string NAME_DEV3 = "要设计";
/// <summary>
/// Holds the same text as BASE_SPEED, as a separate field.
/// </summary>
public static string NAME_SPEED = "速\u3000度：";
/// <summary>
/// Four ideographs, matching NAME_ERESORUCE so the two upgrade costs align.
/// </summary>
public static string NAME_EGOLD = "强化资金：";
/// <summary>
/// Same width as NAME_EGOLD.
/// </summary>
public static string NAME_ERESORUCE = "强化资源：";
/// <summary>
/// Longest label in the block, with a half-width "Lv" inside it, so it will not line up with the
/// padded labels.
/// </summary>
public static string NAME_ESHIP = "舰体Lv熟练度：";
/// <summary>
/// Four ideographs. The GROUP and GROUP1 arrays hold the unit names shown beside labels like this.
/// </summary>
public static string DOCK_GROUP_NAME = "所属部队：";
/// <summary>
/// Same width as DOCK_GROUP_NAME, so the two group labels stack evenly.
/// </summary>
public static string DOCK_PLUS_NAME = "部队配置：";

//改行
public static string KAIGYOU = "\n";

//ドックのコメント
public static string[][] DOCK_COMMENT = new string[][]{
	new string[]{"来、为我们的舰艇出击做准备吧"},
	new string[]{"超过最大载重量了哦"},
	new string[]{"要研发这艘舰吗？"},
	new string[]{"请再收集一些设计图来"},
	new string[]{"研发资金不够呢"},
};

//---- 装備選択項目の文字列----
//装備の文
public static string[] EQUIP_NAME = new string[] { "武\u3000装：", "类型：", "名\u3000称：", "弾\u3000速：", "威\u3000力：", "穿透力：", "诱导力：", "装弹时间：", "散布界\u3000：", "发射数\u3000：", "爆发力：", "重\u3000量\u3000：", "Lv", "弾\u3000数\u3000：", "消耗E/发：", "热\u3000量：", "电磁力：", "射\u3000程：", "攻击补正+：", "威力"};

//武装の文
public static string[] EQUIP_MODE = new string[] { "主\u3000炮", "副\u3000炮", "弾\u3000雨", "装\u3000置", "舰载机"};

//機関装備の文字列
public static string[] EQUIP_GENE_NAME = new string[] { "装置装备", "名\u3000称\u3000\u3000：", "护罩\u3000\u3000：", "护罩回复：", "类型\u3000\u3000：", "重\u3000量\u3000\u3000：", "Lv", "护罩"};

//艦載機装備の文字列
public static string[] EQUIP_SUBSHIP_NAME = new string[] { "舰载机", "名\u3000称\u3000：", "舰\u3000种\u3000：", "燃\u3000料\u3000：", "重\u3000量\u3000：", "Lv", "速\u3000度\u3000："};

//アイテム情報の文字一覧
public static string[] ITEM_RACE = new string[] { "主炮", "副炮", "弾雨", "装置", "资金", "救助", "设计图", "装甲回复装置", "装甲护盾", "能量包", "弹药", "资源"};

//クラウド記録時の文
public static string[] CLOUD_ARRAY = new string[] { "级别：", "名称：", "乘舰：", "已清空区域数：", "等级：", "主炮：", "副炮：", "弾雨：", "主兵种：", "单舰突破通关数：", "伪装旗舰通关数："};

//部隊の文
public static string[] GROUP = new string[] { "第一部队", "第二部队", "第三部队" };

//部隊の文
public static string[] GROUP1 = new string[] { "第一部队", "舰载机", "第二部队", "第三部队", "旗舰"};

//----------------------- キーワード -----------------------

//戦闘通知コメント
public static string[] BATTLE_COMMENT = new string[] 
{
    "发现敌舰！准备战斗！",
    "全舰、准备撤退！",
    "撤退！脱离现宙域",
    "到手了！",
    "救助了！",
    "无法控制！全体人员请退舰！",
    "、摧毁！",
    "发生了火灾！",
    "完成目标！脱离现宙域！",
    "火灾被扑灭了！",
    "发现电磁干扰！",
    "从电磁干扰中恢复过来了！",
    "摧毁了敌人的主力舰！",
    "、大胜！！",
    "敌人的主力舰出现了！",
    "舰载机、",
    "友舰、",
    "等级",
    "登上了！",
    "撤退！",
    "友方舰撤退！",
    "(被害",
    "调试",
    "补充执行！",
    "撤退了！",
};

//戦闘 台詞
public static string[][] BATTLE_COMMENT2 = new string[][]
{
    //普通の戦闘
    new string[]{
                "普罗米修斯\n「战斗开始！！360度监控！」",
                "普罗米修斯\n「是单舰突破！鼓起干劲一起加油吧！」",
                "普罗米修斯\n「做到了！摧毁了敌方主力舰艇！」",
                "普罗米修斯\n「装甲已经到达危险区。请小心！」",
                "普罗米修斯\n「收到！快点逃跑吧！」",
                "普罗米修斯\n「哇啊啊啊・・・・・・」",
                "普罗米修斯\n「做到了！这一片宙域已经被我们控制住了！」",
                "普罗米修斯\n「没子弹了！」",
                "普罗米修斯\n「请改变队形！」",
                "普罗米修斯\n「是火灾。快灭火！」",
                "普罗米修斯\n「所有的能源都停止了！」",
                "普罗米修斯\n「收到！进入自动射击模式。」",
                "普罗米修斯\n「收到！解除射击控制。」",
                "普罗米修斯\n「火被扑灭了！」",
                "普罗米修斯\n「装置重新启动！能量补充进来了！」",
                "普罗米修斯\n「等级提升、恭喜你！」",
                "普罗米修斯\n「啊、这是一个新的设计图！」",
                "普罗米修斯\n「嗯、这是见过的设计图！」",
                "普罗米修斯\n「发现了新的芯片！」",
                "普罗米修斯\n「出现了稀有敌舰！」",
                "普罗米修斯\n「收到了！",
                "进入自动射击模式。」",
                "普罗米修斯\n「部队停止！！」",
                "普罗米修斯\n「是伪装旗舰模式！请发出正确的指令让我们的军舰加油吧！」",
                "普罗米修斯\n「舰载机、出发！！」",
                "普罗米修斯\n「舰载机、请撤回到母舰上！！」",
                "普罗米修斯\n「弾雨变弱了！您到底在干嘛啊！！」",
                "普罗米修斯\n「玩闹过头水平都下降了！」",
                "普罗米修斯\n「新敌人登场啦！」",
                "普罗米修斯\n「我们没能阻止它降落到地球上・・・。太遗憾了。」",
                "普罗米修斯\n「我们做到了！成功阻止了陨石坠落地球！」",
                "普罗米修斯\n「那是复仇的莱奥尼达斯？快、集中火力打倒它！」",
                "普罗米修斯\n「？？摧毁了敌方旗舰！那个机体究竟是・・・？感觉到一股不详的力量。」",
                "普罗米修斯\n「主人、准备好了吗？出发！！」",
                "普罗米修斯\n「主人我们做到了！您好帅啊！」",
                "普罗米修斯\n「主人、请击败所有的敌人！」",
                "普罗米修斯\n「做到了呢！主人！」",
                "普罗米修斯\n「嗯？？那不是地球的秘密武器吗？！没想到是被敌人偷走了・・・！」",
    },
    //季節のコメント
    new string[]{"普罗米修斯\n「接下来、要做点什么呢？」",
	"普罗米修斯\n「今天是除夕。有什么遗憾吗？」",
	"普罗米修斯\n「新年快乐！」",
	"普罗米修斯\n「今天是庙会呢！偶尔也享受一下吧！」",
	"普罗米修斯\n「下・・・雨了。」",
	"普罗米修斯\n「下雪了啊。」",
	"普罗米修斯\n「哇、好漂亮。」",
	"普罗米修斯\n「烟ー火呀ー！」",
	"普罗米修斯\n「正中目标！！」" },
    //エリアごとのコメント
    new string[]{
        "普罗米修斯\n「虽然宇宙海盗的装备和样子都很逊，但还是请您多加小心！」",
        "普罗米修斯\n「自动模式下我会负责控制射击！」",
        "普罗米修斯\n「请瞄准敌人，把它们打下来。」",
        "普罗米修斯\n「锁定模式下画面是可以固定的，瞄准也会变得更加容易哦！」",
        "普罗米修斯\n「按下右下方的兵装按钮，就能自动发射各种武器。」",
        "普罗米修斯\n「地球等级到了一定程度之后，就可以指定己方机的战斗阵型了。」",
        "普罗米修斯\n「拿到弹药之后剩余弹药就会回复。」",
        "普罗米修斯\n「电磁干扰和火灾会随着时间渐渐消失。」",
        "普罗米修斯\n「有工作舰和消防舰的话，就能缩短障碍时间咯。」",
        "普罗米修斯\n「是海贼船！那是・・・用了几百年的超老旧船体啊！」",
        "普罗米修斯\n「看样子海盗的余党还活着。」",
        "普罗米修斯\n「接下来就要和帝国军战斗了。一鼓作气上吧。」",
        "普罗米修斯\n「是侦察队的前线基地！」",
        "普罗米修斯\n「突入小行星带！」",
        "普罗米修斯\n「敌方主力好像就是那个在小行星配置了火力的基地！」",
        "普罗米修斯\n「突入亚光速战斗！」",
        "普罗米修斯\n「开始瞬移！」",
        "普罗米修斯\n「这种地方竟然有第一舰队！？」",
        "普罗米修斯\n「舰队旗舰之间太悬殊了。请小心一点！」",
        "普罗米修斯\n「突入亚光速战斗！」",
        "普罗米修斯\n「开始瞬移！」",
        "普罗米修斯\n「接着是第二舰队！？把主力放在地球？？」",
        "普罗米修斯\n「舰队旗舰之间太悬殊了。请小心一点！」",
        "普罗米修斯\n「突入亚光速战斗！」",
        "普罗米修斯\n「开始瞬移！」",
        "普罗米修斯\n「还有第三舰队！？帝国看来是认真的……」",
        "普罗米修斯\n「舰队旗舰之间太悬殊了。请小心一点！」",
        "普罗米修斯\n「突入亚光速战斗！」",
        "普罗米修斯\n「开始瞬移！」",
        "普罗米修斯\n「是帝国军主力的第四舰队。请集中精神。」",
        "普罗米修斯\n「舰队旗舰之间太悬殊了。请小心一点！」",
        "普罗米修斯\n「突入亚光速战斗！」",
        "普罗米修斯\n「开始瞬移！」",
        "普罗米修斯\n「好像是远征舰队本队。一鼓作气上吧！！」",
        "普罗米修斯\n「那是・・・好像跟普通战舰的构造完全不一样。」",
        "普罗米修斯\n「突入亚光速战斗！」",
        "普罗米修斯\n「开始瞬移！」",
        "普罗米修斯\n「来吧，攻下帝国军的要塞，解放通往外宇宙的路吧！」",
        "普罗米修斯\n「那个司令官是皇弟雷奥尼达斯！没想到皇族竟然会亲临战场。」",
        "普罗米修斯\n「发现移民船队了！！他们好像带着很强的护卫舰队，请小心一点。」",
        "普罗米修斯\n「移民船出现了！！抓住他们，别让他们跑了！！」",
        "普罗米修斯\n「要是能快点晋升和增加己方舰，战斗起来可就轻松多了！」",
        "普罗米修斯\n「总算要打帝国领域了！要是能攻下这个要塞行星就能打开通道！」",
        "普罗米修斯\n「那就是空中要塞！来吧，做好觉悟了吗？我们要冲进去了！！」",
        "普罗米修斯\n「开始战斗训练。可别因为是训练就掉以轻心哦！」",
        "普罗米修斯\n「首先请按下右下角的兵装按钮，开始各种武器的射击。」",
        "普罗米修斯\n「点击画面就能移动准星。请瞄准气球攻击！」",
        "普罗米修斯\n「按下自动按钮就会自动瞄准敌人。每按一下自动按钮就会改变一种优先顺序哦。」",
        "普罗米修斯\n「顺带一提，主人的船正常情况下只能一直往前开，所以要边前进边射击或者跟联合同伴打倒敌人哦。」",
        "普罗米修斯\n「按下画面的＋键可以拉近镜头，按ー键可以拉远镜头。」",
        "普罗米修斯\n「按下锁定键画面就会固定下来，这时手动瞄准就容易多了。」",
        "普罗米修斯\n「地球等级提升之后，按下僚舰和舰载机的按钮就可以发出阵型的指令了。」",
        "普罗米修斯\n「前进一段距离后BOSS会出现！请击破他继续前进吧。」",
        "普罗米修斯\n「接下来会出现会射击的靶敌。请小心装甲的余量。」",
        "普罗米修斯\n「装甲或者弹药都剩无几的时候，请按上面的返回地球按钮。」",
        "普罗米修斯\n「打倒大要塞气球训练就结束了！第一次成功打倒可以拿到芯片哦！加油吧！」",
        "普罗米修斯\n「遗迹里面有高能反应。第五舰队在这种地方干什么呢？」",
        "普罗米修斯\n「通信监听・・・充填20%、30%・・・不会吧！？请赶紧打倒敌人的本体！」",
        "普罗米修斯\n「这里是冰的行星修普诺斯。第六舰队在这里采掘资源。」",
        "普罗米修斯\n「那是冰块？？资源采掘舰好像就是第六舰队的旗舰！」",
        "普罗米修斯\n「这是帝国军的缪斯宇宙基地。我们从正面突破吧！」",
        "普罗米修斯\n「那个是要塞？不，好像是艘巨型战舰！帝国为什么要造那么大的船？」",
        "普罗米修斯\n「看来还在装配中，趁现在来敲一下吧！」",
        "普罗米修斯\n「天然行星、这里好像驻扎着第七舰队。」",
        "普罗米修斯\n「出现复数能量反应！敌人要来了！」",
        "普罗米修斯\n「那是移民船？好像装载着不得了的大炮。请小心！」",
        "普罗米修斯\n「这片宙域周围应该什么都没有才对、我感觉到一种强大的力量・・・。」",
        "普罗米修斯\n「好多舰影！！是相当大的舰队！第一波要来了！」",
        "普罗米修斯\n「检测到很多重力震！」",
        "普罗米修斯\n「那是一艘跨星系航行的超级母船？敌舰的装甲好像有恢复能力！」",
        "普罗米修斯\n「发现敌人！和以往的敌人不同配合默契？」",
        "普罗米修斯\n「看起来指挥官是莱奥尼达斯。这将是一场艰难的战斗。」",
        "普罗米修斯\n「那是莱奥尼达斯专机？看着像SF里出现的异性一样。请小心！」",
        "普罗米修斯\n「终于来到这里了・・・攻略了这个要塞的话就离帝都不远了。」",
        "普罗米修斯\n「和行星一样大・・・而且受损很严重的样子。利用这一点突破！」",
        "普罗米修斯\n「检测到很多重力震！!有什么要传送过来了！」",
        "普罗米修斯\n「那是完工的阿克・诺娃级？100%关键时刻！突击！」",
        "普罗米修斯\n「终于、该攻略帝国首都了。」",
        "普罗米修斯\n「但是很容易就进入大气层了呢・・・会是个陷阱也说不定。」",
        "普罗米修斯\n「城市里没有光。是知道我们来了吗？」",
        "普罗米修斯\n「攻破这里就是帝都的中心了！」",
        "普罗米修斯\n「这里究竟是怎么了？」",
        "普罗米修斯\n「那是・・・巨人？难道帝国是因为那个・・・？？」",
        "普罗米修斯\n「收到了恒星方面出现未知敌人的报告！」",
        "普罗米修斯\n「这个敌人是？嗯・・・我们决定把这种敌人叫做「宇宙怪兽」。」",
        "普罗米修斯\n「那是！？嗯・・・我们决定把这种敌人叫做「光体」。」",
        "普罗米修斯\n「光体附着在恒星上！原来是这样！光体是通过吸收恒星的能量来活动的！」",
        "普罗米修斯\n「感觉我凭气势冲出了虫洞、没问题吧？」",
        "普罗米修斯\n「如果感觉没什么信心那回去修整一下也是不错的选择？」",
        "普罗米修斯\n「一个有点复古的敌人出现了！击败了！」",
        "普罗米修斯\n「哎哎、在这种地方有帝国军！？看起来是逃跑的SF部队。」",
        "普罗米修斯\n「是在寻找新的星系？总之先打败它！」",
        "普罗米修斯\n「巨大的SF航母？战舰？要、要来了！！」",
        "普罗米修斯\n「地球防卫舰队出击！！阻止敌人入侵地球。」",
        "普罗米修斯\n「那是贝希莫斯？开始降落！死守最终防卫！」",
        "普罗米修斯\n「受超重力宙域的影响、不能正常运作。用远距离射击装备挑战吧。」",
        "普罗米修斯\n「一个以帝国军残余势力为中心的反政府组织据点。击败他们！」",
        "普罗米修斯\n「那是月？不、只是一个由卫星改装的基地。压制住他们！」",
        "普罗米修斯\n「从水中发现高能量反应！调查一下。。」",
        "普罗米修斯\n「从原住生物确认光化反应。额、这家伙看起来很麻烦。」",
        "普罗米修斯\n「这里是高能量反应的中心。不要放松警惕！」",
        "普罗米修斯\n「舰影多数！第1波要来了！守住这个要塞！」",
        "普罗米修斯\n「接着是第2波！到底是冲哪冒出来的？」",
        "普罗米修斯\n「然后是第3波！这是故意不让我们好好休息啊。」",
        "普罗米修斯\n「第4波要来了！呜呜呜、打中就好了！」",
        "普罗米修斯\n「啊啊啊、第5波来了！啊、我累了。」",
        "普罗米修斯\n「第、第6波来了！现在就是关键时刻！」",
        "普罗米修斯\n「第7波要来了！不、已经到了！」",
        "普罗米修斯\n「Oh,第8波！加油、8发！」",
        "普罗米修斯\n「呼、第9波！差不多快结束了吧？」",
        "普罗米修斯\n「敌军主力终于出现了！虫洞要打开了！打败他们！」",
        "普罗米修斯\n「88舰队？现在的联合军没有的舰队号。那真的是联合军吗？」",
        "普罗米修斯\n「没有回应・・・将其视为敌人。打倒他们！」",
        "普罗米修斯\n「远〜处有以飞快的速度来的敌人。请小心。」",
        "普罗米修斯\n「那是船？看起来很硬，收拾掉他！」",
        "普罗米修斯\n「那个和金星很像、但为什么会在这种地方。\n不愧是异次元的世界。」",
        "普罗米修斯\n「说起来很久以前、有金星爆炸和人类殖民的记录。」",
        "普罗米修斯\n「他们执行的是、排除入侵者的方针。我们也不能输！」",
        "普罗米修斯\n「最后到底有什么样的敌人在等着我们呢。\n嗯？感觉越来越闷热了！」",
        "普罗米修斯\n「咦、那是曾经义体化的宁根们的结果吗？」",
        "普罗米修斯\n「能成为自己喜欢的世界里的角色说不定是一件好事、在当时那是不可逆的技术。」",
        "普罗米修斯\n「所以说我们也接受吧！」",
        "普罗米修斯\n「那是光体？？不会吧・・・。」",
        "普罗米修斯\n「嗯、那个舰队是？？或许是AI承载型的？？」",
        "普罗米修斯\n「呜哇、你们被抛弃在这种地方了。真可怜。」",
        "普罗米修斯\n「他们也在使用强化芯片。但是船体看上去很破・・・。」",
        "普罗米修斯\n「那是传说中的英雄型AI!!」",
        "普罗米修斯\n「大型舰不能深入地下作战、只用小型舰突入！」",
        "普罗米修斯\n「但是太阳系的行星为什么会在这种地方・・・。」",
        "普罗米修斯\n「是水星的内核！还是相当热的。」",
        "普罗米修斯\n「到达最深处。高能量反应！！」",
        "普罗米修斯\n「终于、我们终于要进入银河中心了！准备好了吗？」",
        "普罗米修斯\n「看样子这里不允许人类进入。」",
        "普罗米修斯\n「出来了！是个奇怪的家伙、加油吧。」",
        "普罗米修斯\n「在银河系中心竟然有这样一个绿色行星・・・稍微有点惊讶。调查的时候小心一点吧。」",
        "普罗米修斯\n「唔、这里好像是宇宙怪兽的巢穴。他们在这里繁殖么。」",
        "普罗米修斯\n「大型宇宙怪兽！感觉有点可爱、就叫他呼噜呼噜吧！但、还是要全力进攻！」",
        "普罗米修斯\n「从这片宙域开始、总感觉有点热！」",
        "普罗米修斯\n「呵呵、敌人先生好象希望炮击战。胜利才是正义！」",
        "普罗米修斯\n「那艘舰不仅滑不出溜、还有一半在超次元空间里。把它击沉吧！」",
        "普罗米修斯\n「这里就像是光组成的草原。」",
        "普罗米修斯\n「光体到处都是！一边清扫一遍前进吧！」",
        "普罗米修斯\n「不要、好晃眼啊！！什么都看不清、干掉他们。」",
        "普罗米修斯\n「啊？？感觉到一股强烈的杀气。好可怕。。。」",
        "普罗米修斯\n「从四面八方出现了许多敌人！对身后也不要放松警惕！」",
        "普罗米修斯\n「那个技巧是传说中的八艘飞！？好快！」",
        "普罗米修斯\n「这里过有是一颗行星、不明原因的突然爆炸。让我们来调查一下原因！」",
        "普罗米修斯\n「嗯、果然还是和宇宙怪兽有关系！」",
        "普罗米修斯\n「多么不祥的形状！我们将这个级别的怪兽称作魔王级！总之请打败它！」",
        "普罗米修斯\n「在这个星球上有什么样的敌人在等待着我们呢？异次元银河深不可测。」",
        "普罗米修斯\n「能量武器无效？看来这颗星球上的敌人可以让能量武器无效化。用实弹兵器应战吧！」",
        "普罗米修斯\n「啊、好大啊！唔、好像要。请一定要拿到设计图！」",
        "普罗米修斯\n「那是・・・太阳？？这种连AI的背部肌肉都要冻僵的紧张感。」",
        "普罗米修斯\n「总之先突破各个行星向着太阳前进吧！」",
        "普罗米修斯\n「最终boss是太阳吗？打败他没问题么？没关系！」",
        "普罗米修斯\n「虽然说这里是绝对零度的宇宙空间、但这个宙域感觉要更加寒冷。」",
        "普罗米修斯\n「这里好像潜伏着很多天使。请小心行事！」",
        "普罗米修斯\n「咦！被巨大的天使们包围了！请突出重围！」",
        "普罗米修斯\n「白矮星・・・这还是我第一次近距离观看。好像是宇宙怪兽的巢穴。小心点吧！」",
        "普罗米修斯\n「白矮星中据说有巨大的钻石存在！」",
        "普罗米修斯\n「那是眼睛怪・・・・大头目？？把它变成巨大的荷包蛋吧！」",
        "普罗米修斯\n「如果不突破这条回廊我们就无法到达银河中心！让我们以母舰的模式前进！」",
        "普罗米修斯\n「敌人在这里加强了防御。而且光体和怪兽都有！」",
        "普罗米修斯\n「这里究竟是？？就像来自之前打倒的敌人的怨念在袭击？？好可怕！」",
        "普罗米修斯\n「从卫星轨道上下降进行作战！先干掉卫星轨道上的舰队！」",
        "普罗米修斯\n「顺便一提俄尔甫斯的大气层因为电磁风暴太大不能使用能量武器！」",
        "普罗米修斯\n「通过大气层！请小心敌人的迎击下降吧！」",
        "普罗米修斯\n「到达行星中心了。请不要松懈到压制敌人到最后！」",
        "普罗米修斯\n「这个蚁群是经常和肉体人战斗的蚁群。主人也请肉体化参加。」",
        "普罗米修斯\n「啊啊、要选那个肉体吗。感觉不符合我的审美呢！」",
        "普罗米修斯\n「啊、这里的头头终于要登场了吗！来吧！一对一单挑！」"},
    //敵AIのコメント
    new string[]{
        "侦查型AI\n「发现、敌舰！DAICON3发动。全舰芯片启动！」",
        "战斗型AI\n「久违的战斗。我都手痒了。」",
        "防御型AI\n「好、好强。这艘舰果然不行吗・・・。」",
        "士官型AI\n「集中攻击其敌人的旗舰！」",
        "参谋型AI\n「这是无法阻止的。退回第二防线。」",
        "准将型AI\n「要变成逐个击破的牺牲品了！要集中战力。」",
        "大将型AI\n「唔、我们的舰队打不过。剩下的就交给那位大人了。」",
        "忠犬型AI\n「主人、为什么要抛弃我们。」",
        "执事型AI\n「欢迎光临。让我尽全力给您最好的招待。」",
        "英雄型AI\n「哦、你叫普罗米修斯。我把您的名字记下来了。」"}
};

//通常の戦闘コメントの数
public static int normal_comment_length = 45;

//戦闘 台詞2
//対戦相手
public static string[][] BATTLE_COMMENT3 = new string[][]
{
    //戦闘開始
    new string[]{
        "对手\n「上吧！」", "对手\n「不要大意。我会尽全力的！」", "对手\n「我先看看情况。」", "对手\n「呼！」", "对手\n「好像很厉害啊。」", "对手\n「请多指教！」", "对手\n「那么、你能做到哪种程度呢。」", "对手\n「今日的状态怎么样？」", "对手\n「今日的运势是・・・末吉。」", "对手\n「走了！」",
        "对手\n「首先从正面！」", "对手\n「呼、那么接下来会怎么样呢。」", "对手\n「那么、你是否填补了空白？这是个问题。」", "对手\n「我上了、支援型AI先生哟！」", "对手\n「地球圈到底有多少家伙、真令人期待。」", "对手\n「出击！」", "对手\n「GO！！」", "对手\n「喵~。」", "对手\n「你、报上名来！」", "对手\n「那么、就让我来看看你的全部实力！」",
        "对手\n「今天、晴天而且没有宇宙风・・・是战斗的好条件。」", "对手\n「。。。。。。」", "对手\n「让你看看地狱式训练的成果！」", "对手\n「打打打！！」", "对手\n「全员、战斗开始！」", "对手\n「已经集齐了胜利所需的条件！剩下的就是执行了。」", "对手\n「诶诶诶。」", "对手\n「堂堂正正的战斗吧！！」", "对手\n「你能打破我铜墙铁壁般的防御吗？」", "对手\n「嘿哎！！」",
        "对手\n「欧拉欧拉欧拉欧拉！！」", "对手\n「宇宙的光辉、真美丽！」", "对手\n「上吧、搭档！」", "对手\n「机体很僵硬呢」", "对手\n「这里是S01。出发！」", "对手\n「喂喂、我可没听说过这种事。」", "对手\n「好、先做好逃跑的准备吧！」", "对手\n「这个气息？？有点怀念・・・。」", "对手\n「这场战斗、献给我的女神。」", "对手\n「来吧、我的敌人。」",
        "对手\n「对内部入侵处理、激活！」", "对手\n「任务开始・・・・。」", "对手\n「让我来！我可以的！」", "对手\n「全舰、对宇宙战斗准备！！」", "对手\n「把机体的性能全部调动起来！」", "对手\n「唔、一上来就是这么强的对手吗。」", "对手\n「什么？竟然让我都感觉到压力了？」", "对手\n「那么、我就按工资干活了。」", "对手\n「没有人能影响我的魂魄吗？」", "对手\n「被逐出帝国的身体。只能在这里站住脚！」",
        "对手\n「欢迎来到！SDL！」", "对手\n「拥有我光之拳的人啊。不要输给大铁块啊！」", "帝国军运输队长\n「喂喂、我被传送到一个奇怪的地方了！」", "赏金猎人\n「感觉会变得有趣！」", "雷奥\n「我是不会输给你们这些平民的！」", "奈特维尔\n「欢迎来到我的宇宙！」", "阿里埃斯\n「黄道12骑士中的一员、我阿里埃斯来做你的对手！」", "陶尔斯\n「黄道12骑士中的一员、陶尔斯参上！！」", "双子座\n「黄道12骑士中的一员、双子座、要上了！！」", "枪瑟\n「黄道12骑士中的一员、枪瑟哟！」",
        "瓦尔戈\n「我是黄道12骑士中的一员、瓦尔戈！来战！」", "里布拉\n「吾名里布拉、在此！」", "斯科普奥\n「斯科普奥！哦！哦！哦！哦！哦！哦！哦！哦！哦！」", "萨吉塔利乌斯\n「呵呵呵、请叫我萨吉。」", "摩羯\n「桀桀桀！」", "阿奎莱阿\n「龟龟龟龟！」"},
    //相手の勝利
    new string[] {
        "对手\n「太好了！」", "对手\n「很轻松！」", "对手\n「对不起、选错对手了。」", "对手\n「啊！？」", "对手\n「下次要变得更强哦！」", "对手\n「做到了！！」", "对手\n「还差得远呢。」", "对手\n「今天状态不错。」", "对手\n「今天真走运。」", "对手\n「好！」",
        "对手\n「不做的更好是赢不了的。」", "对手\n「今天就这样饶了你吧。」", "对手\n「哦！好像找到感觉了呢。」", "对手\n「不愧是我舰上的辅助AI。」", "对手\n「这样下去成为地球霸主也只是时间的问题。」", "对手\n「太好啦啦啦・・・！」", "对手\n「好！！」", "对手\n「喵~。」", "对手\n「你们、记住我的名字吧！」", "对手\n「嗯、今天没能拿到数据呢。」",
        "对手\n「那么、全舰前进！」", "对手\n「。。。」", "对手\n「回来重新训练。」", "对手\n「哈哈哈哈！！」", "对手\n「全体、大声点！哎哎欧！！」", "对手\n「胜负在战斗之前就已经决定了。」", "对手\n「呵呵呵。」", "对手\n「我会连你们的份一起努力的！」", "对手\n「连蚊子的力量都不如么。」", "对手\n「哦--！！」",
        "对手\n「完胜！！」", "对手\n「然后我要变成蝴蝶！」", "对手\n「做得好、搭档！」", "对手\n「接得好。回来立马奖励你。」", "对手\n「这里是S01。已歼灭敌人！马上返航。」", "对手\n「呼、好险好险。」", "对手\n「啊啦？赢了？」", "对手\n「还会再见的。」", "对手\n「这次胜利、献给我的女神。」", "对手\n「打了一场漂亮的仗。」",
        "对手\n「戏剧性的大胜利！」", "对手\n「任务完成・・・。」", "对手\n「好、来吧！」", "对手\n「敌舰、沉默！」", "对手\n「竟然！」", "对手\n「太好了。是碰巧吗？」", "对手\n「还以为会是强敌呢。。。是我搞错了么。」", "对手\n「听好了。这次的胜利并不是什么奇迹。」", "对手\n「错了么。」", "对手\n「别怪我。我还不能输。」",
        "对手\n「请再来哦！」", "对手\n「现在我们一族是宇宙最强的！」", "帝国軍輸送队长\n「呼、还好对手不强！」", "赏金猎人\n「是一场漂亮的战斗！我还会再来的。」", "雷奥\n「哼！也就那样。」", "奈特维尔\n「还差得远呢。」", "阿里埃斯\n「唔、只是这种程度吗。」", "陶尔斯\n「完胜！！」", "双子座\n「本事还不错。」", "枪瑟\n「你还差得远嘞！」",
        "瓦尔戈\n「胜负已分！」", "里布拉\n「吾胜乃必然也。」", "斯科普奥\n「咕欧！欧！欧！欧！欧！欧！欧！欧！欧！」", "萨吉塔利乌斯\n「咦？已经结束了？欢迎再来。」", "摩羯\n「桀桀！」", "阿奎莱阿\n「龟--！」"},
    //相手の敗北
    new string[]{
        "对手\n「啊啊啊・・・・・！！」", "对手\n「可恶！给我记住！！」", "对手\n「啧！是对手不好。」", "对手\n「唉！？」", "对手\n「下次加倍奉还！！」", "对手\n「漂亮！！」", "对手\n「我还太嫩了。」", "对手\n「今天机器的状态不好啊。」", "对手\n「今天真倒霉。」", "对手\n「不要。」",
        "对手\n「明明赢了内容・・・。」", "对手\n「今天就到此为止吧。」", "对手\n「感觉找不到状态・・・。」", "对手\n「辅助AI完全帮不上忙。」", "对手\n「地球圈也有像你这样的猛将啊。」", "对手\n「哇啊啊啊啊・・・！」", "对手\n「唔哎！！」", "对手\n「喵~。」", "对手\n「你、给我记住咯！」", "对手\n「呼、今天得到不错的数据。」",
        "对手\n「那么、全舰撤退！」", "对手\n「。。。。」", "对手\n「再一次从训练开始吧！」", "对手\n「哈哈哈哈哈哈！！」", "对手\n「全体、撤离。」", "对手\n「胜负在战斗之前就已经决定了。」", "对手\n「嘛啊啊啊。」", "对手\n「带着我们的份一起加油吧！」", "对手\n「不、不可能？没想到我们的铜墙铁壁会被摧毁。。。」", "对手\n「哔--！！」",
        "对手\n「呵呵！！」", "对手\n「我已经不闪耀了吗。。。」", "对手\n「还需要在调整一下呢、搭档！」", "对手\n「果然不行吗。」", "对手\n「这里是S01。机体受损！准备逃出。」", "对手\n「哦、挺能干的嘛。」", "对手\n「唉唉唉？没有时间逃跑吗。」", "对手\n「再见面吧。」", "对手\n「我的女神啊、请原谅！」", "对手\n「您的拳头、在下收下了！。」",
        "对手\n「完败！」", "对手\n「任务失败・・・。」", "对手\n「唔哇啊啊啊・・・・！」", "对手\n「全舰、撤退！」", "对手\n「哇！」", "对手\n「还是不行啊。重新开始再努力吧。」", "对手\n「年轻气盛的家伙・・・。。」", "对战者\n「对于人类来说，有的事能做，而有的事不能做。明白了吗？」", "对战者\n「那魂魄的光辉，你正是吾等机体的寄托者。」", "对战者\n「可恶，在这里我也不行吗。」",
        "对战者\n「哎呀呀？依旧请多指教哦——！！」", "对战者\n「唔唔唔，锻炼还是不够啊！」", "帝国军输送队长\n「吾之帝国的财产！！」", "赏金猎人\n「呜，下次不会再输了！」", "雷欧\n「呜，没想到我竟然败在这种地方・・。」", "奈特底比尔\n「已经变得如此强大了啊。真是太优秀了。」", "阿里艾斯\n「没、没想到我被区区人类・・・」", "塔乌鲁斯\n「完败！！」", "杰米尼\n「呜，这是何等强大！」", "巨蟹座\n「啊哇哇哇哇・・・冒泡冒泡！」",
        "巴鲁克\n「唔姆，你的强大究竟是・・・。」", "莉布拉\n「ワガハイボクハメヅラシキコトナリ。」", "斯科皮欧\n「咕呼！呼！呼！呼！呼！呼！呼！呼！呼！」", "萨基塔里乌斯\n「啊啊！好强大！下次还要找我玩喔！」", "卡普里空\n「啾哔——！」", "安库艾利亚斯\n「龟派气功波！」"}
};

//----------------------- 記号など -----------------------
public static string[] TENIOHA = new string[] { "是", "在", "的", "名字是", "「", "」", "%", " Lv", " Lv", " ", "救出人", "(", ")", "/", "\n", "+", "m", "\u3000", ":", "[", "]", "=", "Lv" };
/// <summary>
/// PER repeats TENIOHA[6]. TENIOHA, just above, has to stay before PROLOGUE_COMMENT and the
/// dialogue tables after it, because they read TENIOHA[17] (a full-width space) while the type
/// initializer runs field by field in textual order. If TENIOHA were moved below them it would
/// still be null at that moment, and the first access would throw, failing the whole class
/// initializer.
/// </summary>
public static string PER = "%";
/// <summary>
/// Holds the same text as TENIOHA[22]. TENIOHA[7] and TENIOHA[8] are the same two letters preceded
/// by a half-width space.
/// </summary>
public static string LEV = "Lv";
/// <summary>
/// Holds the same text as TENIOHA[13], a half-width slash.
/// </summary>
public static string SRASH = "/";
/// <summary>
/// Six half-width question marks, distinct from the full-width "？？？？" used as a speaker name in
/// CLOUD_COMMENT.
/// </summary>
public static string HATENA = "??????";
/// <summary>
/// Half-width ASCII comma. CONMA1 below is the ideographic comma used inside the dialogue strings.
/// </summary>
public static string CONMA = ",";
/// <summary>
/// Ideographic comma. It appears throughout the dialogue, for example before the name in
/// BATTLE_COMMENT entries such as "、摧毁！".
/// </summary>
public static string CONMA1 = "、";
/// <summary>
/// Holds the same text as TENIOHA[15].
/// </summary>
public static string PLUS = "+";
/// <summary>
/// The multiplication sign that begins every SPEED_ARRAY entry. KAKERU + "1.4" gives the same text
/// as SPEED_ARRAY[2].
/// </summary>
public static string KAKERU = "×";
/// <summary>
/// The full-width colon that ends most labels in the class. Appending it to a bare word yields the
/// label form: "资源" + POCHI equals RESOURCE.
/// </summary>
public static string POCHI = "：";
/// <summary>
/// Holds the same text as LIB_NO, as a separate field.
/// </summary>
public static string NOPOCHI = "No.";
/// <summary>
/// Holds the same text as BGMSELECT. Changing one at runtime leaves the other as it was.
/// </summary>
public static string BGM = "BGM";
/// <summary>
/// A bare phrase with no colon, like the other entries in this symbol group that are not labels.
/// </summary>
public static string ENEMY_CHANGE = "改变难度";

//区域情報の文字
public static string[] AREA_DEV = new string[] { "区域情报", "移民数：", "区域级别：", "必要资金：", "敌方出现间隔缩短+：", "敌方出现数量上限+：", "敌方同时出现数量+：", "警戒等级：" };

/// <summary>
/// Single half-width period.
/// </summary>
public static string DOT = ".";
/// <summary>
/// Bare word with no colon. CLASS_NOW and STAGE_CLEAR_YMD[1] carry the same word inside full
/// labels.
/// </summary>
public static string NOW = "现在";
/// <summary>
/// Bare word with no colon. CHIP_MAX and CHIP_MAXUP[0] use different forms for the maximum.
/// </summary>
public static string MAX = "最大";
/// <summary>
/// Holds the same text as TENIOHA[9], the half-width space that also begins each SETTING1 and
/// SETTING2 entry.
/// </summary>
public static string SPACE1 = " ";
/// <summary>
/// The same word as STAGE_CLEAR6[3] without its full-width colon, so ZAN + POCHI rebuilds that
/// entry.
/// </summary>
public static string ZAN = "剩余";
/// <summary>
/// The one-tenth figure here is the same one stated in GAME_OVER3 and in the arena rules in
/// HELP_TEXT, and the three strings are kept separately.
/// </summary>
public static string MAX_CHARANGE = "用1/10的资金挑战MAX排名";
/// <summary>
/// Bare word for a total, with no colon. Appending POCHI gives a label in the same form as the
/// others.
/// </summary>
public static string GOUKEI = "合计";

//プロローグのコメント
public static string[][] PROLOGUE_COMMENT = new string[][]
{
    new string[]{"初始处理程序\n「……最后确认OK……开始确认。\n" + TENIOHA[17] + "首先请在这里输入姓名。"},
    new string[]{
        "!!\n" + TENIOHA[17] + "你来啦。今天怎么样？\n" + TENIOHA[17] + "那么，今天航行愉快！”",
        "!!\n" + TENIOHA[17] + "你来啦。今天的太阳系很晴朗呢。\n" + TENIOHA[17] + "那么，今天航行愉快！”",
        "!!\n" + TENIOHA[17] + "你来啦。也许应该把自己带入宇宙中去。\n" + TENIOHA[17] + "那么，今天航行愉快！”",
        "!!\n" + TENIOHA[17] + "你来啦。今天的太阳风似乎有点粗暴。\n" + TENIOHA[17] + "那么，今天航行愉快！”",
        "!!\n" + TENIOHA[17] + "你来啦。这时候的月亮很美。\n" + TENIOHA[17] + "那么，今天航行愉快！”",
        "!!\n" + TENIOHA[17] + "你来啦。在此之前初始化了很多东西！\n" + TENIOHA[17] + "开玩笑啦，开玩笑。\n" + TENIOHA[17] + "那么，今天航行愉快！”",
        "!!\n" + TENIOHA[17] + "你来啦。今天的北极光很美。\n" + TENIOHA[17] + "那么，今天航行愉快！”",
        "!!\n" + TENIOHA[17] + "你来啦。每个参数都检查完了，没有问题。\n" + TENIOHA[17] + "那么，今天航行愉快！”",
        "!!\n" + TENIOHA[17] + "你来啦。昨天初始化了很多东西。\n" + TENIOHA[17] + "那么，今天航行愉快！”",
        "!!\n" + TENIOHA[17] + "你来啦。友舰编排好了吗？因为可以发动友舰技能，所以最好部署不同种类的友舰。可以在状态中确认效果。\n" + TENIOHA[17] + "那么，今天航行愉快！”",
        "!!\n" + TENIOHA[17] + "你来啦。有时最好在工厂检查一下是否可以开发新的船体。\n" + TENIOHA[17] + "那么，今天航行愉快！”"},
    new string[]{"初始处理程序\n“首先输入您的名字。\n" + TENIOHA[17] + "以后也可以改，可以先写一个。”"},
    new string[]{"初始处理程序\n“我知道了……我会准备一份适合您的礼物。\n" + TENIOHA[17] + "从今天开始，您将成为地球整合军的一员，请保护地球免受银河帝国的伤害。\n" + TENIOHA[17] + "首先，收集地球上的信息，然后用太空升降机进入太空。\n" + TENIOHA[17] + "航行愉快！”"},
    new string[]{"初始处理程序\n“嗨，"},
    new string[]{"初始处理程序\n“啊，真是个好名字，谢谢你。\n" + TENIOHA[17] + "现在有个问题。\n" + TENIOHA[17] + "您在这个世界上的目标是什么？”"}
};

//エンディングのコメント
public static string[][] ENDING_COMMENT = new string[][]
{
    new string[]{"恭喜！\n您成功地从帝国手里夺回了太阳系。\n但是要真正的解放地球，就必须经过长期艰苦的战斗。\n现在为太阳系外的空间做准备，也为明天做准备吧。\n\n谢谢你的演奏 !! \nCreated by Bravemex Games 2016..."},
    new string[]{"您已经占领了首都并击败了银河帝国\n这是场漫长而痛苦的战斗，但最终从帝国手中解放了地球！\n实在是非常感谢！\n以后可以进行太空旅行，享受银河系的宁静。\n\n谢谢你的演奏 !! \nCreated by Bravemex Games 2017..."}
};

//小屋のコメント
public static string[][] HOME_COMMENT = new string[][]
{
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“主人，欢迎回来！打算做什么呢？”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“…………\n" + TENIOHA[17] + "主人，好好休息一下吧！\n" + TENIOHA[17] + "请照顾好自己的身体。”"},
    new string[]{
        "辅助AI：普罗米修斯\uFEFF\n“怎么办呢主人，要制定计划吗？”",
        "辅助AI：普罗米修斯\uFEFF\n“嘻嘻嘻主人会给我一个合适的头衔。”",
        "辅助AI：普罗米修斯\uFEFF\n“主人变了……啊对不起，突然这么说。”",
        "辅助AI：普罗米修斯\uFEFF\n“充电中……\n" + TENIOHA[17] + "希望有天能进行光合作用。”",
        "辅助AI：普罗米修斯\uFEFF\n“当您把找到的芯片放在我身上时，我会感觉到产生的各种效果。\n" + TENIOHA[17] + "因此多多寻找芯片吧！”",
        "辅助AI：普罗米修斯\uFEFF\n“我大概只是主人1/10的水平呢。”",
        "辅助AI：普罗米修斯\uFEFF\n“我多大了？”",
        "辅助AI：普罗米修斯\uFEFF\n“在航行期间我连接到飞船并辅助主人，真是太神奇了。”",
        "辅助AI：普罗米修斯\uFEFF\n“主人，知道浦岛效应吗？”",
        "辅助AI：普罗米修斯\uFEFF\n“哎呀，太好了……！\n" + TENIOHA[17] + "是的，我正在练习！”",
        "辅助AI：普罗米修斯\uFEFF\n“弹种太少了！你在干什么！\n" + TENIOHA[17] + "是的，我正在练习！”",
        "辅助AI：普罗米修斯\uFEFF\n“嗯……哎呀呀呀……收到请回答！”",
        "辅助AI：普罗米修斯\uFEFF\n“主人是什么性别？我是中性的。”",
        "辅助AI：普罗米修斯\uFEFF\n“芯片会加强我，让我走向未知世界！”",
        "辅助AI：普罗米修斯\uFEFF\n“B模式会让灵魂颤抖！”",
        "辅助AI：普罗米修斯\uFEFF\n“请看！这好像是豪华游轮上的太空旅行计划！来吧。”",
        "辅助AI：普罗米修斯\uFEFF\n“这么说吧，主人如果倒下了，我就完了。”",
        "辅助AI：普罗米修斯\uFEFF\n“您是否和外星人接触过？”",
        "辅助AI：普罗米修斯\uFEFF\n“虫洞与什么样的宇宙连接呢？”",
        "辅助AI：普罗米修斯\uFEFF\n“AI在操作被称为○○攻击的武器。AI没有感情程序，但是同一个AI会有复杂的感觉。”",
        "辅助AI：普罗米修斯\uFEFF\n“为了到达异次元的星系中心，必须穿过称为迪阿斯伯拉走廊的空间，您知道吗？”",
        "辅助AI：普罗米修斯\uFEFF\n“恩，显然不同次元的星系似乎超越了时空，这是个充满无限可能的世界吗？”",
        "辅助AI：普罗米修斯\uFEFF\n“我真的很想看看主人描述的那些战舰，但是因为技术问题，似乎没办法实现。”",
        "辅助AI：普罗米修斯\uFEFF\n“梦想的世界越来越大。”",
        "辅助AI：普罗米修斯\uFEFF\n“目前的综合军由第13舰队组成。第13舰队的指挥官似乎能力很强。”",
        "辅助AI：普罗米修斯\uFEFF\n“最近，我很害怕这是战斗过很多次的战场。我的灵魂在窃窃私语，这片空域很危险。”",
        "辅助AI：普罗米修斯\uFEFF\n“太空竞技场是争夺宇宙称号的地方！”",
        "辅助AI：普罗米修斯\uFEFF\n“太空竞技场有时会有入侵者，你会怎么做呢？”",
        "辅助AI：普罗米修斯\uFEFF\n“诶？？？在改根本的系统吗？这样可以吗？我不知道。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“对不起，我没法强化。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“...开始备份...状态检查OK！！\n" + TENIOHA[17] + "主人，早上好！我们一起努力吧！”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“想要删除之前的所有内容啊。我明白了，如果要再按一下，您会这么做吗？\n" + TENIOHA[17] + "……但是请不要忘记我。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“执行重置……已完成。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“这是游戏设定画面1，有一些特别的东西。”"},
    new string[]{
        "辅助AI：普罗米修斯\uFEFF\n“不这么碰是不是更好点？”",
        "辅助AI：普罗米修斯\uFEFF\n“困了……Zzzz”",
        "辅助AI：普罗米修斯\uFEFF\n“BGM是游戏中的音乐！”",
        "辅助AI：普罗米修斯\uFEFF\n“SE是游戏中的音效！”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“您真的要返回标题画面吗？再按一次返回。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“名字改好啦！主人这真是个非常独特的名字！”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“主人！请输入正确的名字！”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“想要删去之前的所有内容。我明白了。"},
    new string[]{"按一下就行了吗？\n" + TENIOHA[17] + "……但是不要忘记我。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“这是游戏设置画面2……太恐怖还是早点回家吧。”"},
    new string[]{
        "辅助AI：普罗米修斯\uFEFF\n“准备好之后就不要再碰了。”",
        "辅助AI：普罗米修斯\uFEFF\n“我又冷又困，好饿啊……Zzzz”",
        "辅助AI：普罗米修斯\uFEFF\n“就像是世界尽头。”",
        "辅助AI：普罗米修斯\uFEFF\n“……实际上这里有点什么东西。有AI朋友在讨论这个话题，我很感兴趣。”",
        "辅助AI：普罗米修斯\uFEFF\n“AI伙伴中也有管家型的AI。诶那样的更好一些？……要哭了。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“再按一次，资金、资源、人口如果有负面数据会归零。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“把资金、资源、人口的负面数据归零”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“这是游戏设定画面，有点特别呢。”"},
    new string[]{
        "辅助AI：普罗米修斯\uFEFF\n“奇怪的面板。这是个面板。”",
        "辅助AI：普罗米修斯\uFEFF\n“我从面板上感受到了外界的干扰。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“芯片已经解除！\n" + TENIOHA[17] + "啊哈，映射器！”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“卡恰！芯片组！\n" + TENIOHA[17] + "我能看到力量！”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“再按一下初始化云端世界ID。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“云端世界ID初始化成功。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“再按一次返回到当前水平作旭·所需功勋值。”"},
    new string[]{"辅助AI：普罗米修斯\uFEFF\n“恢复为达到当前水平所需功勋值。”"}
};

//酒場のコメント
public static string[][] OSACOLE_COMMENT = new string[][]
{
    new string[]{"奥萨科莱亭主人\n“哦你来啦。喝点什么？”\n" + TENIOHA[17] + "这里有各种各样的聚会，不要停止收集信息。"},
    new string[]{
        "奥萨科莱亭主人\n“我的梦想是有一天为世界各地的人们创造一个放松的地方。”",
        "奥萨科莱亭主人\n“这是个建筑吗？这是时代的产物！\n" + TENIOHA[17] + "我从很久之前的祖先那里继承下来，它躲过了很多破坏。”",
        "奥萨科莱亭主人\n“很久很久以前，传说这里有很多温柔的人。”"},
    new string[]{
        "公告栏\n写着“云端世界已经完成！ Bravemex”",
        "公告栏\n写着“终于完成了第一部分！可以随时使用！ Bravemex”",
        "公告栏\n写着“终于完成了第二部分！可以随时使用！ Bravemex”",
        "公告栏\n写着“千万不要被重力吸走！ Bravemex”",
        "公告栏\n写着“在太空竞技场等着。 Bravemex”",
        "公告栏\n写着“十字键已添加到自己的飞机中。开发人员也很惊讶。 Bravemex”"},
    new string[]{
        "拿着苹果的男人\n“您好！感谢您的参与！\n" + TENIOHA[17] + "我们从地球的一个小角落里一点一点地扩张世界。”",
        "拿着苹果的男人\n“如果有时间我想做一个宇宙战舰物语的外传。我想了很久了。\n" + TENIOHA[17] + "标题是‘星际战斗部队-第666中队下降行动-’”"},
    new string[]{
        "喝牛奶的男人\n“您是刚来的吧，我会把我知道的事都告诉你。好了，先用牛奶干杯！”",
        "喝牛奶的男人\n“你知道吗？技师补助了友舰，旗舰也能移动！时间的确在流逝……”",
        "喝牛奶的男人\n“一开始要在工厂里开发新的加农炮、炮塔和发动机，然后把它装备在船坞中！\n" + TENIOHA[17] + "另外，如果在小屋中使用芯片AUTO+功能的话，效果会更好。”",
        "喝牛奶的男人\n“你知道吗？在训练场上学习整套操作是个好主意。”",
        "喝牛奶的男人\n“你知道吗？似乎在‘地球综合军’中正在进行一项名为‘AS计划’的秘密计划。提高地球等级可以激活。”",
        "喝牛奶的男人\n“你知道吗？即使是友舰也可以获得战场上的物品。”",
        "喝牛奶的男人\n“你知道吗？每次打开AUTO都会更改目标。”",
        "喝牛奶的男人\n“你知道吗？撤退时可以从传送点传送到别的地方。”",
        "喝牛奶的男人\n“你知道吗？万一发生火灾，装甲会每段时间损坏一点。”",
        "喝牛奶的男人\n“你知道吗？如果发生电磁干扰，一定时间内无法攻击，防护罩也无法恢复。”",
        "喝牛奶的男人\n“你知道吗？AUTO模式中可以触碰敌人来改变目标。”",
        "喝牛奶的男人\n“你知道吗？没有包含舰载机的友舰，就会发挥以一当十的技能。\n" + TENIOHA[17] + "好吧，对于喜欢孤独的人来说，这是项技能。但是船会增加一点功勋值。”",
        "喝牛奶的男人\n“你知道吗？使用以一当十这个技能，船似乎可以快速移动。”",
        "喝牛奶的男人\n“你知道吗？如果升级地球，就可以选择难度级别。”",
        "喝牛奶的男人\n“你知道吗？难度越大，您拥有的资源越多，获取给AI升级芯片的难度就越大。”",
        "喝牛奶的男人\n“你知道吗？使用相同舰种的次数越多，特性就越能发挥出来。”",
        "喝牛奶的男人\n“你知道吗？似乎清除中卫空间后发生了时空失真，可以追溯到过去。\n" + TENIOHA[17] + "如果是这样，可以多次挑战同一区域。\n" + TENIOHA[17] + "如果继续提升地球等级，就可以与强大的敌人作战。”",
        "喝牛奶的男人\n“你知道吗？友舰的不同组合会有特殊的效果。”",
        "喝牛奶的男人\n“你知道吗？移民船和观光船很容易成为敌人的目标。意味着会有更多的敌人！”",
        "喝牛奶的男人\n“你知道吗？如果乘坐观光船，军事水平就会下降。注意不要玩物丧志。”",
        "喝牛奶的男人\n“你知道吗？不同舰种会改变收集特定物品的难度。比单船更容易收集。”",
        "喝牛奶的男人\n“你知道吗？好像有在地球上方发展太空领域的意思。综合政府的目标是什么？”",
        "喝牛奶的男人\n“你知道吗？射击轰炸场的杂音会增加剩余时间！”",
        "喝牛奶的男人\n“你知道吗？人和人合作时会有强大的力量！团队合作就可以！”"},
    new string[]{
        "祭祀的男人\n“我们将在下一个音乐节上发射巨大的烟火。”",
        "祭祀的男人\n“节日那天，战士会搭乘战舰来到地球上。”",
        "祭祀的男人\n“节日基本上就一天。\n" + TENIOHA[17] + "如果地球进一步发展，就会有更多的节日。”",
        "祭祀的男人\n“人们会聚在一起，自己放烟花。\n" + TENIOHA[17] + "有的人住在未知的土地上。”",
        "祭祀的男人\n“我不知道烟花的原材料。”",
        "祭祀的男人\n“节日那天，会有银色的东西在天空一闪而过。那是什么东西。”"},
    new string[]{
        "疲惫的男人\n“这是没有被记录过的古老的故事，但是好像都是这些星际间的舰队正在做的事。\n" + TENIOHA[17] + "似乎文明比现在要先进很多。”",
        "疲惫的男人\n“看来入侵了帝国的领地。\n" + TENIOHA[17] + "有记录表明，地球军队很久之前入侵了帝国领土入口那个绿色的星球。\n" + TENIOHA[17] + "在泥泞的土地上战斗，最后失败了。”",
        "疲惫的男人\n「在很久以前似乎有过一段叫大航宙时代的美好时代。\n" + TENIOHA[17] + "在其他恒星系建起人工陆地，拥有肉体的人类似乎在那里安居了几个世代。」",
        "疲惫的男人\n「帝国这令人畏惧的工业能力到底是从何处得来的？\n" + TENIOHA[17] + "能制造出堪比小行星体积的大战舰，这能力究竟从何而来？。」",
        "疲惫的男人\n「听说在帝国领土的深处，，有颗行星在很久很久以前实施过地球化。\n" + TENIOHA[17] + "可是没有之后的记录留存，现在情况如何了呢？如果你有什么发现就告诉我。」",
        "疲惫的男人\n「不过，帝国应该也认为你的能力是惊为天人的。\n" + TENIOHA[17] + "总之，在帝国领土内，切记不可疏忽大意。」",
        "疲惫的男人\n「看来，帝国拥有使用了太古时期技术的兵器，那技术本来早就应该失传了。当然，我认为那可不是一般人可以使用的东西。・・・。」",
        "疲惫的男人\n「虫洞出现了！不知道它连接着怎样的宇宙，如果你对自己实力有信心，就前去看看吧。」",
        "疲惫的男人\n「今后，会出现什么样的敌人呢！？真让人遐想无限啊。」",
        "疲惫的男人\n「我可是很喜欢怀旧游戏的呢。过去也曾经流行过幻想类游戏喔。」"},
    new string[]{
        "戴圆眼镜的男人\n「初次见面！多多指教！」",
        "戴圆眼镜的男人\n「地球人口转眼间就多起来了呢。\n" + TENIOHA[17] + "初始化程序肯定也忙得不可开交吧。」",
        "戴圆眼镜的男人\n「话说回来，在帝国首都发现的光之巨人，似乎是个顶级机密哦。\n" + TENIOHA[17] + "可是这个情报似乎已经传遍安古拉了。」",
        "戴圆眼镜的男人\n「好像观测到了许多从帝国逃出去的光点。\n" + TENIOHA[17] + "さて、奴らに安住の地はあるのかな。」",
        "戴圆眼镜的男人\n「地球轨道上的宇宙空域警戒要是超过了10%，轨道重力屏障的防御力就会下降。\n" + TENIOHA[17] + "这种状态下容易被钻空子啊。・・・。」",
        "戴圆眼镜的男人\n「用飓风刮走小行星的话，可能会损失上面的资源喔。」",
        "戴圆眼镜的男人\n「没想到能建造人工行星了，地球人的实力也是变强大了啊。」",
        "戴圆眼镜的男人\n「如果多次攻击同一个地方，会对空间造成未知的影响。可能会有类似怨念一样的东西积攒起来。」",
        "戴圆眼镜的男人\n「你知道吗？将来这个宇宙空间不是收缩就是扩张。那时候如果还有人类，会是怎样的存在呢。」",
        "戴圆眼镜的男人\n「以高难度出击的话，似乎会出现极其稀有的特殊敌人。这片宇宙的某处可能存在着什么东西能够将它们引过来。」",
        "戴圆眼镜的男人\n「终于，通往银河中心的道路向我们敞开了！银河中心到底有什么在等待着我们。要是有梦想和浪漫就好了啊。」",
        "戴圆眼镜的男人\n「有报告称，异次元银河中有着与太阳极其相似的恒星。可是也只有从高级人员口中才能听到这些呢。」"}
};

//地球文化庁のコメント
public static string[][] CALTURE_COMMENT = new string[][]
{
    new string[]{"地球艾萌21号\n「欢迎！这里是地球文化厅喔萌。\n" + TENIOHA[17] + "为了光明的地球，投资吧萌！\n" + TENIOHA[17] + "向地球投资的话，会根据每日的人口增加数提高基本工资萌。」"},
    new string[]{
        "地球艾萌21号\n「我是又圆又绿的地球的吉祥物萌。」",
        "地球艾萌21号\n「我们要多多增加人口，找回曾经的地球萌。」",
        "地球艾萌21号\n「地球等级达到4后，就会建造音乐厅萌。\n" + TENIOHA[17] + "地球等级达到5后，就进行极密AS计划萌。\n" + TENIOHA[17] + "地球等级达到10后，就能够选择战斗曲萌。\n" + TENIOHA[17] + "地球等级继续升高，有时也能习得新阵型萌。」",
        "地球艾萌21号\n「图书馆里有地球等级升级的特典目录萌。」",
        "地球艾萌21号\n「里面的人？？你指的是什么呢？」",
        "地球艾萌21号\n「我是第21代地球艾萌啦。」",
        "地球艾萌21号\n「地球等级升高时的人们？将来他们会起作用的啦。哦呼呼呼。」",
        "地球艾萌21号\n「我最——喜欢人类了。我喜欢他们稍微有些温暖的地方。」",
        "地球艾萌21号\n「呵呵呵，我想创造以血洗血的战场萌。」",
        "地球艾萌21号\n「肚子差不多要饿啦！！快点投资吧萌！」"},
    new string[]{"地球艾萌21号\n「明明资金不够，却还要投资？\n" + TENIOHA[17] + "快去狠狠地赚一笔钱！！！萌。」"},
    new string[]{"地球艾萌21号\n「地球等级提升了萌！！继续继续加油吧萌。」"},
    new string[]{"地球艾萌21号\n「现阶段是无法继续投资的萌。」"},
    new string[]{"地球艾萌21号\n「想要提升等级需要更多更多的人口萌。」"},
    new string[]{"地球艾萌21号\n「音乐会滋养心灵。音乐是人类创造出的文化的极致萌。」\n"},
    new string[]{"地球艾萌21号\n「地球等级提升了萌！！这是特典萌。」"}
};

//兵器開発工場のコメント
public static string[][] FACTRY_COMMENT = new string[][]
{
    new string[]{"G型机器人\n「这里可以进行新兵器的研究与研发喔。\n" + TENIOHA[17] + "能够研发的东西如下所示\n" + TENIOHA[17] + "・舰体的研发、强化（需要设计图）\n" + TENIOHA[17] + "・主炮、副炮、弹雨的研发（需要化成素材的武器）\n" + TENIOHA[17] + "・机关的研发（需要化成素材的机关）」"},
    new string[]{
        "B型机器人\n「要是有设计图，就能研发出新的舰体喔。设计图大部分可以从敌方主力舰中夺取。」",
        "G型机器人\n「舰载机和友舰不同，回母舰修理装甲后可以再次出击。」",
        "B型机器人\n「向曾经研发过的舰体投入资金和资源的话，就可以进行强化了哦。是这么设计的。」",
        "B型机器人\n「武器和机关是关键只要有武器・和机关，就能进行研发。」",
        "B型机器人\n「当然，要进行研发需要一定程度的资金哦。」",
        "B型机器人\n「收集相同舰体的设计书，就能升级哦。\n" + TENIOHA[17] + "等级提高的话，研发和配备的花费会降低。尽是便宜事啊。」",
        "G型机器人\n「G型有别名，也被称作老爷子型。可是老身可不会输给年轻人啊？」",
        "G型机器人\n「帝国军好像开发出了名叫SF（空间战斗机）的新兵器。\n" + TENIOHA[17] + "要是有设计图的话，老身也想看看啊。・・・。」",
        "G型机器人\n「终于研发出了地球统合军制造的舰体了。\n" + TENIOHA[17] + "提高地球等级的话，会给配备设计图哦。」",
        "G型机器人\n「顺带一提，老身不擅长能源兵器相关呀。\n" + TENIOHA[17] + "老身最喜欢的果然还是铁和火药的味道了。」",
        "B型机器人\n「帝国军的次世代战舰的装甲似乎配有自动修复功能呢。我十分好奇他们使用了什么素材。」"},
    new string[]{"B型机器人\n「该功能现在正在维护中哦。」"}
};

//図書館のコメント
public static string[][] LIB_COMMENT = new string[][]
{
    new string[]{"电子图书管理人\n「欢迎来到电子图书馆！！请选择需要阅览的情报。」"},
    new string[]{
        "电子图书管理人\n「要说书的话，果然还是纸书最好啊。不过现在这个时代，纸书已经是奢侈品了。」",
        "电子图书管理人\n「你要大显身手，在银河的历史中书写下崭新的一页。」",
        "电子图书管理人\n「无论如何，我都会保护好人类贵重的记录。」",
        "电子图书管理人\n「无论发生什么，都请你好好保护住人类重要的记录。」",
        "电子图书管理人\n「打倒的敌舰数量越多，得到的敌舰数据情报也就越多。」",
        "电子图书管理人\n「这里的书本们很聪明，和你连接后会自动增加情报。」",
        "电子图书管理人\n「嗯——作为图书管理人，是不是更方便阅览情报会更好一点呢？」",
        "电子图书管理人\n「说起来情报量又变多了呢。肯定是某种力量在起作用。」",
        "电子图书管理人\n「你知道吗？图书管理人可是很受欢迎的职业呢！」"},
    new string[]{"历史书\n「不知从何时开始，人类分为了地球和银河帝国两股势力，开始了战争。\n早已忘记了战斗的理由，在这个世界，一味的战斗已经变成了日常。\u0012\n可是100年前，银河帝国突如其来地加大了攻势。\n为了对抗银河帝国，地球集结最后的力量，完成了宇宙战舰。\n来吧，现在正要掀起最后一场战争的序幕。」\n"}
};

//司令部のコメント
public static string[][] HQ_COMMENT = new string[][]
{
    new string[]{"司令长官\n「来了啊，勇敢的士兵！！这里可以申请晋升，也可以申请选择兵种！」"},
    new string[]{
        "司令长官\n「现在正是反击的绝佳时机。我期待你的战绩。」",
        "司令长官\n「依我的计算，坐以待毙会让地球灭亡。」",
        "司令长官\n「我许诺实现载人行星侦查和地球化，所以我当选了。」",
        "司令长官\n「如你所知，我是第七世代型原子计算机。\n" + TENIOHA[17] + "比你们聪明了不是一星半点。诶嘿。」",
        "司令长官\n「无法与太阳系中的都市取得联系。\n" + TENIOHA[17] + "请救出各地的居民。」",
        "司令长官\n「升级时，该兵种的擅长能力会得到提升。」",
        "司令长官\n「从现在开始我无法动弹，请你尽快解决掉敌人。」",
        "司令长官\n「击破数增加了的话就去申请晋升吧。\n" + TENIOHA[17] + "晋升后可一起出击的舰数会增加、可获得职务津贴、能够选择的兵种也会增加喔。」",
        "司令长官\n「我的本体分散在太阳系的2048个地方。\n" + TENIOHA[17] + "因此，万一人类灭亡，我也能活下来。\n" + TENIOHA[17] + "所以我一定会想办法。」",
        "司令长官\n「人口增加太多也很为难，因此设定了人口上限喔。」",
        "司令长官\n「功勋值涨高了就一起拍张照片发到银河通信上去。\n" + TENIOHA[17] + "英雄诞生！配上这样的标题如何？」",
        "司令长官\n「近年来，恒星的活动变得不稳定。根据观测结果，特别是银河系中心，很不稳定的样子。」",
        "司令长官\n「终于，异次元银河上成功建设了凝结人类智慧的人工行星！请你一定要担任保卫其的重任。」"},
    new string[]{"将"},
    new string[]{"任命于你。请你今后更加努力。"}
};

//昇進時のコメント
public static string[] HQ_COMMENT1 = new string[] { "司令长官\n「将", "任命于你。请你今后更加努力。」", "司令长官\n「击破数不足以晋升。请继续努力。继续努力。」", "司令长官\n「哎呀，你现在已经达到最高位置了。请稍等。」", "\n可以变更的兵种：" };

//兵種変更時のコメント
public static string[] HQ_COMMENT2 = new string[] { "司令长官\n「兵种变更确认。请继续努力。」", "司令长官\n「你还不能变更兵种哦。请继续努力。」" };

//クラウドのコメント
public static string[][] CLOUD_COMMENT = new string[][]
{
    new string[]{
        "？？？？\n「这里是云之世界，与平行宇宙相连之地。」\n" + TENIOHA[17] + "※想要使用云之世界，请确保手机处于联网状态。\n" + TENIOHA[17] + "※如果和其他的玩家资料同名，则不能进行排名登录。",
        "？？？？\n「通关数达到前100的玩家会进入排行榜。\n" + TENIOHA[17] + "如果通关数相同，则以综合实力的高低、获得称号的多少顺次排名。」"},
    new string[]{
        "？？？？\n「玩家数据已登录。。」",
        "？？？？\n「这个名称已经被占用。请更换名称重新登录。」",
        "？？？？\n「无法连接到服务器！」",
        "？？？？\n「已登录排行榜数据。」",
        "？？？？\n「名称中包含无法登录的文字！」",
        "？？？？\n「排行榜已解除。」",
        "？？？？\n「超过装载上限，无法登陆！」",
        "？？？？\n「正在连接到服务器・・・。」",
        "？？？？\n「连接服务器成功!!」",
        "？？？？\n「密码需超过5个字以上！」",
        "？？？？\n「密码中包含无法登录的文字！」",
        "？？？？\n「请输入想要云加载资料的ID、名称、密码。」",
        "？？？？\n「未搜索到相关资料。」",
        "？？？？\n「搜索到相关资料。确认用该资料覆盖当前存档吗？？」",
        "？？？？\n「如果选择覆盖，当前正在游玩的资料将会消失。确定要进行覆盖吗？确认后请点击[确认覆盖]按钮。」",
        "？？？？？ス\n「资料覆盖完成啦。」",
        "？？？？\n「出现错误，覆盖失败。请重试。」",
        "？？？？\n「不能下载新版本的存档资料。请先将程序更新至最新版本后再进行下载。」"},
    new string[]{
        "？？？？\n「再次点击按钮后会进入广告画面。观看完广告后将视游戏进度获取一定资源。」获取资源=",
        "？？？？\n「从异世界",
        "获得了资源。」",
        "？？？？\n「动画加载失败。」",
        "？？？？\n「取消了观看动画。」"},
    new string[]{"？？？？\n「在这里进行云存储之后，可再在其他设备上进行云读取。」\n" + TENIOHA[17] + "※此项服务可能在没有预告知的前提下被取消。\n" + TENIOHA[17] + "※云存储后的资料仅能进行一次云读取。再次云存储之后，便可再次进行云读取。\n" + TENIOHA[17] + "※请勿在密码等资料中使用和个人隐私信息相关的内容。\n" + TENIOHA[17] + "※在新版本游戏中存储的资料，请勿在旧版本游戏中进行下载。"},
    new string[]{"？？？？\n「输入在云存储时设置的相关信息后，即开始资料的云读取。确认之后，将会覆盖当前的游戏资料。」\n" + TENIOHA[17] + "※此项服务可能在没有预告知的前提下被取消。\n" + TENIOHA[17] + "※云存储后的资料仅能进行一次云读取。再次云存储之后，便可再次进行云读取。\n" + TENIOHA[17] + "※请勿在密码等资料中使用和个人隐私信息相关的内容。\n" + TENIOHA[17] + "※在新版本游戏中存储的资料，请勿在旧版本游戏中进行下载。"}
};

//ヘルプのタイトル
public static string[][] HELP_TITLE = new string[][]
{
    new string[]{"推进游戏的方法", "推进游戏的方法(初次出击准备篇)", "推进游戏的方法(初次战斗篇)", "推进游戏的方法(初次强化篇1)", "推进游戏的方法(初次强化篇2)", "好了，请刻下银河历史的新篇章吧。"},
    new string[]{"关于武器研发工厂", "关于舰体研发", "关于主炮・副炮・弹种的研发", "关于装置研发"},
    new string[]{"关于自动射击"},
    new string[]{"关于航天器船坞", "关于航天器船坞的各个项目", "关于武装选择的各个项目(1)", "关于武装选择的各个项目(2)", "关于装置选择的各个项目", "关于舰载机的各个项目"},
    new string[]{"关于空间站", "关于空间站的各个项目(1)", "关于空间站的各个项目(2)"},
    new string[]{"关于兵种"},
    new string[]{"关于战斗1", "关于战斗2", "关于宇宙竞技场", "关于射击轰炸场"}
};

//ヘルプの本文
public static string[][] HELP_TEXT = new string[][]
{
    new string[]{
        "本游戏按如下流程进行\n※本说明可按地球右上方的？随时进行查看。显示的帮助内容会依据所处位置发生改变。\n\n1.在地球的各个设施收集情报，研发・购买武装\n2.在宇宙整备自己的舰艇(航天器船坞)，选择要一起出击的我方舰船（空间站）\n3.选择要出击的区域并出击！！\n4.战斗开始！打倒敌人，提升职业等级，收集强化用的装备・资金\n5.通关整个区域，或者撤退并返回地球\n6.在地球购买武装、提升各种等级后再度向宇宙进发！\n\n下一页将向新手说明如何做好出击准备！\n",
        "推荐第一次游玩的人按下面的顺序做好向宇宙进发的准备。\n1.小屋：「芯片强化」 → 强化“AUTO性能UP”（自动战斗时子弹更容易命中）\n2.武器研发工厂：主炮研发、16cm加农炮 → 研发\n2.武器研发工厂：弹种研发、8mm机枪炮 → 研发\n2.武器研发工厂：装置研发、轻燃料炉B → 研发\n3.从太空升降机(右侧的设施)前往太阳系地图\n4.航天器船坞：装备上刚才研发的主炮・弹幕・装置，舰载机选择宇宙作业艇\n  ※自舰选「宇宙作业艇」也可以出击，但太弱了最好别这么选。\n  ※如果卸下舰载机和僚舰则会进入「单舰突破模式」，主舰将以更快的速度移动。\n5.首先在「战斗训练场」熟悉一下战斗！！\n\n下一页将向新手进行战斗场景的说明！\n",
        "好了，进入第一次的战斗。在战斗界面就按下面的方法操作吧！\n1.按下右下方的各个兵装按钮，发射主炮・副炮・弹幕・舰载机\n2.点击画面，移动十字瞄准键，将出现的敌人击破\n\n3.按下AUTO按钮，能进行自动瞄准并击破敌人\n  ※建议多次按下AUTO进入「近距离」模式\n4.打倒敌人后，回收敌人掉落的武器和资金\n5.在战斗训练场，如果进行过初次强化，使用自动战斗应该就能击破boss\n  如果画面上方的装甲值所剩不多，或者是弹药用尽，请使用返回按钮返回地球\n6.在地球整理装备，再次出击！！\n  ※如果出现了传送点，就可以从中途关卡继续攻略\n\n下一页将会向新手进行强化方法1的说明！\n",
        "好了，您已经脱离了战场。为了进行强化，在地球确认下一步要做的事吧！\n1.小屋：检查芯片能否进行强化\n  特别是在「战斗训练场」拿到的芯片，可以提升战斗速度，所以尽早强化它吧\n2.地球统合军作战司令部：确认能否晋升阶级\n  等级上升后职务津贴、最大僚舰数都会增加！\n  可以选择的兵种也会增加，依照喜好选择更强力的兵种吧！\n  在最初的晋升之后，推荐先提升「重枪兵」的弹幕威力\n3.武器研发工厂：检查能否进行新舰体、各种武装的研发\n  研发出新舰体后，就可以用该种舰艇出击，或者让它作为友舰一起出击\n4.地球文化厅：检查能否提升地球等级\n  地球等级到达5级之后，会获得有用的SF设计图。请以此为目标吧。\n\n下一页将会向新手进行强化方法2的说明！\n",
        "好了，接下来，为了进行强化，在宇宙确认下一步要做的事吧！\n1.航天器船坞：已获得的舰体・武器的装备\n  舰体・主炮・副炮・弹种・装置的变更\n  特别地，如果一开始获得了可以装备的装置，尽快装备上以提升防护罩的性能吧\n2.空间站：选择一起出击的友舰\n  虽然一开始只能选宇宙作业艇，但至少能当炮灰使用，将它设置到最大数量吧\n  如果已经研发了可装备弹药的舰艇，那就优先选择它吧\n  再有，依据僚舰的不同，会有不同的舰种加成。\n  ※虽然已经提及过不止一次，这里再次进行强调说明。如果卸下舰载机和僚舰，则会进入「单舰突破模式」，主舰将以更快的速度移动。\n\n  安排尽可能多的友舰，形成一支强大的舰队是攻略的关键\n",
        "\n宇宙中充满了浪漫！\n祈愿从此刻开始的征航，能成为诸君的幸福时光！！\nBon voyage！\n"},
    new string[]{
        "您可以在武器研发工厂进行以下事项\n1.舰体研发\n2.主炮・副炮・弹种研发\n3.装置研发\n\n下一页将对上述事项做详细说明\n\n",
        "获得设计图后就可以进行舰体研发\n投入研发资金研发出舰体后，就能进行如下事项\n1.在航天器船坞选择新舰体作为自舰\n2.在空间站选择新舰体作为僚舰\n\n另外，再次得到相同的设计图即可提升舰体的等级，并使得：\n1.(未研发时)所需研发资金下降\n2.在空间站的僚舰装配成本下降\n3.友舰的装甲根据等级增强（本条不适用于自舰！）\n4.完成研发后的舰体，可以通过投入资金和资源来提升等级\n\n研发完成后，通过投入资金和资源，可以进行对舰体的强化\n另外击破敌人后，舰体的熟练度等级会上升。熟练度等级上升后，进行新研发的研发消耗会下降\n得到武器后，就可进行新武器的研发・强化\n进行新武器的研发・强化，须满足以下条件\n1.拥有达到所需Lv的作为素材的武器（研发后素材的武器Lv会相应下降）\n2.研发资金\n\n另外，武器Lv上升后，将会出现以下效果\n1.获得武器后，可在航天器船坞选择该武器\n2.威力将会上升（原来的威力越高上升值越高）\n\n",
        "得到装置后，就可进行装置的研发・强化\n想进行装置的研发・强化，须满足以下条件\n1.达到所需Lv的作为素材的装置\n2.研发资金\n\n另外，当装置Lv上升，将会出现以下效果\n1.获得装置后，可在航天器船坞选择该装置\n2.友舰的防护罩能量会根据Lv增强（本条不适用于自舰！）\n\n"},
    new string[]{
        "AUTO射击模式分为半AUTO、全AUTO两种\n・半AUTO模式\n  打倒敌人时根据既定条件自动切换目标\n  点击敌人也可变更目标\n・全AUTO模式\n  每2秒一次，自动切换目标\n・战斗中每按一次AUTO即按如下顺序进行切换\n  1.后出现的敌人(半)\n  2.先出现的敌人(半)\n  3.近距离优先(全)\n  4.远距离优先(全)\n  5.近距离/BOSS优先(全)※没有BOSS时，则执行近距离优先  6.远距离/BOSS优先(全)※没有BOSS时，则执行远距离优先\n\n"},
    new string[]{
        "您可以在航天器船坞进行以下事项\n1.变更出击的舰体\n2.变更装备的主炮・副炮・弹幕・装置\n3.变更舰载机\n\n下一页将对上述事项做详细说明\n",
        "航天器船坞各项目的说明\n・装甲：舰艇装甲值+已取得装甲盾的数值\n・防护罩：装备中的装置的防护值\n・防护罩回复：装备中的装置的防护罩回复值+防护罩回复技能Lv\n・回避率：回避敌人子弹的几率（部分除外，爆风无法回避）\n・火灾抗性：发生火灾时，防范于未然概率+抗火灾制御芯片强化数\n・电磁抗性：发生电磁干扰时，防范于未然概率+抗电磁防御芯片强化数\n・撤退时间：至撤退为止的时间（秒）\n・舰载机数：可搭载的舰载机数+四次元收纳库芯片强化数\n・各武装：点击项目即可显示选择画面\n・载重量：武装的合计重量/选择舰的最大载重量(合计＞上限时无法出击)\n\n",
        "武装的各项目说明1\n・武装：该武装的种别\n・类型：该武装的类型\n・名称：该武装的名称\n・弹速：该武装弹种的速度\n・射程：该武装的射程\n・威力：给予目标的伤害值+相应的武装技能Lv\n・贯通力：数值越大，越容易贯穿目标或者敌弹\n・诱导力：数值越大，追踪目标的能力越强\n・爆炸性：数值越大，消灭时产生的爆炸越强\n・热量：引发火灾的几率\n・电磁力：引发电磁干扰的几率\n\n",
        "武装的各项目说明2\n・Lv：武装等级\n・装填时间：每发所需时间(秒)\n・散布性：子弹的散布范围，数值越大子弹的散布越大\n・发射数：每发同时射出的子弹数\n・弹数：弹药数（能量武器为0）\n・消耗防护罩：每颗子弹消耗的防护罩能量值(实弹武器为0)\n・重量：该武装的重量\n\n",
        "装置的各项目说明\n・类型：装置的类型\n・Lv：装置的Lv\n・名称：装置的名称\n・防护罩：装置的防护罩能量值\n・防护罩回复：装置的防护罩回复值\n・重量：该装置的重量\n\n",
        "舰载机的各项目说明\n・类型：舰载机的种别\n・Lv：舰载机的Lv\n・名称：舰载机的名称\n・燃料：舰载机的燃料(战斗中会逐渐减少，当降至0时通过旗舰补给即可回复)\n・速度：舰载机的移动速度\n・重量：该装置的重量\n\n舰载机的特性\n・用电磁飞机弹射器从母舰往目标弹射\n・即使在战斗中或执行命令中，只要缺乏燃料随时可返回旗舰进行补给和修理\n・如果己方取得装甲回复无人机或能量包，则全机回复\n\n"},
    new string[]{
        "您可以在空间站进行以下事项\n1.选择一起出击的僚舰(在工厂研发后才可选择)\n2.确认僚舰的参数\n\n下一页将对上述事项做详细说明\n",
        "空间站的各项目说明1\n・人口：已配备的舰艇的乘员数/地球的总人口\n・全配备数：已配备的舰艇的总数/可配备的Max舰艇数\n・配备数：该舰艇已配备数\n・资金：目前持有的资金数\n・装甲：舰艇装甲值+舰Lv数\n・防护罩：装备中的装置的防护罩能量值+装置Lv\n・防护罩回复：装备中的装置的防护罩回复值\n・火灾抗性：发生火灾时，防范于未然概率+己方抗火电技能Lv\n・电磁抗性：发生电磁干扰时，防范于未然概率+己方抗火电技能Lv\n・乘员数：必须配备的人数\n・速度：移动速度\n\n",
        "空间站的各项目说明2\n・各武装：显示装备中的武装（不可变更）\n・Lv：取得设计图后即可上升\n・配备成本：Lv越高成本越少\n\n僚舰的特性\n・配备时需要有作为配备成本的资金和满足乘员数的人口\n・可指示第一部队、第二部队、第三部队在战斗中形成阵型\n・即使在战斗中执行命令时，只要缺乏燃料就会返回旗舰附近进行补给\n\u3000不过，当我方舰队中有补给舰时，可原地补给燃料\n・如果己方取得装甲回复无人机或能量包，则全机回复\n\n"},
    new string[]{
        "晋升后即可在司令部转职成各种兵种\n每个兵种都拥有固有技能，战斗等级提升时，所就职的兵种对应的的技能也会提升\n提升后的技能即使换成其他兵种也依然有效\n因此，不是说转职到某个兵种之后就能马上发挥技能的效果，而是成为该兵种后通过长时间累积经验后才发挥技能的效果\n\n代表性的技能有\n击破敌机时的功绩值加成、提升各武装的攻击力、减少伤害值、提升设计图的掉落率、提升回复力、提升主舰的性能等等\n\n\n"},
    new string[]{
        "单舰突破模式\n・不配备任何僚舰和舰载机进入战斗即为单舰突破模式\n・这种情况下，能以3倍于通常状态的速度进行移动\n・能下达的指令仅限于「停止」、「突击」、「指定」三种\n・获得功勋值和舰体Lv熟练度后，会得到特殊加成\n・虽然是附加模式，但请尝试着以单舰突破模式通关全部关卡\n\n假人旗舰模式\n・如果以假人气球替代旗舰进行出击则会进入假人旗舰模式\n・对于僚舰的舰体Lv有经验加成。\n・虽然是附加模式，但请尝试着使用并通关全部关卡\n\n",
        "功勋值的获取\n・击破敌人后，将依据敌人的强度获取功勋值。积累到一定数量后当前兵种的等级将会得到提升。\n\n敌人的掉落物\n・资金・・・获得一定的资金\n・救出船・・・带回地球后使得人口上升\n・主炮・副炮・弹种・装置・・・获得敌人装备的兵装\n・设计图・・・获得敌人携带的设计图\n・弹药・・・补充剩余弹药量\n・能量包・・・回复防护罩能量，消除火灾状态\n・装甲回复无人机・・・回复装甲\n・装甲盾・・・增加特殊防护、自舰最大装甲+1\n\n",
        "宇宙竞技场\n・攻略土星之后即可建设宇宙竞技场\n・在宇宙竞技场将进行一对一的战斗\n・提升竞技场登记后，敌人会变强\n\n宇宙竞技场的规则\n・一对一战斗・・・单舰作战，不可使用僚舰、舰载机\n・胜利・・・等级提升1，可获得和普通战斗相同的战利品\n・失败・・・等级下降5，没收现有资金的1/10\n・等级的非常规操纵・・・似乎存在增加或降低等级的芯片・・・。\n\n",
        "射击轰炸场的规则\n・单舰限定，芯片100以下限定。\n・成功・・・10秒内击破所有目标则判定成功。之后可进行进行更多数量目标的挑战。\n・\u3000\u3000\u3000\u3000\u3000成功完成之后依据击破数获得警戒度加成。\n・失败・・・10秒内未能击破所有目标则判定失败\n・击倒特殊目标后可延长一定时间！\n・击破数MAX后可获得奖励，以此为目标吧！\n\n"}
};
}

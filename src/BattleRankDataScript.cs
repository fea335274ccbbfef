using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// Static enemy lineup tables and the lookup that picks one lineup per battle. Each lookup copies
/// three ints from a row, so every row must hold at least three entries.
/// </summary>
public static class BattleRankDataScript
{
    /// <summary>
    /// Special-encounter lineups, one row per rank bracket: row 0 for ranks below 100, row 1 for
    /// 100 to 199, row 2 for 200 to 299, row 3 for 300 and up. getRankEnemy reads rows 0 to 3 by
    /// index, so all four rows must stay.
    /// </summary>
    public static int[][] random_enemy_list = new int[][]
    {
        new int[]{  95, 7, 4 },     // DM096 
        new int[]{  279, 8, 0 },     // SPR14 
        new int[]{  176, 9, 0 },     // MFR177 
        new int[]{  296, 10, 0 }     // DM297 
     };

    /// <summary>
    /// Lineup for each rank, indexed directly by rank: row 0 serves rank 0, row 1 serves rank 1,
    /// and so on. Inserting or removing a row moves every later rank onto a different lineup. A
    /// rank at or past the end of this table gets no lineup from it.
    /// </summary>
    public static int[][] rank_enemy_list = new int[][]
    {
        new int[3],  // default
        new int[]{  1, 0, 0 },  // R2
        new int[]{  2, -1, 0 },  // DR3
        new int[]{  3, -1, 0 },  // HDM04
        new int[]{  4, -1, 0 },  // DS5
        new int[]{  5, -1, 0 },  // BOB6
        new int[]{  6, -1, 0 },  // M7
        new int[]{  7, -1, 0 },  // MM08
        new int[]{  8, -1, 0 },  // CAR9
        new int[]{  9, -1, 0 },  // SS10
        new int[]{  11, -1, 0 },  // BM12
        new int[]{  12, -1, 0 },  // RAB13
        new int[]{  13, -1, 0 },  // ROR14
        new int[]{  14, -1, 0 },  // BEA15
        new int[]{  15, -1, 0 },  // F16
        new int[]{  16, -1, 0 },  // CH17
        new int[]{  17, -1, 0 },  // SD18
        new int[]{  18, -1, 0 },  // FP19
        new int[]{  19, -1, 0 },  // FR20
        new int[]{  21, -1, 0 },  // SA22
        new int[]{  22, -1, 0 },  // SM23
        new int[]{  23, -1, 0 },  // BKD24
        new int[]{  24, -1, 0 },  // CRE25
        new int[]{  25, -1, 0 },  // PO26
        new int[]{  26, -1, 0 },  // CB27
        new int[]{  27, -1, 0 },  // BIN28
        new int[]{  29, -1, 0 },  // IB30
        new int[]{  30, -1, 0 },  // SP31
        new int[]{  31, -1, 0 },  // FH32
        new int[]{  32, -1, 0 },  // SEH33
        new int[]{  33, -1, 0 },  // BSG34
        new int[]{  34, -1, 0 },  // BSB35
        new int[]{  35, -1, 0 },  // SIR36
        new int[]{  36, -1, 0 },  // SK37
        new int[]{  38, -1, 0 },  // WF39
        new int[]{  39, -1, 0 },  // FC40
        new int[]{  40, -1, 0 },  // KNG41
        new int[]{  41, -1, 0 },  // SNO42
        new int[]{  42, -1, 0 },  // SAW43
        new int[]{  43, -1, 0 },  // SAN44
        new int[]{  44, -1, 0 },  // CF45
        new int[]{  45, -1, 0 },  // DU46
        new int[]{  46, -1, 0 },  // GP47
        new int[]{  48, -1, 0 },  // BOI48
        new int[]{  49, -1, 0 },  // GOB49
        new int[]{  50, -1, 0 },  // SS
        new int[]{  51, -1, 0 },  // SUND
        new int[]{  52, -1, 0 }, // RAT
        new int[]{  53, -1, 0 },  // DM054
        new int[]{  54, -1, 0 },  // DM135
        new int[]{  55, -1, 0 },  // DM236
        new int[]{  56, -1, 0 }, // RAT
        new int[]{  57, -1, 0 }, // ARC
        new int[]{  58, -1, 0 },  // DM139
        new int[]{  59, -1, 0 },  // DM240
        new int[]{  60, -1, 0 }, // KNG
        new int[]{  62, -1, 0 },  // KG1
        new int[]{  63, -1, 0 },  // KG2
        new int[]{  64, -1, 0 },  // KG3
        new int[]{  65, -1, 0 },  // KG4
        new int[]{  66, -1, 0 },  // KG5
        new int[]{  67, -1, 0 },  // KG6
        new int[]{  68, -1, 0 },  // KG7
        new int[]{  69, -1, 0 },  // KG8
        new int[]{  70, -1, 0 }, // KG9
        new int[]{  72, -1, 0 },  // FA1
        new int[]{  73, -1, 0 },  // FA2
        new int[]{  74, -1, 0 },  // FA3
        new int[]{  75, -1, 0 },  // FA4
        new int[]{  76, -1, 0 },  // FA5
        new int[]{  77, -1, 0 },  // FA6
        new int[]{  78, -1, 0 },  // FA7
        new int[]{  79, -1, 0 }, // FA8
        new int[]{  82, -1, 0 },  // FB1
        new int[]{  83, -1, 0 },  // FB2
        new int[]{  84, -1, 0 },  // FB3
        new int[]{  85, -1, 0 },  // FB4
        new int[]{  86, -1, 0 },  // FB5
        new int[]{  87, -1, 0 },  // FB6
        new int[]{  88, -1, 0 },  // FB7
        new int[]{  89, -1, 0 },  // FB8
        new int[]{  90, -1, 0 }, // FB9
        new int[]{  80, -1, 0 }, // ECO
        new int[]{  10, -1, 0 }, // IGU
        new int[]{  20, -1, 0 }, // BEE
        new int[]{  28, -1, 0 }, // BAT
        new int[]{  37, -1, 0 }, // FO
        new int[]{  47, -1, 0 }, // GP
        new int[]{  61, -1, 0 }, // IGUE
        new int[]{  71, -1, 0 }, // SPID
        new int[]{  81, -1, 0 }, // AN
        new int[]{  91, -1, 0 }, // DM091
        new int[]{  278, 0, 0 }, // SPR13
        new int[]{  96, -1, 0 },  // DM097
        new int[]{  97, -1, 0 },  // DM198
        new int[]{  98, -1, 0 },  // DM299
        new int[]{  99, -1, 0 }, // GH0100
        new int[]{  100, -1, 0 }, // GH1101
        new int[]{  101, -1, 0 }, // GH2102
        new int[]{  102, -1, 0 }, // GH3103
        new int[]{  103, -1, 0 }, // GH4104
        new int[]{  104, -1, 0 }, // GH5105
        new int[]{  109, -1, 0 }, // RR6 
        new int[]{  110, -1, 0 }, // RR7 
        new int[]{  111, -1, 0 }, // RR8 
        new int[]{  112, -1, 0 }, // DM3113
        new int[]{  113, -1, 0 }, // DM4114
        new int[]{  114, -1, 0 }, // FAC
        new int[]{  115, -1, 0 }, // FALS
        new int[]{  116, -1, 0 }, // FACE
        new int[]{  117, -1, 0 }, // BUGH
        new int[]{  119, -1, 0 }, // SPR0 
        new int[]{  120, -1, 0 }, // SPR1 
        new int[]{  121, -1, 0 }, // SPR2 
        new int[]{  122, -1, 0 }, // SPR3 
        new int[]{  123, -1, 0 }, // SPR4 
        new int[]{  124, -1, 0 }, // SPR5 
        new int[]{  125, -1, 0 }, // SPR6 
        new int[]{  126, -1, 0 }, // SPR7 
        new int[]{  127, -1, 0 }, // SPR8 
        new int[]{  129, -1, 0 }, // SPR9 
        new int[]{  130, -1, 0 }, // SPR10
        new int[]{  131, -1, 0 }, // SPR11
        new int[]{  132, -1, 0 }, // SPR12
        new int[]{  133, -1, 0 }, // DM4133
        new int[]{  134, -1, 0 }, // DM5134
        new int[]{  135, -1, 0 }, // DM6135
        new int[]{  136, -1, 0 }, // DM7136
        new int[]{  137, -1, 0 }, // DM8137
        new int[]{  139, -1, 0 }, // MQ0 
        new int[]{  140, -1, 0 }, // MQ1 
        new int[]{  141, -1, 0 }, // MQ2 
        new int[]{  142, -1, 0 }, // MQ3 
        new int[]{  143, -1, 0 }, // MQ4 
        new int[]{  144, -1, 0 }, // MQ5 
        new int[]{  145, -1, 0 }, // MQ6 
        new int[]{  146, -1, 0 }, // DM9146
        new int[]{  147, -1, 0 }, // DM11 
        new int[]{  149, -1, 0 }, // MFR150
        new int[]{  150, -1, 0 }, // MFR2151
        new int[]{  151, -1, 0 }, // MFR3152
        new int[]{  152, -1, 0 }, // MFR4153
        new int[]{  157, -1, 0 }, // ZB0 
        new int[]{  158, -1, 0 }, // ZB1 
        new int[]{  159, -1, 0 }, // ZB2 
        new int[]{  160, -1, 0 }, // ZB3 
        new int[]{  161, -1, 0 }, // ZB4 
        new int[]{  162, -1, 0 }, // ZB5 
        new int[]{  163, -1, 0 }, // LPK0 
        new int[]{  164, -1, 0 }, // LPK1 
        new int[]{  165, 2, 0 }, // SPR15
        new int[]{  279, 1, 0 }, // SPR14b
        new int[]{  167, -1, 0 }, // DMD0 
        new int[]{  168, -1, 0 }, // DMD1 
        new int[]{  169, -1, 0 }, // DMD2 
        new int[]{  170, -1, 0 }, // DMD3 
        new int[]{  171, -1, 0 }, // DMD4 
        new int[]{  172, -1, 0 }, // DMD5 
        new int[]{  173, -1, 0 }, // DMD6 
        new int[]{  174, -1, 0 }, // DMD7 
        new int[]{  175, -1, 0 }, // DMD8 
        new int[]{  177, -1, 0 }, // MFR178
        new int[]{  178, -1, 0 }, // MFR2179
        new int[]{  179, -1, 0 }, // MFR2180
        new int[]{  180, -1, 0 }, // MFR2181
        new int[]{  181, -1, 0 }, // MFR3182
        new int[]{  182, -1, 0 }, // MFR3183
        new int[]{  183, -1, 0 }, // MFR3184
        new int[]{  184, -1, 0 }, // MFR3185
        new int[]{  185, -1, 0 }, // MFR3186
        new int[]{  105, -1, 0 },// DM15 
        new int[]{  118, -1, 0 },// MNI 
        new int[]{  128, -1, 0 },// MG
        new int[]{  138, -1, 0 },// SPR7 
        new int[]{  148, -1, 0 },// DM10 
        new int[]{  166, -1, 0 },// LPK2 
        new int[]{  176, -1, 0 },// MFR177
        new int[]{  186, -1, 0 },// BH
        new int[]{  187, -1, 0 },// DM15 
        new int[]{  188, -1, 0 },// DM16 
        new int[]{  189, -1, 0 },// DM17 
        new int[]{  190, -1, 0 },// DM18 
        new int[]{  191, -1, 0 },// DM19 
        new int[]{  192, -1, 0 },// DM20 
        new int[]{  193, -1, 0 },// DM21 
        new int[]{  194, -1, 0 },// DM22 
        new int[]{  195, -1, 0 },// DM23 
        new int[]{  196, -1, 0 },// DM24 
        new int[]{  280, 5, 0 },// TIAM 
        new int[]{  209, -1, 0 },// EMP9 
        new int[]{  210, -1, 0 },// HERO1 
        new int[]{  211, -1, 0 },// HERO2 
        new int[]{  212, -1, 0 },// HERO3 
        new int[]{  213, -1, 0 },// HERO4 
        new int[]{  214, -1, 0 },// HERO5 
        new int[]{  215, -1, 0 },// HERO6 
        new int[]{  216, -1, 0 },// HERO7 
        new int[]{  217, -1, 0 },// HERO8 
        new int[]{  218, -1, 0 },// HERO9 
        new int[]{  219, -1, 0 },// HERO10
        new int[]{  220, -1, 0 },// HERO11
        new int[]{  221, -1, 0 },// HERO12
        new int[]{  223, -1, 0 },// EMP11
        new int[]{  224, -1, 0 },// EMP12
        new int[]{  236, -1, 0 },// MFR2237
        new int[]{  237, -1, 0 },// MFR2238
        new int[]{  281, 4, 0 },// SPR17
        new int[]{  238, -1, 0 },// MFR2239
        new int[]{  239, -1, 0 },// MFR2240
        new int[]{  240, -1, 0 },// MFR2241
        new int[]{  241, -1, 0 },// MFR2242
        new int[]{  242, -1, 0 },// MFR2243
        new int[]{  243, -1, 0 },// MFR2244
        new int[]{  244, -1, 0 },// MFR2245
        new int[]{  245, -1, 0 },// MFR2246
        new int[]{  246, -1, 0 },// MFR2247
        new int[]{  247, -1, 0 },// MFR2248
        new int[]{  248, -1, 0 },// MFR2249
        new int[]{  250, -1, 0 }, //STENA
        new int[]{  251, -1, 0 }, //FAIRY1
        new int[]{  252, -1, 0 }, //FAIRY2
        new int[]{  253, -1, 0 }, //FAIRY3
        new int[]{  254, -1, 0 }, //SIREN
        new int[]{  255, -1, 0 }, //FLOAT
        new int[]{  256, -1, 0 }, //HARPY
        new int[]{  257, -1, 0 }, //SIREA
        new int[]{  258, -1, 0 }, //GRAVITY
        new int[]{  259, -1, 0 }, //AIR
        new int[]{  260, -1, 0 }, //STEN
        new int[]{  261, -1, 0 }, //HARA
        new int[]{  266, -1, 0 },//DMA2 
        new int[]{  267, -1, 0 },//DMA3 
        new int[]{  268, -1, 0 },//DMA4 
        new int[]{  269, -1, 0 },//DMA5 
        new int[]{  270, -1, 0 },//DMA6 
        new int[]{  271, -1, 0 },//DMA7 
        new int[]{  272, -1, 0 },//DMA8 
        new int[]{  273, -1, 0 },//DMA9 
        new int[]{  274, -1, 0 },//DM13 
        new int[]{  275, -1, 0 }, // DM14 
        new int[]{  282, 3, 0 }, // SPR16 
        new int[]{  283, -1, 1 },
        new int[]{  284, -1, 2 },
        new int[]{  285, -1, 3 },
        new int[]{  286, -1, 4 },
        new int[]{  287, -1, 5 },
        new int[]{  288, -1, 6 },
        new int[]{  289, -1, 7 },
        new int[]{  290, -1, 8 },
        new int[]{  291, -1, 9 },
        new int[]{  292, -1, 0 },   // BOSS1
        new int[]{  1, 0, 10 },   // TN2
        new int[]{  1, 0, 40 },   // TN2
        new int[]{  2, -1, 20 },   // IN3
        new int[]{  3, -1, 20 },   // NH04
        new int[]{  4, -1, 20 },   // N15
        new int[]{  5, -1, 20 },   // SO6
        new int[]{  6, -1, 20 },   // ZN7
        new int[]{  7, -1, 20 },   // NN08
        new int[]{  8, -1, 20 },   // IO9
        new int[]{  9, -1, 20 },   // EF10
        new int[]{  11, -1, 21 },   // AC12
        new int[]{  12, -1, 22 },   // NUD13
        new int[]{  13, -1, 22 },   // UTE14
        new int[]{  14, -1, 22 },   // BA15
        new int[]{  15, -1, 22 },   // KE16
        new int[]{  16, -1, 22 },   // FA17
        new int[]{  17, -1, 22 },   // FA18
        new int[]{  18, -1, 22 },   // UM19
        new int[]{  19, -1, 22 },   // FY20
        new int[]{  21, -1, 23 },   // DT22
        new int[]{  22, -1, 24 },   // UD23
        new int[]{  23, -1, 25 },   // OI24
        new int[]{  24, -1, 25 },   // RE25
        new int[]{  25, -1, 25 },   // DO26
        new int[]{  26, -1, 25 },   // GT27
        new int[]{  27, -1, 25 },   // SS28
        new int[]{  29, -1, 26 },   // BG30
        new int[]{  30, -1, 27 },   // EK31
        new int[]{  31, -1, 28 },   // KE32
        new int[]{  32, -1, 29 },   // OP33
        new int[]{  33, -1, 30 },   // UF34
        new int[]{  34, -1, 30 },   // UTA35
        new int[]{  35, -1, 30 },   // ES36
        new int[]{  36, -1, 30 },   // VA37
        new int[]{  38, -1, 31 },   // AG39
        new int[]{  39, -1, 32 },   // UG40
        new int[]{  40, -1, 33 },   // ME41
        new int[]{  41, -1, 34 },   // KU42
        new int[]{  42, -1, 35 },   // UN43
        new int[]{  43, -1, 35 },   // IE44
        new int[]{  44, -1, 35 },   // UE45
        new int[]{  45, -1, 35 },   // EG46
        new int[]{  46, -1, 35 },   // XI47
        new int[]{  48, -1, 36 },   // OB49
        new int[]{  49, -1, 37 },   // OU50
        new int[]{  50, -1, 38 },   // LD51
        new int[]{  51, -1, 39 },   // LA52
        new int[]{  52, -1, 40 },   // AI53
        new int[]{  53, -1, 10 },   // GI54
        new int[]{  54, -1, 11 },   // GI55
        new int[]{  55, -1, 12 },   // GI56
        new int[]{  56, -1, 13 },   // GI57
        new int[]{  57, -1, 14 },   // GA58
        new int[]{  58, -1, 15 },   // GA59
        new int[]{  59, -1, 16 },   // GE60
        new int[]{  60, -1, 17 },   // RY61
        new int[]{  295, 6, 5 },   // KER60
        new int[]{  62, -1, 15 },   // IA62
        new int[]{  63, -1, 15 },   // ER63
        new int[]{  64, -1, 15 },   // AT1064
        new int[]{  65, -1, 15 },   // GA65
        new int[]{  66, -1, 15 },   // UM66
        new int[]{  67, -1, 15 },   // IG67
        new int[]{  68, -1, 15 },   // OG68
        new int[]{  69, -1, 15 },   // OW69
        new int[]{  70, -1, 15 },   // AL70
        new int[]{  72, -1, 15 },   // TO72
        new int[]{  73, -1, 15 },   // OA73
        new int[]{  74, -1, 15 },   // AI74
        new int[]{  75, -1, 15 },   // UC75
        new int[]{  76, -1, 15 },   // AP76
        new int[]{  77, -1, 15 },   // IG77
        new int[]{  78, -1, 15 },   // EG78
        new int[]{  79, -1, 15 },   // AL79
        new int[]{  82, -1, 15 },   // OS82
        new int[]{  83, -1, 15 },   // IA83
        new int[]{  84, -1, 15 },   // TE84
        new int[]{  85, -1, 10 },   // OC85
        new int[]{  86, -1, 10 },   // AA86
        new int[]{  87, -1, 10 },   // RA87
        new int[]{  88, -1, 10 },   // UG88
        new int[]{  89, -1, 10 },   // AES89
        new int[]{  90, -1, 10 },   // OB90
        new int[]{  80, -1, 10 },   // EN80
        new int[]{  10, -1, 10 },   // IT10
        new int[]{  20, -1, 10 },   // EI20
        new int[]{  28, -1, 10 },   // AT28
        new int[]{  37, -1, 9 },   // VE37
        new int[]{  47, -1, 8 },   // AY47
        new int[]{  61, -1, 7 },   // IEL61
        new int[]{  71, -1, 6 },   // YDE71
        new int[]{  81, -1, 5 },   // AI81
        new int[]{  91, -1, 3 },   // HE91
        new int[]{  203, 11, 0 },   // SPDR203
        new int[]{  278, 0, 5 },   // TN2b
        new int[]{  96, -1, 10 },   // EA96
        new int[]{  97, -1, 10 },   // AU97
        new int[]{  98, -1, 10 },   // EN98
        new int[]{  99, -1, 10 },   // GNE99
        new int[]{  100, -1, 10 },   // GEE100
        new int[]{  101, -1, 10 },   // EI101
        new int[]{  102, -1, 10 },   // EI102
        new int[]{  103, -1, 10 },   // EI103
        new int[]{  104, -1, 10 },   // EI104
        new int[]{  109, -1, 10 },   // AEE109
        new int[]{  110, -1, 10 },   // IE110
        new int[]{  111, -1, 10 },   // IS111
        new int[]{  112, -1, 10 },   // AT112
        new int[]{  113, -1, 10 },   // TA113
        new int[]{  114, -1, 10 },   // ACE114
        new int[]{  115, -1, 10 },   // ALSE115
        new int[]{  116, -1, 10 },   // AEC116
        new int[]{  117, -1, 10 },   // SOB117
        new int[]{  119, -1, 10 },   // SAID119
        new int[]{  120, -1, 10 },   // DAE120
        new int[]{  121, -1, 10 },   // EAN121
        new int[]{  122, -1, 10 },   // AL122
        new int[]{  123, -1, 10 },   // LA123
        new int[]{  124, -1, 10 },   // ARI124
        new int[]{  125, -1, 10 },   // AAS125
        new int[]{  126, -1, 10 },   // ASO126
        new int[]{  127, -1, 10 },   // OAO127
        new int[]{  204, 12, 0 },   // SPDR04b
        new int[]{  129, -1, 10 },   // TIU129
        new int[]{  130, -1, 10 },   // IUA130
        new int[]{  131, -1, 10 },   // UAG131
        new int[]{  132, -1, 10 },   // AGO132
        new int[]{  133, -1, 10 },   // GOT133
        new int[]{  134, -1, 10 },   // OTI134
        new int[]{  135, -1, 10 },   // TIS135
        new int[]{  136, -1, 10 },   // ISE136
        new int[]{  137, -1, 10 },   // SEN137
        new int[]{  139, -1, 10 },   // AO139
        new int[]{  140, -1, 10 },   // OM140
        new int[]{  141, -1, 10 },   // MN141
        new int[]{  142, -1, 10 },   // NG142
        new int[]{  143, -1, 10 },   // GEE143
        new int[]{  144, -1, 10 },   // EEK144
        new int[]{  145, -1, 10 },   // EKS145
        new int[]{  146, -1, 10 },   // KST146
        new int[]{  147, -1, 10 },   // STI147
        new int[]{  205, 13, 1 },   // SPDR05b
        new int[]{  149, -1, 10 },   // LT149
        new int[]{  150, -1, 10 },   // TE150
        new int[]{  151, -1, 10 },   // ET1151
        new int[]{  152, -1, 10 },   // TU152
        new int[]{  157, -1, 10 },   // UE157
        new int[]{  158, -1, 10 },   // EI158
        new int[]{  159, -1, 10 },   // IO159
        new int[]{  160, -1, 10 },   // OT160
        new int[]{  161, -1, 10 },   // TC161
        new int[]{  162, -1, 10 },   // CB162
        new int[]{  163, -1, 10 },   // BB163
        new int[]{  164, -1, 10 },   // BAR164
        new int[]{  165, -1, 10 },   // ANO165
        new int[]{  317, 14, 0 },   // SPDR08b
        new int[]{  167, -1, 10 },   // HH167
        new int[]{  168, -1, 10 },   // HT168
        new int[]{  169, -1, 10 },   // TIO169
        new int[]{  170, -1, 10 },   // IOT170
        new int[]{  171, -1, 10 },   // OTL171
        new int[]{  172, -1, 10 },   // TL172
        new int[]{  173, -1, 10 },   // LAD173
        new int[]{  174, -1, 10 },   // ADA174
        new int[]{  175, -1, 10 },   // DAS175
        new int[]{  321, 15, 0 },   // SPDR09b
        new int[]{  177, -1, 10 },   // EMF177
        new int[]{  178, -1, 10 },   // NDL178
        new int[]{  179, -1, 10 },   // DLA179
        new int[]{  180, -1, 10 },   // LAA180
        new int[]{  181, -1, 10 },   // AAI181
        new int[]{  182, -1, 10 },   // AIE182
        new int[]{  183, -1, 10 },   // IEE183
        new int[]{  184, -1, 10 },   // EET184
        new int[]{  185, -1, 10 },   // ETT185
        new int[]{  328, 16, 0 },   // SPDR10b
        new int[]{  188, -1, 3 },   // SPINEr188
        new int[]{  189, -1, 3 },   // ARr189
        new int[]{  190, -1, 3 },   // Rr190
        new int[]{  191, -1, 3 },   // SPINE2r191
        new int[]{  192, -1, 3 },   // PLAT2r192
        new int[]{  193, -1, 3 },   // HOIST2r193
        new int[]{  194, -1, 3 },   // SPLT2r194
        new int[]{  195, -1, 3 },   // LTr195
        new int[]{  341, 17, 50 },   // BATr196
        new int[]{  209, -1, 3 },   // HEFR209
        new int[]{  210, -1, 3 },   // EFDR210
        new int[]{  211, -1, 3 },   // FDDR211
        new int[]{  212, -1, 3 },   // DDUR212
        new int[]{  213, -1, 3 },   // DURR213
        new int[]{  214, -1, 3 },   // URNR214
        new int[]{  215, -1, 30 },   // RNSR215
        new int[]{  216, -1, 30 },   // NSBR216
        new int[]{  217, -1, 10 },   // SBBR217
        new int[]{  218, -1, 10 },   // BBLR218
        new int[]{  364, 18, 50 },   // BLGR219
        new int[]{  225, -1, 40 },   // T225
        new int[]{  226, -1, 40 },   // C226
        new int[]{  227, -1, 40 },   // AU227
        new int[]{  228, -1, 40 },   // UR228
        new int[]{  229, -1, 40 },   // RR229
        new int[]{  230, -1, 40 },   // RR230
        new int[]{  231, -1, 40 },   // BA231
        new int[]{  232, -1, 20 },   // UFR232
        new int[]{  374, 19, 10 },   // TUFR
        new int[]{  238, -1, 40 },   // KAR238
        new int[]{  239, -1, 40 },   // ARRDR239
        new int[]{  240, -1, 40 },   // RRDDR240
        new int[]{  241, -1, 40 },   // RDDDR241
        new int[]{  242, -1, 40 },   // DDDDR242
        new int[]{  243, -1, 40 },   // DDDDR243
        new int[]{  244, -1, 40 },   // DDDDR244
        new int[]{  245, -1, 40 },   // DDDDR245
        new int[]{  246, -1, 40 },   // DRDXR246
        new int[]{  247, -1, 40 },   // RDXR247
        new int[]{  407, 20, 40 },   // TKB407

    };

    /// <summary>
    /// Returns a new three-int lineup for the given rank. When isRandom is set, a roll may swap in
    /// the special-encounter row for the rank's bracket instead. The rank table is indexed with
    /// rank directly, so rank must not be negative on that path.
    /// </summary>
    public static int[] getRankEnemy(int rank, DataObjectScript DOS, bool isRandom) {
        // All three slots start at -1, and this is what the caller gets back when the rank is past
        // the end of the rank table.
        int[] e_list = new int[3] { -1, -1, -1 };
        // The level of chip 22 improves the odds of the special encounter. A missing entry, or a
        // level of zero or below, counts as no chip.
        int chip_level = 0;
        // The key is checked first so a chip that was never recorded is not read.
        if(DOS.chip_list.ContainsKey(22) && DOS.chip_list[22] > 0) {
            chip_level = DOS.chip_list[22];
        }

        // The special encounter fires only when the roll lands on 0, so its chance is 1 in odds.
        // Each chip level takes one off. No chip gives 1 in 35, level 5 gives 1 in 30, and level
        // 25 or higher hits the floor of 1 in 10.
        int odds = 35;
        if(chip_level > 0) {
            odds -= chip_level;
            if(odds < 10) odds = 10;
        }

        // The int overload of Random.Range excludes the upper bound, so rnd_num runs from 0 to
        // odds minus 1.
        int rnd_num = Random.Range(0, odds);
        // When isDEBUG is set, the roll is forced. With the chip it becomes a coin flip between 0
        // and 1. Without the chip it is 999, which never equals 0, so the special encounter never
        // appears.
        if((bool)DOS.isDEBUG && chip_level > 0){
            rnd_num = Random.Range(0,2);
        } else if ( (bool)DOS.isDEBUG && chip_level == 0 ) {
            rnd_num = 999;
        }

        // Bracket row in random_enemy_list. Ranks below 100, negative ones included, use row 0.
        int listnum = 0;
        // PICKUP登場ストーリーが
        if (isRandom && rnd_num == 0) {
            if (rank < 100) {
                listnum = 0;
            } else if (rank < 200) {
                listnum = 1;
            } else if (rank < 300) {
                listnum = 2;
            } else {
                listnum = 3;
            }


            // Values are copied one by one into the new array, so the caller can change the result
            // without touching the shared table.
            e_list[0] = BattleRankDataScript.random_enemy_list[listnum][0];
            e_list[1] = BattleRankDataScript.random_enemy_list[listnum][1];
            e_list[2] = BattleRankDataScript.random_enemy_list[listnum][2];
        // PICKUPストーリーではないのでランクによる編成を行う（序盤はPICKUPストーリーと重複しても良い）
        } else {
            // A rank past the end of the table skips the copy and returns the all -1 lineup.
            if (BattleRankDataScript.rank_enemy_list.Length > rank ) {
                e_list[0] = BattleRankDataScript.rank_enemy_list[rank][0];
                e_list[1] = BattleRankDataScript.rank_enemy_list[rank][1];
                e_list[2] = BattleRankDataScript.rank_enemy_list[rank][2];
            }
        }

        return e_list;
    }
}

/// <summary>
/// Declares one flat list of keys for the game's displayed text, grouped by name prefix: dialog
/// runs, character names, button captions, item texts, item kinds, labels, level targets, messages,
/// enemy, den, action, map-event and building texts, then a short closing run. No member has an
/// explicit value, so each gets its position from 0 upward, and the last member, TQresult, is 1114.
/// Adding, removing or reordering a member anywhere but at the end changes the number of every
/// member after it. Any code that stores, sends or indexes these keys by number depends on that
/// order, while lookups by member name do not.
/// </summary>
public enum LocalStrings
    {
        /// <summary>
        /// DIALOG_L1S1 is 0 because no values are assigned. The L1 run takes 0–10, and each later
        /// run starts right after the one before, so DIALOG_L2S1 is 11.
        /// </summary>
        DIALOG_L1S1,
        DIALOG_L1S2,
        DIALOG_L1S3,
        DIALOG_L1S4,
        DIALOG_L1S5,
        DIALOG_L1S6,
        DIALOG_L1S7,
        DIALOG_L1S8,
        DIALOG_L1S9,
        DIALOG_L1S10,
        DIALOG_L1S11,

        /// <summary>
        /// The L2 run has only four members (11–14), so DIALOG_L3S1 is 15. Runs differ in length,
        /// so the value of DIALOG_LxS1 cannot be found from x by a fixed stride. Within one run,
        /// though, the members are consecutive: DIALOG_LxSy is DIALOG_LxS1 plus y − 1.
        /// </summary>
        DIALOG_L2S1,
        DIALOG_L2S2,
        DIALOG_L2S3,
        DIALOG_L2S4,

        DIALOG_L3S1,
        DIALOG_L3S2,
        DIALOG_L3S3,
        DIALOG_L3S4,
        DIALOG_L3S5,
        DIALOG_L3S6,
        DIALOG_L3S7,
        DIALOG_L3S8,
        DIALOG_L3S9,
        DIALOG_L3S10,
        DIALOG_L3S11,

        /// <summary>
        /// The L4 run holds 26–33. Lengthening any run here, for example adding DIALOG_L4S9, moves
        /// every later DIALOG run and every non-dialog key up by one.
        /// </summary>
        DIALOG_L4S1,
        DIALOG_L4S2,
        DIALOG_L4S3,
        DIALOG_L4S4,
        DIALOG_L4S5,
        DIALOG_L4S6,
        DIALOG_L4S7,
        DIALOG_L4S8,

        DIALOG_L5S1,
        DIALOG_L5S2,
        DIALOG_L5S3,
        DIALOG_L5S4,
        DIALOG_L5S5,
        DIALOG_L5S6,
        DIALOG_L5S7,
        DIALOG_L5S8,

        DIALOG_L6S1,
        DIALOG_L6S2,
        DIALOG_L6S3,
        DIALOG_L6S4,
        DIALOG_L6S5,
        DIALOG_L6S6,
        DIALOG_L6S7,
        DIALOG_L6S8,
        DIALOG_L6S9,

        DIALOG_L7S1,
        DIALOG_L7S2,
        DIALOG_L7S3,
        DIALOG_L7S4,
        DIALOG_L7S5,
        DIALOG_L7S6,
        DIALOG_L7S7,
        DIALOG_L7S8,

        DIALOG_L8S1,
        DIALOG_L8S2,
        DIALOG_L8S3,
        DIALOG_L8S4,
        DIALOG_L8S5,
        DIALOG_L8S6,
        DIALOG_L8S7,
        DIALOG_L8S8,

        DIALOG_L9S1,
        DIALOG_L9S2,
        DIALOG_L9S3,
        DIALOG_L9S4,
        DIALOG_L9S5,
        DIALOG_L9S6,
        DIALOG_L9S7,
        DIALOG_L9S8,
        DIALOG_L9S9,
        DIALOG_L9S10,

        DIALOG_L10S1,
        DIALOG_L10S2,
        DIALOG_L10S3,
        DIALOG_L10S4,
        DIALOG_L10S5,
        DIALOG_L10S6,
        DIALOG_L10S7,
        DIALOG_L10S8,
        DIALOG_L10S9,

        DIALOG_L11S1,
        DIALOG_L11S2,
        DIALOG_L11S3,
        DIALOG_L11S4,
        DIALOG_L11S5,
        DIALOG_L11S6,
        DIALOG_L11S7,
        DIALOG_L11S8,
        DIALOG_L11S9,
        DIALOG_L11S10,
        DIALOG_L11S11,

        DIALOG_L12S1,
        DIALOG_L12S2,
        DIALOG_L12S3,
        DIALOG_L12S4,
        DIALOG_L12S5,
        DIALOG_L12S6,
        DIALOG_L12S7,
        DIALOG_L12S8,

        DIALOG_L13S1,
        DIALOG_L13S2,
        DIALOG_L13S3,
        DIALOG_L13S4,
        DIALOG_L13S5,
        DIALOG_L13S6,
        DIALOG_L13S7,
        DIALOG_L13S8,
        DIALOG_L13S9,
        DIALOG_L13S10,
        DIALOG_L13S11,

        /// <summary>
        /// The L14 run has sixteen members, 116–131, so DIALOG_L14S16 is DIALOG_L14S1 + 15.
        /// </summary>
        DIALOG_L14S1,
        DIALOG_L14S2,
        DIALOG_L14S3,
        DIALOG_L14S4,
        DIALOG_L14S5,
        DIALOG_L14S6,
        DIALOG_L14S7,
        DIALOG_L14S8,
        DIALOG_L14S9,
        DIALOG_L14S10,
        DIALOG_L14S11,
        DIALOG_L14S12,
        DIALOG_L14S13,
        DIALOG_L14S14,
        DIALOG_L14S15,
        DIALOG_L14S16,

        /// <summary>
        /// The L15 run is the shortest, with three members (132–134). DIALOG_L16S1 follows at 135.
        /// </summary>
        DIALOG_L15S1,
        DIALOG_L15S2,
        DIALOG_L15S3,

        DIALOG_L16S1,
        DIALOG_L16S2,
        DIALOG_L16S3,
        DIALOG_L16S4,
        DIALOG_L16S5,
        DIALOG_L16S6,
        DIALOG_L16S7,

        DIALOG_L17S1,
        DIALOG_L17S2,
        DIALOG_L17S3,
        DIALOG_L17S4,
        DIALOG_L17S5,
        DIALOG_L17S6,
        DIALOG_L17S7,
        DIALOG_L17S8,
        DIALOG_L17S9,
        DIALOG_L17S10,
        DIALOG_L17S11,
        DIALOG_L17S12,
        DIALOG_L17S13,
        DIALOG_L17S14,
        DIALOG_L17S15,

        DIALOG_L18S1,
        DIALOG_L18S2,
        DIALOG_L18S3,
        DIALOG_L18S4,
        DIALOG_L18S5,
        DIALOG_L18S6,
        DIALOG_L18S7,
        DIALOG_L18S8,
        DIALOG_L18S9,
        DIALOG_L18S10,
        DIALOG_L18S11,
        DIALOG_L18S12,

        DIALOG_L19S1,
        DIALOG_L19S2,
        DIALOG_L19S3,
        DIALOG_L19S4,
        DIALOG_L19S5,
        DIALOG_L19S6,
        DIALOG_L19S7,
        DIALOG_L19S8,
        DIALOG_L19S9,

        DIALOG_L20S1,
        DIALOG_L20S2,
        DIALOG_L20S3,
        DIALOG_L20S4,
        DIALOG_L20S5,
        DIALOG_L20S6,
        DIALOG_L20S7,
        DIALOG_L20S8,
        DIALOG_L20S9,
        DIALOG_L20S10,
        DIALOG_L20S11,

        DIALOG_L21S1,
        DIALOG_L21S2,
        DIALOG_L21S3,
        DIALOG_L21S4,
        DIALOG_L21S5,
        DIALOG_L21S6,
        DIALOG_L21S7,
        DIALOG_L21S8,
        DIALOG_L21S9,
        DIALOG_L21S10,
        DIALOG_L21S11,
        DIALOG_L21S12,
        DIALOG_L21S13,

        /// <summary>
        /// The L22 run has nineteen members, 202–220, one short of the twenty-member runs that come
        /// later.
        /// </summary>
        DIALOG_L22S1,
        DIALOG_L22S2,
        DIALOG_L22S3,
        DIALOG_L22S4,
        DIALOG_L22S5,
        DIALOG_L22S6,
        DIALOG_L22S7,
        DIALOG_L22S8,
        DIALOG_L22S9,
        DIALOG_L22S10,
        DIALOG_L22S11,
        DIALOG_L22S12,
        DIALOG_L22S13,
        DIALOG_L22S14,
        DIALOG_L22S15,
        DIALOG_L22S16,
        DIALOG_L22S17,
        DIALOG_L22S18,
        DIALOG_L22S19,

        DIALOG_L23S1,
        DIALOG_L23S2,
        DIALOG_L23S3,
        DIALOG_L23S4,
        DIALOG_L23S5,
        DIALOG_L23S6,
        DIALOG_L23S7,
        DIALOG_L23S8,
        DIALOG_L23S9,
        DIALOG_L23S10,
        DIALOG_L23S11,
        DIALOG_L23S12,
        DIALOG_L23S13,
        DIALOG_L23S14,
        DIALOG_L23S15,
        DIALOG_L23S16,

        /// <summary>
        /// The L24 run holds 237–246, and the L25 run that follows has eighteen members, 247–264.
        /// </summary>
        DIALOG_L24S1,
        DIALOG_L24S2,
        DIALOG_L24S3,
        DIALOG_L24S4,
        DIALOG_L24S5,
        DIALOG_L24S6,
        DIALOG_L24S7,
        DIALOG_L24S8,
        DIALOG_L24S9,
        DIALOG_L24S10,

        DIALOG_L25S1,
        DIALOG_L25S2,
        DIALOG_L25S3,
        DIALOG_L25S4,
        DIALOG_L25S5,
        DIALOG_L25S6,
        DIALOG_L25S7,
        DIALOG_L25S8,
        DIALOG_L25S9,
        DIALOG_L25S10,
        DIALOG_L25S11,
        DIALOG_L25S12,
        DIALOG_L25S13,
        DIALOG_L25S14,
        DIALOG_L25S15,
        DIALOG_L25S16,
        DIALOG_L25S17,
        DIALOG_L25S18,

        /// <summary>
        /// From L26 through L34 every run has exactly twenty members. In this stretch DIALOG_LxS1
        /// equals 265 + 20 × (x − 26). For example, DIALOG_L30S1 is 265 + 80 = 345.
        /// </summary>
        DIALOG_L26S1,
        DIALOG_L26S2,
        DIALOG_L26S3,
        DIALOG_L26S4,
        DIALOG_L26S5,
        DIALOG_L26S6,
        DIALOG_L26S7,
        DIALOG_L26S8,
        DIALOG_L26S9,
        DIALOG_L26S10,
        DIALOG_L26S11,
        DIALOG_L26S12,
        DIALOG_L26S13,
        DIALOG_L26S14,
        DIALOG_L26S15,
        DIALOG_L26S16,
        DIALOG_L26S17,
        DIALOG_L26S18,
        DIALOG_L26S19,
        DIALOG_L26S20,

        DIALOG_L27S1,
        DIALOG_L27S2,
        DIALOG_L27S3,
        DIALOG_L27S4,
        DIALOG_L27S5,
        DIALOG_L27S6,
        DIALOG_L27S7,
        DIALOG_L27S8,
        DIALOG_L27S9,
        DIALOG_L27S10,
        DIALOG_L27S11,
        DIALOG_L27S12,
        DIALOG_L27S13,
        DIALOG_L27S14,
        DIALOG_L27S15,
        DIALOG_L27S16,
        DIALOG_L27S17,
        DIALOG_L27S18,
        DIALOG_L27S19,
        DIALOG_L27S20,

        DIALOG_L28S1,
        DIALOG_L28S2,
        DIALOG_L28S3,
        DIALOG_L28S4,
        DIALOG_L28S5,
        DIALOG_L28S6,
        DIALOG_L28S7,
        DIALOG_L28S8,
        DIALOG_L28S9,
        DIALOG_L28S10,
        DIALOG_L28S11,
        DIALOG_L28S12,
        DIALOG_L28S13,
        DIALOG_L28S14,
        DIALOG_L28S15,
        DIALOG_L28S16,
        DIALOG_L28S17,
        DIALOG_L28S18,
        DIALOG_L28S19,
        DIALOG_L28S20,

        DIALOG_L29S1,
        DIALOG_L29S2,
        DIALOG_L29S3,
        DIALOG_L29S4,
        DIALOG_L29S5,
        DIALOG_L29S6,
        DIALOG_L29S7,
        DIALOG_L29S8,
        DIALOG_L29S9,
        DIALOG_L29S10,
        DIALOG_L29S11,
        DIALOG_L29S12,
        DIALOG_L29S13,
        DIALOG_L29S14,
        DIALOG_L29S15,
        DIALOG_L29S16,
        DIALOG_L29S17,
        DIALOG_L29S18,
        DIALOG_L29S19,
        DIALOG_L29S20,

        DIALOG_L30S1,
        DIALOG_L30S2,
        DIALOG_L30S3,
        DIALOG_L30S4,
        DIALOG_L30S5,
        DIALOG_L30S6,
        DIALOG_L30S7,
        DIALOG_L30S8,
        DIALOG_L30S9,
        DIALOG_L30S10,
        DIALOG_L30S11,
        DIALOG_L30S12,
        DIALOG_L30S13,
        DIALOG_L30S14,
        DIALOG_L30S15,
        DIALOG_L30S16,
        DIALOG_L30S17,
        DIALOG_L30S18,
        DIALOG_L30S19,
        DIALOG_L30S20,

        DIALOG_L31S1,
        DIALOG_L31S2,
        DIALOG_L31S3,
        DIALOG_L31S4,
        DIALOG_L31S5,
        DIALOG_L31S6,
        DIALOG_L31S7,
        DIALOG_L31S8,
        DIALOG_L31S9,
        DIALOG_L31S10,
        DIALOG_L31S11,
        DIALOG_L31S12,
        DIALOG_L31S13,
        DIALOG_L31S14,
        DIALOG_L31S15,
        DIALOG_L31S16,
        DIALOG_L31S17,
        DIALOG_L31S18,
        DIALOG_L31S19,
        DIALOG_L31S20,

        DIALOG_L32S1,
        DIALOG_L32S2,
        DIALOG_L32S3,
        DIALOG_L32S4,
        DIALOG_L32S5,
        DIALOG_L32S6,
        DIALOG_L32S7,
        DIALOG_L32S8,
        DIALOG_L32S9,
        DIALOG_L32S10,
        DIALOG_L32S11,
        DIALOG_L32S12,
        DIALOG_L32S13,
        DIALOG_L32S14,
        DIALOG_L32S15,
        DIALOG_L32S16,
        DIALOG_L32S17,
        DIALOG_L32S18,
        DIALOG_L32S19,
        DIALOG_L32S20,

        DIALOG_L33S1,
        DIALOG_L33S2,
        DIALOG_L33S3,
        DIALOG_L33S4,
        DIALOG_L33S5,
        DIALOG_L33S6,
        DIALOG_L33S7,
        DIALOG_L33S8,
        DIALOG_L33S9,
        DIALOG_L33S10,
        DIALOG_L33S11,
        DIALOG_L33S12,
        DIALOG_L33S13,
        DIALOG_L33S14,
        DIALOG_L33S15,
        DIALOG_L33S16,
        DIALOG_L33S17,
        DIALOG_L33S18,
        DIALOG_L33S19,
        DIALOG_L33S20,

        /// <summary>
        /// The L34 run holds 425–444. DIALOG_L34S20, at 444, is the last dialog key, and the
        /// character names begin directly after it.
        /// </summary>
        DIALOG_L34S1,
        DIALOG_L34S2,
        DIALOG_L34S3,
        DIALOG_L34S4,
        DIALOG_L34S5,
        DIALOG_L34S6,
        DIALOG_L34S7,
        DIALOG_L34S8,
        DIALOG_L34S9,
        DIALOG_L34S10,
        DIALOG_L34S11,
        DIALOG_L34S12,
        DIALOG_L34S13,
        DIALOG_L34S14,
        DIALOG_L34S15,
        DIALOG_L34S16,
        DIALOG_L34S17,
        DIALOG_L34S18,
        DIALOG_L34S19,
        DIALOG_L34S20,


        /// <summary>
        /// The nine base character names take 445–453, in the order finder, warrior, scout, wizard,
        /// princess, trader, winterella, male peasant, female peasant.
        /// </summary>
        GRIBLER_FINDER_NAME,
        GRIBLER_WARRIOR_NAME,
        GRIBLER_SCOUT_NAME,
        GRIBLER_WIZARD_NAME,
        GRIBLER_PRINCESS_NAME,
        GRIBLER_TRADER_NAME,
        GRIBLER_WINTERELLA_NAME,
        GRIBLER_PEASANT_MALE_NAME,
        GRIBLER_PEASANT_FEMALE_NAME,
        /// <summary>
        /// Only finder, warrior, princess and scout have _D, _A and _G forms, four members each
        /// (454–457, 458–461, 462–465). The _D run puts princess before scout, while the _A and _G
        /// runs put scout first. So a fixed offset between runs does not keep the same character:
        /// GRIBLER_PRINCESS_NAME_D is 456, and adding 4 gives 460, which is GRIBLER_SCOUT_NAME_A.
        /// </summary>
        GRIBLER_FINDER_NAME_D,
        GRIBLER_WARRIOR_NAME_D,
        GRIBLER_PRINCESS_NAME_D,
        GRIBLER_SCOUT_NAME_D,
        GRIBLER_FINDER_NAME_A,
        GRIBLER_WARRIOR_NAME_A,
        GRIBLER_SCOUT_NAME_A,
        GRIBLER_PRINCESS_NAME_A,
        GRIBLER_FINDER_NAME_G,
        GRIBLER_WARRIOR_NAME_G,
        GRIBLER_SCOUT_NAME_G,
        GRIBLER_PRINCESS_NAME_G,
        /// <summary>
        /// GRIBLER_WIZARD_EVIL_NAME comes after the suffixed forms rather than with the base names,
        /// so its value is 466, not 454.
        /// </summary>
        GRIBLER_WIZARD_EVIL_NAME,
        

        
        /// <summary>
        /// Button captions begin at 467, directly after the last character name.
        /// </summary>
        BUTTON_NEW_GAME,
        BUTTON_CONTINUE,
        BUTTON_CRAFT,
        BUTTON_RESURRECT,
        BUTTON_FIND,
        BUTTON_UPGRADE,
        BUTTON_WORKSHOP,
        BUTTON_MARKET,
        BUTTON_HOUSE,
        BUTTON_CREATE,
        BUTTON_SELL,
        BUTTON_FARM,
        BUTTON_PRINCESS,
        BUTTON_DONATE,
        BUTTON_DONATE_REVIEW,
        /// <summary>
        /// The six numbered donate captions are consecutive, from 482 to 487, so BUTTON_DONATE_1_k
        /// is 482 + k for k from 0 to 5.
        /// </summary>
        BUTTON_DONATE_1_0,
        BUTTON_DONATE_1_1,
        BUTTON_DONATE_1_2,
        BUTTON_DONATE_1_3,
        BUTTON_DONATE_1_4,
        BUTTON_DONATE_1_5,

        /// <summary>
        /// The last five buttons take 488–492. FIND_Acorn_n follows at 493.
        /// </summary>
        BUTTON_BUY_BAG,
        BUTTON_BUY_WARRIOR_SPEED,
        BUTTON_BUY_SCOUT_VIEW,
        BUTTON_MAIN_BUY,
        BUTTON_START_GAME,

        /// <summary>
        /// Each item has exactly three consecutive members in the order _n, _d, _s, so _d is _n + 1
        /// and _s is _n + 2. For example, FIND_Acorn_n, _d and _s are 493, 494 and 495. There are
        /// 72 items, 216 members in total, spanning 493–708. Adding an item means adding all three
        /// members together, which moves every later value up by three.
        /// </summary>
        FIND_Acorn_n,
        FIND_Acorn_d,
        FIND_Acorn_s,
        FIND_Water_n,
        FIND_Water_d,
        FIND_Water_s,
        FIND_Blueberry_n,
        FIND_Blueberry_d,
        FIND_Blueberry_s,
        FIND_Cowberry_n,
        FIND_Cowberry_d,
        FIND_Cowberry_s,
        FIND_BlueberryJam_n,
        FIND_BlueberryJam_d,
        FIND_BlueberryJam_s,
        FIND_CowberryJam_n,
        FIND_CowberryJam_d,
        FIND_CowberryJam_s,
        FIND_Fish_n,
        FIND_Fish_d,
        FIND_Fish_s,
        FIND_SeaBuckthorn_n,
        FIND_SeaBuckthorn_d,
        FIND_SeaBuckthorn_s,
        FIND_SeaBuckthornJam_n,
        FIND_SeaBuckthornJam_d,
        FIND_SeaBuckthornJam_s,

        FIND_GoldenNecklace_n,
        FIND_GoldenNecklace_d,
        FIND_GoldenNecklace_s,
        FIND_GoldenNecklaceWithSapphire_n,
        FIND_GoldenNecklaceWithSapphire_d,
        FIND_GoldenNecklaceWithSapphire_s,

        /// <summary>
        /// FIND_Pickax is the twelfth item, so FIND_Pickax_n is 493 + 3 × 11 = 526.
        /// </summary>
        FIND_Pickax_n,
        FIND_Pickax_d,
        FIND_Pickax_s,

        FIND_FishingRod_n,
        FIND_FishingRod_d,
        FIND_FishingRod_s,
        FIND_StoneAxe_n,
        FIND_StoneAxe_d,
        FIND_StoneAxe_s,
        FIND_Torch_n,
        FIND_Torch_d,
        FIND_Torch_s,

        FIND_TorchCrystal_n,
        FIND_TorchCrystal_d,
        FIND_TorchCrystal_s,

        FIND_Board_n,
        FIND_Board_d,
        FIND_Board_s,
        FIND_GoldBar_n,
        FIND_GoldBar_d,
        FIND_GoldBar_s,
        FIND_Garbage_n,
        FIND_Garbage_d,
        FIND_Garbage_s,
        FIND_GoldenCoin_n,
        FIND_GoldenCoin_d,
        FIND_GoldenCoin_s,
        FIND_IronBar_n,
        FIND_IronBar_d,
        FIND_IronBar_s,

        FIND_Rope_n,
        FIND_Rope_d,
        FIND_Rope_s,

        FIND_PotionAttack_n,
        FIND_PotionAttack_d,
        FIND_PotionAttack_s,

        FIND_PotionDefend_n,
        FIND_PotionDefend_d,
        FIND_PotionDefend_s,

        FIND_PotionHealth_n,
        FIND_PotionHealth_d,
        FIND_PotionHealth_s,

        FIND_StoneOfHealth_n,
        FIND_StoneOfHealth_d,
        FIND_StoneOfHealth_s,

        FIND_Quartz_n,
        FIND_Quartz_d,
        FIND_Quartz_s,
        FIND_GoldenOre_n,
        FIND_GoldenOre_d,
        FIND_GoldenOre_s,
        FIND_Grass_n,
        FIND_Grass_d,
        FIND_Grass_s,
        FIND_IronOre_n,
        FIND_IronOre_d,
        FIND_IronOre_s,
        FIND_Flower_n,
        FIND_Flower_d,
        FIND_Flower_s,
        FIND_Root_n,
        FIND_Root_d,
        FIND_Root_s,
        FIND_Sapphire_n,
        FIND_Sapphire_d,
        FIND_Sapphire_s,
        FIND_Spice_n,
        FIND_Spice_d,
        FIND_Spice_s,
        FIND_Stone_n,
        FIND_Stone_d,
        FIND_Stone_s,
        FIND_Wood_n,
        FIND_Wood_d,
        FIND_Wood_s,

        FIND_Bow_n,
        FIND_Bow_d,
        FIND_Bow_s,

        FIND_BowSaphire_n,
        FIND_BowSaphire_d,
        FIND_BowSaphire_s,

        FIND_Cudgel_n,
        FIND_Cudgel_d,
        FIND_Cudgel_s,

        FIND_Sling_n,
        FIND_Sling_d,
        FIND_Sling_s,

        FIND_ShieldSapphire_n,
        FIND_ShieldSapphire_d,
        FIND_ShieldSapphire_s,

        FIND_SwordSaphire_n,
        FIND_SwordSaphire_d,
        FIND_SwordSaphire_s,

        FIND_ShieldSteel_n,
        FIND_ShieldSteel_d,
        FIND_ShieldSteel_s,

        FIND_SwordSteel_n,
        FIND_SwordSteel_d,
        FIND_SwordSteel_s,

        FIND_ShieldWooden_n,
        FIND_ShieldWooden_d,
        FIND_ShieldWooden_s,

        FIND_Pearl_n,
        FIND_Pearl_d,
        FIND_Pearl_s,

        /// <summary>
        /// FIND_None is an ordinary triple in the middle of the item list, the forty-seventh item.
        /// FIND_None_n is therefore 493 + 3 × 46 = 631.
        /// </summary>
        FIND_None_n,
        FIND_None_d,
        FIND_None_s,

        FIND_Glass_n,
        FIND_Glass_d,
        FIND_Glass_s,

        FIND_Loupe_n,
        FIND_Loupe_d,
        FIND_Loupe_s,

        FIND_Boots_n,
        FIND_Boots_d,
        FIND_Boots_s,

        FIND_SpyGlass_n,
        FIND_SpyGlass_d,
        FIND_SpyGlass_s,

        FIND_Sand_n,
        FIND_Sand_d,
        FIND_Sand_s,

        FIND_Book_n,
        FIND_Book_d,
        FIND_Book_s,
        FIND_WinterSpiderCoat_n,
        FIND_WinterSpiderCoat_d,
        FIND_WinterSpiderCoat_s,
        FIND_SpiderBlood_n,
        FIND_SpiderBlood_d,
        FIND_SpiderBlood_s,

        FIND_InkOfEternity_n,
        FIND_InkOfEternity_d,
        FIND_InkOfEternity_s,

        FIND_FireIce_n,
        FIND_FireIce_d,
        FIND_FireIce_s,

        FIND_QuartzBomb_n,
        FIND_QuartzBomb_d,
        FIND_QuartzBomb_s,

        FIND_Ice_n,
        FIND_Ice_d,
        FIND_Ice_s,

        FIND_Candy_n,
        FIND_Candy_d,
        FIND_Candy_s,

        FIND_IceBerry_n,
        FIND_IceBerry_d,
        FIND_IceBerry_s,

        FIND_Scroll_n,
        FIND_Scroll_d,
        FIND_Scroll_s,

        FIND_TreeSeed_n,
        FIND_TreeSeed_d,
        FIND_TreeSeed_s,

        FIND_Crossbow_n,
        FIND_Crossbow_d,
        FIND_Crossbow_s,

        FIND_SunStone_n,
        FIND_SunStone_d,
        FIND_SunStone_s,
        FIND_MagicWand_n,
        FIND_MagicWand_d,
        FIND_MagicWand_s,
        FIND_SunMagigWand_n,
        FIND_SunMagigWand_d,
        FIND_SunMagigWand_s,
         /// <summary>
         /// This line is indented one extra space, which has no effect on its value. FIND_QuartzAxe
         /// keeps its place in the triple sequence.
         /// </summary>
         FIND_QuartzAxe_n,
        FIND_QuartzAxe_d,
        FIND_QuartzAxe_s,

        FIND_Trap_n,
        FIND_Trap_d,
        FIND_Trap_s,

        FIND_Armor_n,
        FIND_Armor_d,
        FIND_Armor_s,

        FIND_Mace_n,
        FIND_Mace_d,
        FIND_Mace_s,

        /// <summary>
        /// FIND_ArmorPrincess is the last item, so FIND_ArmorPrincess_s is 708 and the item-kind
        /// keys start at 709.
        /// </summary>
        FIND_ArmorPrincess_n,
        FIND_ArmorPrincess_d,
        FIND_ArmorPrincess_s,

        /// <summary>
        /// The nine item-kind keys are consecutive, 709–717.
        /// </summary>
        FINDKIND_FOOD,
        FINDKIND_RESOURCE,
        FINDKIND_WEAPON,
        FINDKIND_MATERIALS,
        FINDKIND_INSTRUMENT,
        FINDKIND_POTION,
        FINDKIND_ATTIRES,
        FINDKIND_PEARL,
        FINDKIND_NONE,

        /// <summary>
        /// Labels start at 718. There are 61 label keys in all, ending with LABEL_Titles_h4 at 778.
        /// </summary>
        LABEL_AllRecipes,
        LABEL_Hand_pick,
        LABEL_Instrument,
        LABEL_ForRecipes,
        LABEL_Recipe,

        LABEL_Perks,
        LABEL_MaxLevel,
        LABEL_Upgrade,

        LABEL_Warrior,

        LABEL_GriblerIsDead1,
        LABEL_GriblerIsDead2,
        LABEL_GriblerIsDeadHard1,
        LABEL_GriblerIsDeadHard2,

        LABEL_WarriorHouse,
        LABEL_WarriorIsOut,

        LABEL_Finder,
        LABEL_FinderHouse,
        LABEL_FinderIsOut,

        LABEL_Scout,
        LABEL_ScoutHouse,
        LABEL_ScoutIsOut,

        LABEL_Market,

        LABEL_PrincessHouse,
        LABEL_Princess,
        LABEL_PrincessIsOut,

        LABEL_PrincessName,
        LABEL_PrincessWishes,

        LABEL_Goods,
        LABEL_Trading,
        LABEL_Farm,
        LABEL_FarmBeds,
        LABEL_Griblers,

        LABEL_Workshop,
        LABEL_Storage,
        LABEL_Craft,

        LABEL_Wall,
        LABEL_Wall_IsForDefend,
        LABEL_Wall_IsMaxLevel,

        LABEL_Tree,
        LABEL_Tree_Memory,
        LABEL_Tree_Revival,
        LABEL_Tree_Description,

        LABEL_DifChose_Title,
        LABEL_DifChose_Description,

        /// <summary>
        /// The three difficulty names, 762–764, are listed in the same order as the three
        /// descriptions at 768–770. So each description is its difficulty name + 6; for example,
        /// LABEL_DifChose_Hard (764) pairs with LABEL_DifChose_Hard_Descr (770).
        /// </summary>
        LABEL_DifChose_Casual,
        LABEL_DifChose_Normal,
        LABEL_DifChose_Hard,

        LABEL_DifChose_DelevelOnDeath,
        LABEL_DifChose_CheckGriblersTurn,
        LABEL_DifChose_GriblersPerks,

        LABEL_DifChose_Easy_Descr,
        LABEL_DifChose_Norm_Descr,
        LABEL_DifChose_Hard_Descr,

        LABEL_ExchangeFind,

        /// <summary>
        /// The title keys alternate h and d, but LABEL_Titles_h4 has no d partner, so this run has
        /// seven members and ends on an h key.
        /// </summary>
        LABEL_Titles_h1,
        LABEL_Titles_d1,
        LABEL_Titles_h2,
        LABEL_Titles_d2,
        LABEL_Titles_h3,
        LABEL_Titles_d3,
        LABEL_Titles_h4,

        /// <summary>
        /// The level targets are consecutive from 779 to 813, so LEVELTARGET_n is 778 + n. The run
        /// has 35 members, while the dialog keys go up to L34.
        /// </summary>
        LEVELTARGET_1,
        LEVELTARGET_2,
        LEVELTARGET_3,
        LEVELTARGET_4,
        LEVELTARGET_5,
        LEVELTARGET_6,
        LEVELTARGET_7,
        LEVELTARGET_8,
        LEVELTARGET_9,
        LEVELTARGET_10,
        LEVELTARGET_11,
        LEVELTARGET_12,
        LEVELTARGET_13,
        LEVELTARGET_14,
        LEVELTARGET_15,
        LEVELTARGET_16,
        LEVELTARGET_17,
        LEVELTARGET_18,
        LEVELTARGET_19,
        LEVELTARGET_20,
        LEVELTARGET_21,
        LEVELTARGET_22,
        LEVELTARGET_23,
        LEVELTARGET_24,
        LEVELTARGET_25,
        LEVELTARGET_26,
        LEVELTARGET_27,
        LEVELTARGET_28,
        LEVELTARGET_29,
        LEVELTARGET_30,
        LEVELTARGET_31,
        LEVELTARGET_32,
        LEVELTARGET_33,
        LEVELTARGET_34,
        LEVELTARGET_35,


        /// <summary>
        /// Message keys start at 814. The MESSAGE_Autors group has one _n key and three numbered d
        /// keys (814–817) rather than an h/d pair.
        /// </summary>
        MESSAGE_Autors_n, 
	    MESSAGE_Autors_d1,
	    MESSAGE_Autors_d2,
	    MESSAGE_Autors_d3,

        MESSAGE_Task,

        MESSAGE_AttentionHeader,
        MESSAGE_NewGameAttention,

        MESSAGE_CaughtInWeb_h,
        MESSAGE_CaughtInWeb_d,

        MESSAGE_FirstPoisoned_h,
        MESSAGE_FirstPoisoned_d,

        MESSAGE_FullBag_h,
        MESSAGE_FullBag_d,

        MESSAGE_NoSpaceInBag_h,
        MESSAGE_NoSpaceInBag_d,

        MESSAGE_PetRan_h,
        MESSAGE_PetRan_d,

        MESSAGE_Tired_h,
        MESSAGE_Tired_d,

        MESSAGE_NoInstrument_h,
        MESSAGE_NoInstrument_d,

        /// <summary>
        /// MESSAGE_LowExp_d stands alone with no _h member, and several later groups have one,
        /// three or more members. So h and d keys in the MESSAGE range do not sit at a fixed parity
        /// or a fixed offset from one another.
        /// </summary>
        MESSAGE_LowExp_d,

        MESSAGE_ActionNotAllowed_d1,
        MESSAGE_ActionNotAllowed_d2,

        MESSAGE_FirstFight_h,
        MESSAGE_FirstFight_d,

        MESSAGE_PressFindLearnDilog_d1,
        MESSAGE_PressFindLearnDilog_d2,
        MESSAGE_PressFindLearnDilog_d3,

        MESSAGE_AttackVillageBuildingCrushed,
        MESSAGE_AttackVillageNoBuildingForCrush,

        MESSAGE_UnknownFind_h,
        MESSAGE_UnknownFind_d1,
        MESSAGE_UnknownFind_d2,

        /// <summary>
        /// The five find-description keys are consecutive, 848–852, from attack to seed.
        /// </summary>
        MESSAGE_FindDescr_Attack,
        MESSAGE_FindDescr_Defence,
        MESSAGE_FindDescr_Health,
        MESSAGE_FindDescr_Instrument,
        MESSAGE_FindDescr_Seed,

        MESSAGE_BookUnavailable_h,
        MESSAGE_BookUnavailable_d,

        MESSAGE_CrystallSaveFromDeath_h,
        MESSAGE_CrystallSaveFromDeath_d,

        MESSAGE_AttackOnVillage_h,

        MESSAGE_SpiderTamed_h,
        MESSAGE_SpiderTamed_d,

        MESSAGE_Thanks_h,
        MESSAGE_Thanks_d,

        MESSAGE_Donate_h,
        MESSAGE_Donate_d,

        MESSAGE_NeedInternet_h,
        MESSAGE_NeedInternet_d,

        MESSAGE_RemoveFind_h,
        MESSAGE_RemoveFind_d,

        MESSAGE_MarketNeedWeek_d,
        MESSAGE_MarketNeedUpgrade_d,

        MESSAGE_TraderFear_h,
        MESSAGE_TraderFear_d,

        MESSAGE_OnSettingsOpenNoPremium_h,
        MESSAGE_OnSettingsOpenNoPremium_d,

        MESSAGE_OnDeLevelButtonOpenNoPremium_h,
        MESSAGE_OnDeLevelButtonOpenNoPremium_d,

        MESSAGE_OnDeLevelButtonOpenPremium_h,
        MESSAGE_OnDeLevelButtonOpenPremium_d,

        MESSAGE_AskAcceptOnDelevel_h,
        MESSAGE_AskAcceptOnDelevel_d,

        MESSAGE_OnGriblerBonusNoPremium_h,
        MESSAGE_OnGriblerBonusNoPremium_d,

        MESSAGE_TreeUpgrade1Level_h,
        MESSAGE_TreeUpgrade1Level_d,

        MESSAGE_TreeUpgrade2Level_h,
        MESSAGE_TreeUpgrade2Level_d,

        MESSAGE_TreeUpgrade3Level_h,
        MESSAGE_TreeUpgrade3Level_d,

        MESSAGE_WinterellaAttackFail_h,
        MESSAGE_WinterellaAttackFail_d,

        MESSAGE_PeasantFirstTalk_h,
        MESSAGE_PeasantFirstTalk_d,

        MESSAGE_PeasantCounterOnClick_h,
        MESSAGE_PeasantCounterOnClick_d,

        MESSAGE_MapEventOnSector_h,
        MESSAGE_MapEventOnSector_d,

        MESSAGE_TurnConfirm_h,
        MESSAGE_TurnConfirm_d,

        MESSAGE_WinterellaReborn_h,
        MESSAGE_WinterellaReborn_d,

        MESSAGE_Donation_11Level,
        MESSAGE_Donation_16Level,

        MESSAGE_FreePeasant_h,
        MESSAGE_FreePeasant_d,

        MESSAGE_FindExchanged_h,
        MESSAGE_FindExchanged_d,

        MESSAGE_ReviewAsk_h,
        MESSAGE_ReviewAsk_d,

        MESSAGE_NextBuildingLevelBlocked_h,
        MESSAGE_NextBuildingLevelBlocked_d,

        MESSAGE_TooMuchTraps_h,
        MESSAGE_TooMuchTraps_d,

        /// <summary>
        /// The three h weather keys (912–914) come first, then the three d1 keys (915–917) in the
        /// same GOOD, NORM, BAD order. So each d1 key is its h key + 3, and
        /// MESSAGE_WeatherCounter_d2 and _d3 follow at 918 and 919.
        /// </summary>
        MESSAGE_WeatherCounter_hGOOD,
        MESSAGE_WeatherCounter_hNORM,
        MESSAGE_WeatherCounter_hBAD,
        MESSAGE_WeatherCounter_d1GOOD,
        MESSAGE_WeatherCounter_d1NORM,
        MESSAGE_WeatherCounter_d1BAD,
        MESSAGE_WeatherCounter_d2,
        MESSAGE_WeatherCounter_d3,

        MESSAGE_EnemyFrozen_h,
        MESSAGE_EnemyFrozen_d,

        MESSAGE_QuestFullBag_h,
        MESSAGE_QuestFullBag_d,

        MESSAGE_WizardWishNoFind_h,
        MESSAGE_WizardWishNoFind_d,
        MESSAGE_WizardWishTakeFind_h,
        MESSAGE_WizardWishTakeFind_d,

        MESSAGE_Storm_h,
        MESSAGE_Storm_d,

        MESSAGE_TerramorphPrincessOnClick_h,
        MESSAGE_TerramorphPrincessOnClick_d,

        MESSAGE_TerramorphPrincessLimit_h,
        MESSAGE_TerramorphPrincessLimit_d,

        MESSAGE_OnGetCrystal_h,
        MESSAGE_OnGetCrystal_d,

        /// <summary>
        /// The three torch keys, 936–938, end the message range.
        /// </summary>
        MESSAGE_TooMuchTorches_h,
        MESSAGE_TooMuchTorches_d,
        MESSAGE_TorchInstalledBookInfo,

        /// <summary>
        /// The three TROLL name keys, 939–941, are ordered finder, scout, warrior, which differs
        /// from the finder, warrior, scout order of the GRIBLER base names.
        /// </summary>
        TROLL_Finder_Name,
        TROLL_Scout_Name,
        TROLL_Warrior_Name,

        /// <summary>
        /// Each of the fourteen enemies has an _h key immediately followed by its _d key, 942–969,
        /// so ENEMY_X_d is ENEMY_X_h + 1.
        /// </summary>
        ENEMY_Ant_h,
        ENEMY_Ant_d,
        ENEMY_Bee_h,
        ENEMY_Bee_d,
        ENEMY_Scorpion_h,
        ENEMY_Scorpion_d,
        ENEMY_Spider_h,
        ENEMY_Spider_d,
        ENEMY_SnowSpider_h,
        ENEMY_SnowSpider_d,
        ENEMY_SnowSpiderLittle_h,
        ENEMY_SnowSpiderLittle_d,
        ENEMY_Trader_h,
        ENEMY_Trader_d,
        ENEMY_Slug_h,
        ENEMY_Slug_d,
        ENEMY_Winterella_h,
        ENEMY_Winterella_d,
        ENEMY_PeasantMale_h,
        ENEMY_PeasantMale_d,
        ENEMY_PeasantFemale_h,
        ENEMY_PeasantFemale_d,
        ENEMY_Stump_h,
        ENEMY_Stump_d,
        ENEMY_EvilWizard_h,
        ENEMY_EvilWizard_d,
        ENEMY_ScorpionKing_h,
        ENEMY_ScorpionKing_d,
        

        /// <summary>
        /// The eight dens use the same _h-then-_d pairing, 970–985. Dens exist only for some
        /// enemies, and Slug comes before SnowSpiderLittle here but after it in the ENEMY run. So
        /// no fixed offset maps ENEMY_X_h to DEN_X_h.
        /// </summary>
        DEN_Ant_h,
        DEN_Ant_d,
        DEN_Bee_h,
        DEN_Bee_d,
        DEN_Scorpion_h,
        DEN_Scorpion_d,
        DEN_Spider_h,
        DEN_Spider_d,
        DEN_SnowSpider_h,
        DEN_SnowSpider_d,
        DEN_Slug_h,
        DEN_Slug_d,
        DEN_SnowSpiderLittle_h,
        DEN_SnowSpiderLittle_d,
        DEN_Stump_h,
        DEN_Stump_d,




        

        /// <summary>
        /// The 23 actions are strict _h/_d pairs, 986–1031, so each _d key is its _h key + 1.
        /// </summary>
        ACTIONS_Attack_h,
        ACTIONS_Attack_d,
        ACTIONS_Fish_h,
        ACTIONS_Fish_d,
        ACTIONS_Go_h,
        ACTIONS_Go_d,
        ACTIONS_Hack_h,
        ACTIONS_Hack_d,
        ACTIONS_Hand_h,
        ACTIONS_Hand_d,
        ACTIONS_Mine_h,
        ACTIONS_Mine_d,
        ACTIONS_Research_h,
        ACTIONS_Research_d,
        ACTIONS_BlindResearch_h,
        ACTIONS_BlindResearch_d,
        ACTIONS_Hill_h,
        ACTIONS_Hill_d,
        ACTIONS_RemWeb_h,
        ACTIONS_RemWeb_d,
        ACTIONS_Tame_h,
        ACTIONS_Tame_d,
        ACTIONS_Bow_h,
        ACTIONS_Bow_d,
        ACTIONS_GoToFog_h,
        ACTIONS_GoToFog_d,
        ACTIONS_Torch_h,
        ACTIONS_Torch_d,
        ACTIONS_Bomb_h,
        ACTIONS_Bomb_d,
        ACTIONS_Exchange_h,
        ACTIONS_Exchange_d,
        ACTIONS_HeavyArmor_h,
        ACTIONS_HeavyArmor_d,
        ACTIONS_PrincessArmor_h,
        ACTIONS_PrincessArmor_d,
        ACTIONS_None_h,
        ACTIONS_None_d,
        ACTIONS_Fireball_h,
        ACTIONS_Fireball_d,
        ACTIONS_Terramorph_h,
        ACTIONS_Terramorph_d,
        ACTIONS_Trap_h,
        ACTIONS_Trap_d,
        ACTIONS_ResearchQuest_h, 
        ACTIONS_ResearchQuest_d,

        /// <summary>
        /// Map-event keys start at 1032. Most are _h/_d pairs, but Hurricane, Treasure and
        /// ScorpionsAmbush each have _d1 and _d2 keys. That breaks any even/odd rule for telling h
        /// keys from d keys across this range.
        /// </summary>
        MAPEVENTS_BeeAmbush_h,
	    MAPEVENTS_BeeAmbush_d,
	    MAPEVENTS_EnemyTrail_h,
	    MAPEVENTS_EnemyTrail_d,
	    MAPEVENTS_FogWitch_h,
	    MAPEVENTS_FogWitch_d,
	    MAPEVENTS_Hurricane_h,
	    MAPEVENTS_Hurricane_d1,
	    MAPEVENTS_Hurricane_d2,
        MAPEVENTS_Map_h,
	    MAPEVENTS_Map_d,
	    MAPEVENTS_Trap_h,
	    MAPEVENTS_Trap_d,
        MAPEVENTS_Treasure_h,
	    MAPEVENTS_Treasure_d1,
	    MAPEVENTS_Treasure_d2,
	    /// <summary>
	    /// The member named empty is an ordinary member with value 1048, sitting between
	    /// MAPEVENTS_Treasure_d2 and MAPEVENTS_AntsAmbush_h. Removing or moving it changes the
	    /// value of every later map-event, building and closing key by one.
	    /// </summary>
	    empty,
        MAPEVENTS_AntsAmbush_h,
        MAPEVENTS_AntsAmbush_d,
        MAPEVENTS_SpidersAmbush_h,
        MAPEVENTS_SpidersAmbush_d,
        MAPEVENTS_SnowSpidersAmbush_h,
        MAPEVENTS_SnowSpidersAmbush_d,
        MAPEVENTS_ScorpionsAmbush_h,
        MAPEVENTS_ScorpionsAmbush_d1,
        MAPEVENTS_ScorpionsAmbush_d2,
        MAPEVENTS_HealthBerry_h,
        MAPEVENTS_HealthBerry_d,
        MAPEVENTS_StrengthTree_h,
        MAPEVENTS_StrengthTree_d,
        MAPEVENTS_DefenceTree_h,
        MAPEVENTS_DefenceTree_d,
        MAPEVENTS_FrostyPaw_h,
        MAPEVENTS_FrostyPaw_d,
        MAPEVENTS_HotPaw_h,
        MAPEVENTS_HotPaw_d,
        MAPEVENTS_RushOfSteps_h,
        MAPEVENTS_RushOfSteps_d,
        MAPEVENTS_Pet_h,
        MAPEVENTS_Pet_d,
        MAPEVENTS_Stump_h,
        MAPEVENTS_Stump_d,
        MAPEVENTS_SnowSpider_h,
        MAPEVENTS_SnowSpider_d,
        MAPEVENTS_Slug_h,
        MAPEVENTS_Slug_d,
        MAPEVENTS_FindMace_h,
        MAPEVENTS_FindMace_d,
        MAPEVENTS_FindScroll_h,
        MAPEVENTS_FindScroll_d,
        MAPEVENTS_FindSunStone_h,
        MAPEVENTS_FindSunStone_d,
        MAPEVENTS_FindQuartzAxe_h,
        MAPEVENTS_FindQuartzAxe_d,
        MAPEVENTS_FindArmor_h,
        MAPEVENTS_FindArmor_d,
        MAPEVENTS_FindPearl_h,
        MAPEVENTS_FindPearl_d,

        

        /// <summary>
        /// The nine buildings are _n/_d pairs, 1090–1107, so each _d key is its _n key + 1.
        /// </summary>
        BUILDING_Warrior_n,
        BUILDING_Warrior_d,
        BUILDING_Scout_n,
        BUILDING_Scout_d,
        BUILDING_Finder_n,
        BUILDING_Finder_d,
        BUILDING_Workshop_n,
        BUILDING_Workshop_d,
        BUILDING_Farm_n,
        BUILDING_Farm_d,
        BUILDING_Tree_n,
        BUILDING_Tree_d,
        BUILDING_Wall_n,
        BUILDING_Wall_d,
        BUILDING_Market_n,
        BUILDING_Market_d,
        BUILDING_Princess_n,
        BUILDING_Princess_d,

        /// <summary>
        /// The prologue and TQ keys close the enum, at 1108–1114. Appending new members after
        /// TQresult is the only change that leaves every existing member's value as it is.
        /// </summary>
        prologue,
        TQchoseAction,
        TQhealth,
        TQattack,
        TQbag,
        TQnext,
        TQresult
    }

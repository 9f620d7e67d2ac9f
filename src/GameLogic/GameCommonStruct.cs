/*
 * Holds game-wide tuning constants, save-file names, UI colors and sprite and localization key
 * names, plus static helpers that turn enum values or indices into those names and set them on the
 * NGUI UISprite or UILabel of a passed GameObject. The helpers come in three kinds. Enum switches
 * fall back to an unknown name. Index formatters build names for numbered sprite sets. Small
 * numeric routines handle welcome-back rewards, value rounding and the penalty check.
 * GetPenaltyValue reads PENALTY_RATE_TABLE and the shared difficulty in Scene_Common_Variables,
 * and is reached only through the two GameLogic_Penalty wrappers. GetStringID_Prize reads item
 * lists from GameConstData.Instance, so those must be loaded before prize keys are asked for.
 */
using UnityEngine;

using P31RestKit.LitJson;
using System;

using System.Linq;

using P31RestKit;
using P31RestKit.MiniJSON;

using System.Collections.Generic;

namespace GameLogic
{
    /// <summary>
    /// Derives from MonoBehaviour, but every member except the empty Start is static or const, so
    /// callers go through the type name and no attached instance holds any state.
    /// </summary>
    public class GameCommonStruct : MonoBehaviour {
		
		/// <summary>
		/// Compile-time switches. C# copies const values into every call site, so changing one only
		/// takes effect once the code that reads it is recompiled. Of this group, only
		/// isSecureTimeObject is true.
		/// </summary>
		public const bool isTestWHITELIST = false;

		public const bool isTestDB_Version = false;

		public const bool isSecureTimeObject = true;

		public const bool isTestNotification_GetRemain = false;

		public const bool isTestWaitingTiming = false;

		public const bool isTestLogOutput = false;

		/// <summary>
		/// Sprite names for the background and bar of the battery display.
		/// </summary>
		public const string contensBattery_BG_SpriteName = "iconmonstr-triangle-up";
		public const string contensBattery_Bar_SpriteName = "iconmonstr-triangle-dn";

		public const bool isTestInitWhiteValue_to_100 = false;

		public const float MAX_RATE_PERCENT = 99.995f;

		/// <summary>
		/// Main and backup save files, with a separate HARD pair so hard-difficulty progress is
		/// stored apart from normal progress.
		/// </summary>
		public const string SAVEFILE_MAIN = "TC_SaveFile_Main.dat";
		public const string SAVEFILE_BAK = "TC_SaveFile_Bak.dat";
		public const string SAVEFILE_MAIN_HARD = "TC_SaveFile_Main_HARD.dat";
		public const string SAVEFILE_BAK_HARD = "TC_SaveFile_Bak_HARD.dat";

		/// <summary>
		/// Starting balances per difficulty. Normal and hard differ only in starting research (200
		/// against 300); money, diamonds and the count are the same.
		/// </summary>
		public const long INIT_MONEY_NORMAL = 50000000;
		public const long INIT_RESEARCH_NORMAL = 200;
		public const long INIT_DIAMOND_NORMAL = 900;
		public const sbyte INIT_COUNT_NORMAL = 3;

		public const long INIT_MONEY_HARD = 50000000;
		public const long INIT_RESEARCH_HARD = 300;
		public const long INIT_DIAMOND_HARD = 900;
		public const sbyte INIT_COUNT_HARD = 3;

		/// <summary>
		/// Upper bound of 50,000,000,000,000 (5 × 10^13), well inside the range of long.
		/// </summary>
		public const long MAX_VALUE_LIMIT = 50000000000000;

		/// <summary>
		/// Header and format version for the main save files. The difficulty file named by
		/// SAVEFILE_DIFFICULTY carries its own header and version pair just below.
		/// </summary>
		public const uint SAVEFILE_HEADER = 0xABCD8888;
		public const uint SAVEFILE_VERSION = 2;

		public const string SAVEFILE_DIFFICULTY = "TC_SaveFile_Difficulty.dat";
		public const uint SAVEFILE_DIFFICULTY_HEADER = 0xAAAA0000;
		public const uint SAVEFILE_DIFFICULTY_VERSION = 1;






		/// <summary>
		/// Unity Color arguments run 0 to 1 in RGBA order, so DRAW_COLOR_GREEN_HALF is pure green
		/// at 50% opacity. Unlike the consts these are mutable statics, so an assignment anywhere
		/// changes the color for every later reader.
		/// </summary>
		public static Color DRAW_COLOR_GREEN_FOR_GUI = Color.green;

		public static Color DRAW_COLOR_GREEN_HALF = new Color( 0, 1.0f, 0, 0.5f );

		public static Color DRAW_COLOR_WHITE = Color.white;

		public static Color DRAW_COLOR_YELLOW = Color.yellow;

		public static Color WHITE_NOMAL = new Color( 1.0f, 1.0f, 1.0f, 1.0f );

		public static Color WHITE_TRANSPARENT = new Color( 0.5f, 0.5f, 0.5f, 0.3f );

		public static Color WHITE_DISABLE = new Color( 0.58f, 0.58f, 0.58f, 1.0f );

		public static Color WHITE_DISABLE_TRANSPARENT = new Color( 0.58f, 0.58f, 0.58f, 0.5f );

		public static Color RED_DISABLE = new Color( 0, 0.54f, 0.8f, 1.0f );

		public static Color RED_NOMAL = new Color( 0.8f, 0, 0, 1.0f );


		/// <summary>
		/// Per-currency label tints, read by SetColorText_COSTVALUE.
		/// </summary>
		public static Color COLOR_MONEY = Color.cyan;
		public static Color COLOR_RESEARCH = Color.green;
		public static Color COLOR_DIAMOND = Color.red;
		
		public static Color COLOR_ASSET = new Color( 1.0f, 0, 1.0f, 1.0f );
		public static Color COLOR_DOWER = new Color( 1.0f, 0.5f, 0, 1.0f );
		public static Color COLOR_STORAGE_BONUS = new Color( 0.1f, 1.0f, 1.0f, 0.5f );
		public static Color COLOR_INTROL_BONUS = new Color( 0.1f, 1.0f, 0.1f, 0.5f );
		public static Color COLOR_CONFIDENCE = new Color( 1.0f, 0.1f, 1.0f, 0.5f );
		
		public static Color COLOR_ACT_TITLE = new Color( 0.784313726f, 0.784313726f, 1.0f, 0.6f );



		/// <summary>
		/// COLOR_GDPLEVEL_GREEN_ALFA has the same RGB as COLOR_GDPLEVEL_GREEN with alpha 0, making
		/// it the fully transparent form of that green.
		/// </summary>
		public static Color COLOR_GDPLEVEL_GREEN = new Color( 0.364705889f, 0.647058845f, 0.364705889f, 1.0f );
		public static Color COLOR_GDPLEVEL_GREEN_ALFA = new Color( 0.364705889f, 0.647058845f, 0.364705889f, 0.0f );
		/// <summary>
		/// With only three arguments, Unity's Color constructor sets alpha to 1, so these shades
		/// are opaque.
		/// </summary>
		public static Color COLOR_GDPLEVEL_GREEN_LIGHT = new Color( 0.623529434f, 0.729411781f, 0.59215689f );
		public static Color COLOR_GDPLEVEL_BLACK_LIGHT = new Color( 0.588235319f, 0.588235319f, 0.588235319f );
		public static Color COLOR_GDPLEVEL_YELLOW = new Color( 1f, 0.847058833f, 0.415686279f );
		public static Color COLOR_GDPLEVEL_BLUE_LIGHT = new Color( 0.603921592f, 0.780392158f, 0.847058833f );
		public static Color COLOR_GDPLEVEL_RED = new Color( 0.831372559f, 0.231372565f, 0.321568638f );
		public static Color COLOR_GDPLEVEL_BROWN = new Color( 0.564705908f, 0.458823532f, 0.250980407f );
		public static Color COLOR_GDPLEVEL_BLUE = new Color( 0.278431386f, 0.419607848f, 0.749019623f );

		public static Color COLOR_ACT_DESC = new Color( 0.9019608f, 0.06666667f, 0.11764706f );
		public static Color COLOR_ACT_COND = new Color( 0.5058824f, 0.62352943f, 0.15294118f );
		public static Color COLOR_ACT_REWAD = new Color( 0.929411769f, 0.670588255f, 0.772549033f );

		public static Color lucky_card_effect_color = new Color( 0.607843161f, 0.427450985f, 0.874509811f );




		public static byte[] msgserver_key = new byte[113];



		public const int MAX_COUNT_AD_PER_DAY = 50;			
		public const int DIV_NUMBER_FOR_RANDOM_EVENT = 3;		

		/// <summary>
		/// GAPMIN and GAPMAX values come in minimum and maximum pairs per reward kind.
		/// GAPMAX_MONEY_GDP1000 is written as 112 + 1 and so equals 113.
		/// </summary>
		public const int GAPMIN_WORKER_GDP = 9;
		public const int GAPMAX_WORKER_GDP = 10;

		public const int GAPMIN_MONEY_GDP = 10;
		public const int GAPMAX_MONEY_GDP = 11;

		public const int GAPMIN_MONEY_GDP1000 = 20;

		public const int GAPMAX_MONEY_GDP1000 = 112 + 1;

		public const int GAPMIN_RESEARCH_GDP = 10;
		public const int GAPMAX_RESEARCH_GDP = 10;

		public const int GAPMAX_MONEY_COUNTUP = 70;
		public const int GAPMAX_MONEY_LAB = 70;

		public const int GAPMIN_MONEY_EXPERT = 20;
		public const int GAPMAX_MONEY_EXPERT = 231;
		public const int GAPMAX_MONEY_CEOITEM = 230;

		public const int GAPMAX_MONEY_REBRANDING = 40;

		public const int GAPMIN_MONEY_COUNTUP = 2;

		public const int GAPMIN_RESEARCH_REBRANDING = 140;

		public const int GAPMIN_MONEY_BUILD = 30;
		public const int GAPMIN_MONEY_WORKER = 20;
		public const int GAPMIN_MONEY_LAB = 20;

		/// <summary>
		/// Nine slots per facility type. That is the same count as the named continents handled in
		/// GetStringID_RegionCategory, not counting GlobalAll.
		/// </summary>
		public const int COUNT_REGION_FARM = 9;
		public const int COUNT_REGION_LAB = 9;
		public const int COUNT_REGION_BRANCH = 9;
		public const int COUNT_REGION_MARKET = 9;

		public const int COUNT_BRANCH_GRADE = 3;
		public const int COUNT_HOUR_DAY = 24;
		public const int COUNT_HOUR_HALF_DAY = 12;
		public const int COUNT_DAY_MONTH = 30;
		public const int COUNT_MINUTE_QUARTER = 15;

		/// <summary>
		/// Eleven experts, matching the eleven expert cases switched on in Get_SpecialSkill_Star.
		/// </summary>
		public const int COUNT_EXPERT = 11;
		public const int COUNT_SPECIAL_SKILL = 11;

		public const int CONDITION_55_POINT = 55;
		public const int CONDITION_61_POINT = 61;

		/// <summary>
		/// Evaluates to 10.
		/// </summary>
		public const int CONDITION_123_REGION_9 = 1 + 9;
		public const int CONDITION_50_POINT = 50;
		public const int CONDITION_3_REGION = 3;



        /// <summary>
        /// Prefixes for list item names. Each ends in a space, so concatenating a number yields
        /// names like "CEO Item 3".
        /// </summary>
        public const string TABNAME_Achievements = "Achievements Item ";
		public const string TABNAME_CEO = "CEO Item ";
		public const string TABNAME_Expert = "Expert Item ";
		public const string TABNAME_Additives = "Additives Item ";
		public const string TABNAME_Species = "Species Item ";
		public const string TABNAME_Products = "Products Item ";
		public const string TABNAME_RankingGlobal = "Global Rank Item ";
		public const string TABNAME_RankingLocal = "Local Rank Item ";
		public const string TABNAME_RegionSelectButtonEachItem = "Company Detail Region List Item ";
		public const string TABNAME_SalesRegionItem1 = "Product Sales Region List Item ";

		/// <summary>
		/// Fallback name that most SetSprite helpers assign for enum values or indices they do not
		/// handle. The news face helper uses SPRNAME_CEO_UNKNOWN instead, and the news status
		/// helper has no fallback.
		/// </summary>
		public const string SPRNAME_UNKNOWN = "iconmonstr-my_unknown_sprite";

		public const string SPRNAME_EMOTICON_SMILEY_HAPPY = "iconmonstr-smiley-2";
		public const string SPRNAME_EMOTICON_SMILEY_ANGRY = "iconmonstr-smiley-angry";
		public const string SPRNAME_EMOTICON_SMILEY_CONFUSED = "iconmonstr-smiley-confused";
		public const string SPRNAME_EMOTICON_SMILEY_COOL = "iconmonstr-smiley-cool";
		public const string SPRNAME_EMOTICON_SMILEY_CRY = "iconmonstr-smiley-cry";
		public const string SPRNAME_EMOTICON_SMILEY_DEAD = "iconmonstr-smiley-dead";
		public const string SPRNAME_EMOTICON_SMILEY_EMBARRASSED = "iconmonstr-smiley-embarrassed";
		public const string SPRNAME_EMOTICON_SMILEY_EXCITED = "iconmonstr-smiley-excited";
		public const string SPRNAME_EMOTICON_SMILEY_GEEK = "iconmonstr-smiley-geek";
		public const string SPRNAME_EMOTICON_SMILEY_HAPPY_03 = "iconmonstr-smiley-happy";
		public const string SPRNAME_EMOTICON_SMILEY_LIPS_SEALED = "iconmonstr-smiley-lips-sealed";
		public const string SPRNAME_EMOTICON_SMILEY_LOL = "iconmonstr-smiley-lol";
		public const string SPRNAME_EMOTICON_SMILEY_MAD = "iconmonstr-smiley-mad";
		public const string SPRNAME_EMOTICON_SMILEY_NEUTRAL_05 = "iconmonstr-smiley-neutral-2";
		public const string SPRNAME_EMOTICON_SMILEY_ROFL = "iconmonstr-smiley-rofl";
		public const string SPRNAME_EMOTICON_SMILEY_SAD = "iconmonstr-smiley-sad-2";
		public const string SPRNAME_EMOTICON_SMILEY_SCARED = "iconmonstr-smiley-scared";
		public const string SPRNAME_EMOTICON_SMILEY_SHOCKED = "iconmonstr-smiley-shocked";
		public const string SPRNAME_EMOTICON_SMILEY_SLEEPING = "iconmonstr-smiley-sleeping";
		public const string SPRNAME_EMOTICON_SMILEY_SURPRISED = "iconmonstr-smiley-surprised";
		public const string SPRNAME_EMOTICON_SMILEY_TONGUE = "iconmonstr-smiley-tongue";
		public const string SPRNAME_EMOTICON_SMILEY_WINK = "iconmonstr-smiley-wink";
		public const string SPRNAME_EMOTICON_SMILEY_WINK_06 = "iconmonstr-smiley-wink-2";

		public const string SPRNAME_EMOTICON_EYEDROPPER_08 = "iconmonstr-eyedropper-8";
		public const string SPRNAME_EMOTICON_FILTER_03 = "iconmonstr-filter-3";

		/// <summary>
		/// Currency sprites shared by SetSprite_COSTTYPE and SetSprite_PRIZETYPE, so a cost and a
		/// prize of the same currency show the same icon.
		/// </summary>
		public const string SPRNAME_COSTTYPE_Gamemoney_tm = "iconmonstr-my_costtype_gamemoney_color";
		public const string SPRNAME_COSTTYPE_Research_tm = "iconmonstr-my_costtype_research_color";
		public const string SPRNAME_COSTTYPE_Diamond_tm = "iconmonstr-my_costtype_diamond_color";
		public const string SPRNAME_COSTTYPE_Marketing_tm = "iconmonstr-my_costtype_marketing";
		public const string SPRNAME_COSTTYPE_Lobby_tm = "iconmonstr-my_costtype_lobby";

		public const string SPRNAME_TICKET_net_income_up_tm = "iconmonstr-my_ticket_net_income_up";
		public const string SPRNAME_TICKET_market_advance_cost_free_tm = "iconmonstr-my_ticket_market_advance_cost_free";
		public const string SPRNAME_event_zolta_card_white_tm = "iconmonstr-my_event_zolta_card_white";

		public const string SPRNAME_EMOTICON_SKULL = "Emoticon - Skull";
		public const string SPRNAME_EMOTICON_DEAD = "Emoticon - Dead";
		public const string SPRNAME_EMOTICON_FROWN = "Emoticon - Frown";
		public const string SPRNAME_EMOTICON_ANGRY = "Emoticon - Angry";
		public const string SPRNAME_EMOTICON_RAMBO = "Emoticon - Rambo";
		public const string SPRNAME_EMOTICON_ANNOYED = "Emoticon - Annoyed";
		public const string SPRNAME_EMOTICON_SMIRK = "Emoticon - Smirk";
		public const string SPRNAME_EMOTICON_SMILE = "Emoticon - Smile";
		public const string SPRNAME_EMOTICON_LAGH = "Emoticon - Laugh";

		/// <summary>
		/// CEO portrait numbers run two ahead of the constant numbers: CEO_0001 is Char_3 and
		/// CEO_0017 is Char_19. Char_1 and Char_2 belong to the news anchor faces below.
		/// </summary>
		public const string SPRNAME_CEO_0001 = "Char_3";
		public const string SPRNAME_CEO_0002 = "Char_4";
		public const string SPRNAME_CEO_0003 = "Char_5";
		public const string SPRNAME_CEO_0004 = "Char_6";
		public const string SPRNAME_CEO_0005 = "Char_7";
		public const string SPRNAME_CEO_0006 = "Char_8";
		public const string SPRNAME_CEO_0007 = "Char_9";
		public const string SPRNAME_CEO_0008 = "Char_10";
		public const string SPRNAME_CEO_0009 = "Char_11";
		public const string SPRNAME_CEO_0010 = "Char_12";
		public const string SPRNAME_CEO_0011 = "Char_13";
		public const string SPRNAME_CEO_0012 = "Char_14";
		public const string SPRNAME_CEO_0013 = "Char_15";
		public const string SPRNAME_CEO_0014 = "Char_16";
		public const string SPRNAME_CEO_0015 = "Char_17";
		public const string SPRNAME_CEO_0016 = "Char_18";
		public const string SPRNAME_CEO_0017 = "Char_19";

		public const string SPRNAME_NEWSFACE_0001 = "Char_1";
		public const string SPRNAME_NEWSFACE_0002 = "Char_2";

		public const string SPRNAME_CEO_UNKNOWN = "Char_Unknown";

		/// <summary>
		/// Status icons assigned by SetSprite_NEWSSTATUSTYPE.
		/// </summary>
		public const string SPRNAME_STATUS_Achievement = "News_Status_Achievement";
		public const string SPRNAME_STATUS_Good = "News_Status_Good";
		public const string SPRNAME_STATUS_JobFinished = "News_Status_JobFinished";
		public const string SPRNAME_STATUS_Warning = "News_Status_Warning";
		public const string SPRNAME_STATUS_Critical = "News_Status_Critical";

		public const string SPRNAME_SCOREICON_UP = "iconmonstr-layer-7-icon";
		public const string SPRNAME_SCOREICON_DOWN = "iconmonstr-layer-icon";

		/// <summary>
		/// Prefix joined to a rank number by GET_RANK_STRING.
		/// </summary>
		public const string HELP_CONTENTS_PREFIX = "Rank_Desc_";


		/// <summary>
		/// NGUI inline color markup: [RRGGBB] starts a color and [-] returns to the previous one.
		/// Entries holding ★ show a colored star, while the others wrap no text and show nothing.
		/// Get_SpecialSkill_Star picks one per expert.
		/// </summary>
		public const string DP_COLOR_BLACK = "[9FBA97][-]";
		public const string DP_COLOR_DARK = "[323232][-]";
		public const string DP_COLOR_GOLD = "[FFD86A]★[-]";
		public const string DP_COLOR_SILVER = "[9AC7D8]★[-]";
		public const string DP_COLOR_DIAMOND = "[D43B52]★[-]";
		public const string DP_COLOR_BRONS = "[907540][-]";
		public const string DP_COLOR_PLATUNUM = "[476BBF][-]";
		public const string DP_COLOR_RUBY = "[E6111E]★[-]";
		public const string DP_COLOR_EMERALD = "[819F27]★[-]";
		public const string DP_COLOR_ARSENIC = "[EDABC5]★[-]";
		public const string DP_COLOR_SAPPHIRE = "[9B6DDF]★[-]";

		/// <summary>
		/// Tier sprites returned by GetLocalEvent_RegionPointSPriteName. The numeric suffix is the
		/// lower bound of the tier.
		/// </summary>
		public const string SPRNAME_REGION_Points_1 = "RegionPoint_1";
		public const string SPRNAME_REGION_Points_5 = "RegionPoint_5";
		public const string SPRNAME_REGION_Points_10 = "RegionPoint_10";
		public const string SPRNAME_REGION_Points_25 = "RegionPoint_25";
		public const string SPRNAME_REGION_Points_50 = "RegionPoint_50";
		public const string SPRNAME_REGION_Points_75 = "RegionPoint_75";
		public const string SPRNAME_REGION_Points_100 = "RegionPoint_100";
		public const string SPRNAME_REGION_Points_1K = "RegionPoint_1K";
		public const string SPRNAME_REGION_Points_2K = "RegionPoint_2K";
		public const string SPRNAME_REGION_Points_5K = "RegionPoint_5K";
		public const string SPRNAME_REGION_Points_10K = "RegionPoint_10K";
		public const string SPRNAME_REGION_Points_100K = "RegionPoint_100K";
		public const string SPRNAME_REGION_Points_1M = "RegionPoint_1M";
		public const string SPRNAME_REGION_Points_5M = "RegionPoint_5M";
		public const string SPRNAME_REGION_Points_10M = "RegionPoint_10M";
		public const string SPRNAME_REGION_Points_100M = "RegionPoint_100M";
		public const string SPRNAME_REGION_Points_1B = "RegionPoint_1B";
		public const string SPRNAME_REGION_Points_5B = "RegionPoint_5B";
		public const string SPRNAME_REGION_Points_10B = "RegionPoint_10B";
		public const string SPRNAME_REGION_Points_100B = "RegionPoint_100B";

		/// <summary>
		/// These products are evaluated as int and then widened to long. That is fine because 10^9
		/// is below int.MaxValue, but a larger product written this way would need an L suffix to
		/// avoid int overflow.
		/// </summary>
		public const long VALUE_1000 = 1 * 1000;
		public const long VALUE_1MIL = 1000 * 1000;
		public const long VALUE_1BIL = 1000 * 1000 * 1000;



		public const string SPRNAME_Event_CasinoMessage = "Event_Casino_Common";



		public const float SPRSIZE_SMALL_LEVEL_PRIZE = 98f;
		public const float SPRSIZE_BIG_LEVEL_PRIZE = 150f;


		public const int  FUTURE_MARKET_DIV_GET_BATTERY_TOWER = 3;
		public const int  FUTURE_MARKET_DIV_GET_BATTERY_PERSONAL = 2;
		public const int  FUTURE_MARKET_DIV_GET_SCANREPORT_1STAGE = 3;

        public const double FUTURE_MARKET_TIMING_TEST = 0.1;


		public const float FUTURE_MARKET_INDEX_007 = 1.0f;
		public const float FUTURE_MARKET_INDEX_008 = 1.0f;
		public const int  FUTURE_MARKET_CLASSIC_FACE = 1;
		public const int  FUTURE_MARKET_FACTORYMAX = 14;

		public const double DEBUG_TIMING_XXX = 0.5;
		public const int DEBUG_TESTVARIANCE = 10800; 	// 3시간
		public const double DEBUG_MOVINGSPEED = 20;

		/// <summary>
		/// Web and store addresses opened from the UI. Display_AppRateLink reads
		/// FUTURE_MARKET_BYAPPRATE_ANDROID.
		/// </summary>
		public const string FUTURE_MARKET_HOMEPAGE = "http://studio.example/home.html#developer";
		public const string FUTURE_MARKET_BYAPPRATE_ANDROID = "market://details?id=com.example.tobaccoinc";
		public const string FUTURE_MARKET_BYAPPRATE_IOS = "https://itunes.apple.com/app/idYOUR_APP_ID";

		/// <summary>
		/// Share pages, one per social service, plus a default page.
		/// </summary>
		public const string FUTURE_MARKET_SNS_KAKAO_KOREAN = "http://www.studio.example/tobaccoinc_sns_kakao_korean.html";
		public const string FUTURE_MARKET_SNS_FACEBOOK = "http://www.studio.example/tobaccoinc_sns_facebook.html";
		public const string FUTURE_MARKET_SNS_TWITTER = "http://www.studio.example/tobaccoinc_sns_twitter.html";
		public const string FUTURE_MARKET_SNS_MORE_SHOTGUN = "http://www.studio.example/tobaccoinc_sns_default.html";

		/// <summary>
		/// Ready-made share-intent addresses with the message text already localized, one constant
		/// per language.
		/// </summary>
		public const string FUTURE_MARKET_SNS_TWITTER_WORDING_KOREAN = "https://twitter.com/intent/tweet?text=인디모바일게임 '담배 주식회사 (Tobacco Inc.)' http://www.studio.example/";
		public const string FUTURE_MARKET_SNS_TWITTER_WORDING_ENGLISH = "https://twitter.com/intent/tweet?text='Tobacco Inc.' Indie mobile game. http://www.studio.example/";
		public const string FUTURE_MARKET_SNS_TWITTER_WORDING_JAPAN = "https://twitter.com/intent/tweet?text='タバコ かぶしきがいしゃ (Tobacco Inc.)' Indie mobile game. http://www.studio.example/";
		public const string FUTURE_MARKET_SNS_TWITTER_WORDING_SIMPLIFIED_CHINESE = "https://twitter.com/intent/tweet?text='香烟 株式会社 (Tobacco Inc.)' Indie mobile game. http://www.studio.example/";
		public const string FUTURE_MARKET_SNS_TWITTER_WORDING_TRADITIONAL_CHINESE = "https://twitter.com/intent/tweet?text='香烟 株式會社 (Tobacco Inc.)' Indie mobile game. http://www.studio.example/";
		public const string FUTURE_MARKET_SNS_TWITTER_WORDING_SPANISH = "https://twitter.com/intent/tweet?text='Tabaco Sociedad Anónima (Tobacco Inc.)' Indie mobile game. http://www.studio.example/";


		public const uint GLOBAL_RANK_IN_MAX = 5;

		public const int PORT_NUMBER_800 = 1;

		public const int RATIO_1_NORMAL = 1;
		public const int TOP_RANK_1_FIRST_NEWS_ANCHOR = 1;
		public const int TIME_RANDOM_5_FEW_LUCKY_CARD = 1;
		public const int BONUS_1_PRODUCTION_COST_LOCAL = 1;
		public const int FEE_5_MIN_FUTURE_MARKET_ADVANCE = 5;

		public const int CHANCE_1_BASIC = 1;
		public const int COUNT_3_NEWS_LINE = 3;

		public const int STAGE_6_CLASSIC_DIFFICULTY = 6;
		public const int EXTRA_SPECIES_9 = 9;
		public const int ICECLASS_1_FREEZER_COST_LOWEST = 1;

		public const int FACE_2_DONT_SHOW_ME = 2;
		public const int CLIENT_PLATFORM_ANDROID_2 = 2;
		public const int PERSONAL_SERVER_1_BLOCK_CLOUD = 1;

		public const int LEVEL_1 = 1;
		public const int LEVEL_2 = 2;
		public const int LEVEL_3 = 3;
		public const int LEVEL_4 = 4;
		public const int LEVEL_5 = 5;
		public const int LEVEL_6 = 6;
		public const int LEVEL_7 = 7;

		public const int NONE_2_ASC_DSC = 2;

		public const int POINT_1_ADD_CLASSIC_RANK = 1;
		public const int EVENT_1_DOUBLE = 1;

		public const int GRADE_1 = 1;
		public const int GRADE_2 = 2;
		public const int GRADE_3 = 3;
		public const int GRADE_4 = 4;
		public const int GRADE_5 = 5;

		public const int COUNT_2_SAVEFILE = 2;

		public const float RATIO_LUCKY_5_POINT_UP = 5f;


		public const long ADVERTISE_PRICE_DIAMOND_25 = 25;

		public const long ADVERTISE_PRICE_DIAMOND_50 = 50;

		public const float ADVERTISE_PRICE_65 = 80f;

		public const long ADVERTISE_PRICE_REASEARCH_30 = 30;

		public const int BASE_SIZE_5_ENABLE_VISIT_LIST = 5;

		public const long BONUS_5_COST_INSUFFICIENCY_OPERATING = 5;

		public const long BONUS_5_COST_INSUFFICIENCY_RESEARCH = 5;

		public const long CASH_COUNT_20 = 20;

		public const long CASH_COUNT_40 = 40;

		public const long CLOUD_STATE_1_FULL = 1;

		public const int CONST_600_SECOND_10_MINUTE = 600;

		public const int COUNT_3_RANK_GOOD = 3;

		public const float CURRSENCY_RATE_10 = 10f;

		public const double CURRSENCY_RATE_80 = 0.8;

		public const float CURRSENCY_RATE_65 = 15f;

		public const double CURRSENCY_RATE_75 = 0.8;

		public const int DAMAGE_TERRIFIC_100 = 100;

		public const int DAMAGE_TUFFY_50 = 50;

		public const int INSERT_TOP_10_NEWS = 10;

		public const float LINK_VALUE_1 = 1f;


		/// <summary>
		/// Rate that GetPenaltyValue substitutes for values of 95 and above on non-Normal
		/// difficulties. At 1.9 it is above every table entry, the largest of which is 1.76.
		/// </summary>
		private const float PENALTY_RATE_FORCED = 1.9f;

		// index 0 is a value of 5
		private static readonly float[] PENALTY_RATE_TABLE = new float[] {
			0.005f, 0.01f, 0.03f, 0.05f, 0.07f, 0.09f, 0.1f, 0.115f, 0.12f, 0.125f,
			0.13f, 0.135f, 0.14f, 0.145f, 0.15f, 0.155f, 0.16f, 0.165f, 0.17f, 0.175f,
			0.18f, 0.185f, 0.19f, 0.195f, 0.2f,
			0.3f, 0.31f, 0.32f, 0.33f, 0.34f, 0.35f, 0.36f, 0.37f, 0.38f, 0.39f,
			0.4f, 0.41f, 0.42f, 0.43f, 0.44f, 0.45f, 0.46f, 0.47f, 0.48f, 0.49f,
			0.5f, 0.51f, 0.52f, 0.53f, 0.54f, 0.55f, 0.55f, 0.56f, 0.57f, 0.58f,
			0.6f, 0.61f, 0.62f, 0.63f, 0.64f, 0.65f, 0.66f, 0.67f, 0.68f, 0.69f,
			0.7f, 0.71f, 0.72f, 0.74f, 0.76f, 0.78f, 0.8f, 0.85f, 0.9f, 0.95f,
			1.0f, 1.05f, 1.1f, 1.15f, 1.2f, 1.25f, 1.3f, 1.35f, 1.4f, 1.45f,
			1.5f, 1.6f, 1.62f, 1.64f, 1.66f, 1.68f, 1.7f, 1.72f, 1.74f, 1.76f
		};

		/// <summary>
		/// Sixteen letters with three sprites each cover branch indices 1 to 48 in
		/// SetSprite_BranchBG. The array order, not the alphabet, decides which letter an index
		/// reaches, so inserting a letter shifts every later index.
		/// </summary>
		private static readonly string[] BRANCH_BG_LETTERS = new string[] {
			"a", "b", "c", "d", "e", "f", "g", "h", "q", "r", "t", "u", "v", "w", "x", "y"
		};

		/// <summary>
		/// Eight letters with three sprites each cover worker indices 1 to 24 in SetSprite_Worker.
		/// </summary>
		private static readonly string[] WORKER_LETTERS = new string[] {
			"A", "B", "C", "D", "E", "F", "G", "H"
		};


		/// <summary>
		/// Sets the UISprite name on goTarget for a cost type, falling back to SPRNAME_UNKNOWN.
		/// goTarget must carry a UISprite, or the property set throws. The ref parameter is never
		/// reassigned here.
		/// </summary>
		public static void SetSprite_COSTTYPE( eGameCostType eCostType, ref GameObject goTarget ) {
			switch( eCostType ) {
			case eGameCostType.Money:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_COSTTYPE_Gamemoney_tm;
				break;
			case eGameCostType.Research:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_COSTTYPE_Research_tm;
				break;
			case eGameCostType.Diamond:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_COSTTYPE_Diamond_tm;
				break;
			case eGameCostType.Marketing:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_COSTTYPE_Marketing_tm;
				break;
			case eGameCostType.Lobby:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_COSTTYPE_Lobby_tm;
				break;
			default:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_UNKNOWN;
				break;
			}
		}

		/// <summary>
		/// Writes lValue with group separators and no decimals, then tints it by cost type. "n0"
		/// follows the current culture, so 1234567 becomes "1,234,567" under an English culture.
		/// Marketing and Lobby reuse the research color, and unknown types get white.
		/// </summary>
		public static void SetColorText_COSTVALUE( eGameCostType eCostType, long lValue, ref GameObject goTarget ) {
			UILabel label = goTarget.GetComponent<UILabel>();
			label.text = string.Format( "{0:n0}", lValue );

			switch( eCostType ) {
			case eGameCostType.Money:
				label.color = COLOR_MONEY;
				break;
			case eGameCostType.Research:
				label.color = COLOR_RESEARCH;
				break;
			case eGameCostType.Diamond:
				label.color = COLOR_DIAMOND;
				break;
			case eGameCostType.Marketing:
			case eGameCostType.Lobby:
				label.color = COLOR_RESEARCH;
				break;
			default:
				label.color = Color.white;
				break;
			}
		}

		/// <summary>
		/// No_Prize shows the dead smiley, and currency prizes reuse the cost-type sprites. The
		/// GET_ prize types have no case here, so they fall through to SPRNAME_UNKNOWN.
		/// </summary>
		public static void SetSprite_PRIZETYPE( eGamePrizeType ePrizeType, ref GameObject goTarget ) {
			switch( ePrizeType ) {
			case eGamePrizeType.No_Prize:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_EMOTICON_SMILEY_DEAD;
				break;
			case eGamePrizeType.Money:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_COSTTYPE_Gamemoney_tm;
				break;
			case eGamePrizeType.Research:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_COSTTYPE_Research_tm;
				break;
			case eGamePrizeType.Diamond:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_COSTTYPE_Diamond_tm;
				break;
			case eGamePrizeType.TICKET_net_income_up:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_TICKET_net_income_up_tm;
				break;
			case eGamePrizeType.TICKET_market_advance_cost_free:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_TICKET_market_advance_cost_free_tm;
				break;
			case eGamePrizeType.TICKET_zoltar:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_event_zolta_card_white_tm;
				break;
			default:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_UNKNOWN;
				break;
			}
		}

		/// <summary>
		/// Maps each face to its "Emoticon - " sprite, with SPRNAME_UNKNOWN for anything else.
		/// </summary>
		public static void SetSprite_EMOTICONTYPE( eGameEmoticonFaceType eFaceType, ref GameObject goTarget ) {
			switch( eFaceType ) {
			case eGameEmoticonFaceType.Skull:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_EMOTICON_SKULL;
				break;
			case eGameEmoticonFaceType.Dead:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_EMOTICON_DEAD;
				break;
			case eGameEmoticonFaceType.Frown:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_EMOTICON_FROWN;
				break;
			case eGameEmoticonFaceType.Angry:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_EMOTICON_ANGRY;
				break;
			case eGameEmoticonFaceType.Rambo:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_EMOTICON_RAMBO;
				break;
			case eGameEmoticonFaceType.Annoyed:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_EMOTICON_ANNOYED;
				break;
			case eGameEmoticonFaceType.Smirk:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_EMOTICON_SMIRK;
				break;
			case eGameEmoticonFaceType.Smile:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_EMOTICON_SMILE;
				break;
			case eGameEmoticonFaceType.Laugh:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_EMOTICON_LAGH;
				break;
			default:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_UNKNOWN;
				break;
			}
		}

		/// <summary>
		/// CEO_01 to CEO_17 map to Char_3 to Char_19 and the two anchors to Char_1 and Char_2.
		/// Unmatched values get SPRNAME_CEO_UNKNOWN rather than SPRNAME_UNKNOWN.
		/// </summary>
		public static void SetSprite_NEWSFACETYPE( eGameNewsFaceType eFaceType, ref GameObject goTarget ) {
			switch( eFaceType ) {
			case eGameNewsFaceType.CEO_01:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0001;
				break;
			case eGameNewsFaceType.CEO_02:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0002;
				break;
			case eGameNewsFaceType.CEO_03:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0003;
				break;
			case eGameNewsFaceType.CEO_04:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0004;
				break;
			case eGameNewsFaceType.CEO_05:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0005;
				break;
			case eGameNewsFaceType.CEO_06:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0006;
				break;
			case eGameNewsFaceType.CEO_07:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0007;
				break;
			case eGameNewsFaceType.CEO_08:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0008;
				break;
			case eGameNewsFaceType.CEO_09:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0009;
				break;
			case eGameNewsFaceType.CEO_10:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0010;
				break;
			case eGameNewsFaceType.CEO_11:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0011;
				break;
			case eGameNewsFaceType.CEO_12:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0012;
				break;
			case eGameNewsFaceType.CEO_13:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0013;
				break;
			case eGameNewsFaceType.CEO_14:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0014;
				break;
			case eGameNewsFaceType.CEO_15:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0015;
				break;
			case eGameNewsFaceType.CEO_16:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0016;
				break;
			case eGameNewsFaceType.CEO_17:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_0017;
				break;
			case eGameNewsFaceType.NewsAnchor_1:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_NEWSFACE_0001;
				break;
			case eGameNewsFaceType.NewsAnchor_2:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_NEWSFACE_0002;
				break;
			default:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_CEO_UNKNOWN;
				break;
			}
		}

		/// <summary>
		/// There is no default branch, so a status outside these five leaves whatever sprite
		/// goTarget already showed.
		/// </summary>
		public static void SetSprite_NEWSSTATUSTYPE( eGameNewsStatus eStatus, ref GameObject goTarget ) {
			switch( eStatus ) {
			case eGameNewsStatus.Achievement:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_STATUS_Achievement;
				break;
			case eGameNewsStatus.Good:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_STATUS_Good;
				break;
			case eGameNewsStatus.JobFinished:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_STATUS_JobFinished;
				break;
			case eGameNewsStatus.Warning:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_STATUS_Warning;
				break;
			case eGameNewsStatus.Critical:
				goTarget.GetComponent<UISprite>().spriteName = SPRNAME_STATUS_Critical;
				break;
			}
		}

		/// <summary>
		/// Returns a localization key through strID. GlobalAll has its own key, and any unmatched
		/// value gives "UNKNOWN_STRING".
		/// </summary>
		public static void GetStringID_RegionCategory( eGameLocalType_Region eRegion, ref string strID ) {
			switch( eRegion ) {
			case eGameLocalType_Region.Western_Europe:
				strID = "Continent_Region_Name_Western_Europe";
				break;
			case eGameLocalType_Region.Eastern_Europe:
				strID = "Continent_Region_Name_Eastern_Europe";
				break;
			case eGameLocalType_Region.Middle_East:
				strID = "Continent_Region_Name_Middle_East";
				break;
			case eGameLocalType_Region.Southeast_Asia:
				strID = "Continent_Region_Name_Southeast_Asia";
				break;
			case eGameLocalType_Region.Northeast_Asia:
				strID = "Continent_Region_Name_Northeast_Asia";
				break;
			case eGameLocalType_Region.North_America:
				strID = "Continent_Region_Name_North_America";
				break;
			case eGameLocalType_Region.CentralAndSouth_America:
				strID = "Continent_Region_Name_CentralAndSouth_America";
				break;
			case eGameLocalType_Region.Africa:
				strID = "Continent_Region_Name_Africa";
				break;
			case eGameLocalType_Region.Oceania:
				strID = "Continent_Region_Name_Oceania";
				break;
			case eGameLocalType_Region.GlobalAll:
				strID = "Continent_Region_Name_GlobalAll";
				break;
			default:
				strID = "UNKNOWN_STRING";
				break;
			}
		}

		/// <summary>
		/// ProductCategory_BEGIN itself returns the Animal key, and there is no separate Animal
		/// case. Values not listed give "UNKNOWN_STRING".
		/// </summary>
		public static void GetStringID_ProductCategory( eGameProductCategory eCategory, ref string strID ) {
			switch( eCategory ) {
			case eGameProductCategory.ProductCategory_BEGIN:
				strID = "ProductCategoryType_Name_Animal";
				break;
			case eGameProductCategory.Jewelry:
				strID = "ProductCategoryType_Name_Jewelry";
				break;
			case eGameProductCategory.Etc:
				strID = "ProductCategoryType_Name_Etc";
				break;
			case eGameProductCategory.Region:
				strID = "ProductCategoryType_Name_Region";
				break;
			case eGameProductCategory.Parody:
				strID = "ProductCategoryType_Name_Parody";
				break;
			case eGameProductCategory.Landmark_euro1:
				strID = "ProductCategoryType_Name_Landmark_euro1";
				break;
			case eGameProductCategory.Landmark_euro2:
				strID = "ProductCategoryType_Name_Landmark_euro2";
				break;
			case eGameProductCategory.Landmark_Africa_Mideast:
				strID = "ProductCategoryType_Name_Landmark_Africa_Mideast";
				break;
			case eGameProductCategory.Landmark_Asia_Oceania:
				strID = "ProductCategoryType_Name_Landmark_Asia_Oceania";
				break;
			case eGameProductCategory.Landmark_Northeast_Asia:
				strID = "ProductCategoryType_Name_Landmark_Northeast_Asia";
				break;
			case eGameProductCategory.Landmark_America:
				strID = "ProductCategoryType_Name_Landmark_America";
				break;
			case eGameProductCategory.Fruit:
				strID = "ProductCategoryType_Name_Fruit";
				break;
			case eGameProductCategory.Aromatic:
				strID = "ProductCategoryType_Name_Aromatic";
				break;
			case eGameProductCategory.Sweet:
				strID = "ProductCategoryType_Name_Sweet";
				break;
			case eGameProductCategory.Ice:
				strID = "ProductCategoryType_Name_Ice";
				break;
			case eGameProductCategory.Elegant:
				strID = "ProductCategoryType_Name_Elegant";
				break;
			case eGameProductCategory.Luxury:
				strID = "ProductCategoryType_Name_Luxury";
				break;
			case eGameProductCategory.Art:
				strID = "ProductCategoryType_Name_Art";
				break;
			case eGameProductCategory.Special:
				strID = "ProductCategoryType_Name_Special";
				break;
			case eGameProductCategory.Character:
				strID = "ProductCategoryType_Name_Character";
				break;
			default:
				strID = "UNKNOWN_STRING";
				break;
			}
		}

		/// <summary>
		/// strID is set to "UNKNOWN_STRING" first, so the early returns for an index past a list's
		/// end still leave a defined key. Each GET_ type and its _Fail twin resolve to the same
		/// item key. CEO items and experts use their title key, while the other lists use their
		/// name key.
		/// </summary>
		public static void GetStringID_Prize( eGamePrizeType ePrizeType, long lIndex, ref string strID ) {
			strID = "UNKNOWN_STRING";

			switch( ePrizeType ) {
			case eGamePrizeType.Money:
				strID = "UI_YWIN_PRIZE_GAMEMONEY";
				break;
			case eGamePrizeType.Research:
				strID = "UI_YWIN_PRIZE_RESEARCH";
				break;
			case eGamePrizeType.Diamond:
				strID = "UI_YWIN_PRIZE_DIAMOND";
				break;
			case eGamePrizeType.TICKET_net_income_up:
				strID = "UI_YWIN_PRIZE_TICKET_net_income_up";
				break;
			case eGamePrizeType.TICKET_market_advance_cost_free:
				strID = "UI_YWIN_PRIZE_TICKET_market_advance_cost_free";
				break;
			case eGamePrizeType.TICKET_zoltar:
				strID = "UI_YWIN_PRIZE_TICKET_zoltar";
				break;
			case eGamePrizeType.GET_Product:
			case eGamePrizeType.GET_Product_Fail:
				// An index past the loaded list would throw on access, so the method returns with
				// the preset key instead. The long index is cut to int for both the list access
				// and the localization call.
				if( lIndex >= GameConstData.Instance.m_Const_lstProducts.Count )
					return;
				strID = GameConstData.Instance.m_Const_lstProducts[(int)lIndex].GetLocalizationKey_Name( (int)lIndex );
				break;
			case eGamePrizeType.GET_Species:
			case eGamePrizeType.GET_Species_Fail:
				if( lIndex >= GameConstData.Instance.m_Const_lstSpecies.Count )
					return;
				strID = GameConstData.Instance.m_Const_lstSpecies[(int)lIndex].GetLocalizationKey_Name( (int)lIndex );
				break;
			case eGamePrizeType.GET_Additive:
			case eGamePrizeType.GET_Additive_Fail:
				if( lIndex >= GameConstData.Instance.m_Const_lstAdditives.Count )
					return;
				strID = GameConstData.Instance.m_Const_lstAdditives[(int)lIndex].GetLocalizationKey_Name( (int)lIndex );
				break;
			case eGamePrizeType.GET_CEOItem:
			case eGamePrizeType.GET_CEOItem_Fail:
				if( lIndex >= GameConstData.Instance.m_Const_lstCEOItems.Count )
					return;
				strID = GameConstData.Instance.m_Const_lstCEOItems[(int)lIndex].GetLocalizationKey_Title( (int)lIndex );
				break;
			case eGamePrizeType.GET_Expert:
			case eGamePrizeType.GET_Expert_Fail:
				if( lIndex >= GameConstData.Instance.m_Const_lstExperts.Count )
					return;
				strID = GameConstData.Instance.m_Const_lstExperts[(int)lIndex].GetLocalizationKey_Title( (int)lIndex );
				break;
			default:
				strID = "UNKNOWN_STRING";
				break;
			}
		}

		/// <summary>
		/// Appends the rank number to the help prefix, so 3 gives "Rank_Desc_3".
		/// </summary>
		public static string GET_RANK_STRING( uint nRank ) {
			return string.Format( "{0}{1}", HELP_CONTENTS_PREFIX, nRank );
		}

		/// <summary>
		/// Casts the int to eGameExpert, so callers pass the expert's enum number. Numbers outside
		/// the eleven cases give an empty string.
		/// </summary>
		public static void Get_SpecialSkill_Star( int nExpert, ref string strStar ) {
			switch( (eGameExpert)nExpert ) {
			case eGameExpert.banker:
				strStar = DP_COLOR_BLACK;
				break;
			case eGameExpert.fund_manager:
				strStar = DP_COLOR_DARK;
				break;
			case eGameExpert.real_estate_agent:
				strStar = DP_COLOR_GOLD;
				break;
			case eGameExpert.tax_accountant:
				strStar = DP_COLOR_SILVER;
				break;
			case eGameExpert.lawyer:
				strStar = DP_COLOR_DIAMOND;
				break;
			case eGameExpert.body_guard:
				strStar = DP_COLOR_BRONS;
				break;
			case eGameExpert.spy:
				strStar = DP_COLOR_PLATUNUM;
				break;
			case eGameExpert.fortune_teller:
				strStar = DP_COLOR_RUBY;
				break;
			case eGameExpert.agriculture_consultant:
				strStar = DP_COLOR_EMERALD;
				break;
			case eGameExpert.fertilizer_scientist:
				strStar = DP_COLOR_ARSENIC;
				break;
			case eGameExpert.pesticides_scientist:
				strStar = DP_COLOR_SAPPHIRE;
				break;
			default:
				strStar = string.Empty;
				break;
			}
		}

		/// <summary>
		/// Pads the index to at least two digits, so 3 gives "Farm_BG_03" and 12 gives
		/// "Farm_BG_12". No range check is done.
		/// </summary>
		public static void SetSprite_GlobalFarm( int nIndex, ref GameObject goTarget ) {
			goTarget.GetComponent<UISprite>().spriteName = string.Format( "Farm_BG_{0:D2}", nIndex );
		}

		/// <summary>
		/// Same two-digit padding as the farm helper, with the "Lab_BG_" prefix.
		/// </summary>
		public static void SetSprite_GlobalLab( int nIndex, ref GameObject goTarget ) {
			goTarget.GetComponent<UISprite>().spriteName = string.Format( "Lab_BG_{0:D2}", nIndex );
		}

		// 1 ~ 48 : B_a1 ~ B_y3, 49 ~ 56 : B_z1 ~ B_z8
		public static void SetSprite_BranchBG( ref GameObject goTarget, byte nIndex ) {
			string strName;

			// The 1..48 index is shifted to a 0-based nPos. nPos / 3 picks the letter and nPos % 3
			// + 1 the variant 1..3. For example, 7 gives nPos 6, letter "c", variant 1, so
			// "B_c1_160_120"; 48 gives nPos 47, letter "y", variant 3.
			if( nIndex >= 1 && nIndex <= 48 ) {
				int nPos = nIndex - 1;
				strName = string.Format( "B_{0}{1}_160_120", BRANCH_BG_LETTERS[nPos / 3], nPos % 3 + 1 );
			}
			else if( nIndex >= 49 && nIndex <= 56 ) {
				// Subtracting 48 numbers the z set from 1, so 50 gives "B_z2_160_120" and 56 gives
				// "B_z8_160_120".
				strName = string.Format( "B_z{0}_160_120", nIndex - 48 );
			}
			else {
				// Covers 0 and 57..255, the rest of the byte range.
				strName = SPRNAME_UNKNOWN;
			}

			goTarget.GetComponent<UISprite>().spriteName = strName;
		}

		// 1 ~ 24 : P_A1 ~ P_H3, 25 ~ 43 : P_X1 ~ P_X19
		public static void SetSprite_Worker( ref GameObject goTarget, byte nIndex ) {
			string strName;

			// Same scheme as the branch sprites: 10 gives nPos 9, letter "D" (9 / 3 = 3) and
			// variant 1, so "P_D1".
			if( nIndex >= 1 && nIndex <= 24 ) {
				int nPos = nIndex - 1;
				strName = string.Format( "P_{0}{1}", WORKER_LETTERS[nPos / 3], nPos % 3 + 1 );
			}
			else if( nIndex >= 25 && nIndex <= 43 ) {
				// Subtracting 24 numbers the X set from 1, so 25 gives "P_X1" and 30 gives "P_X6".
				strName = string.Format( "P_X{0}", nIndex - 24 );
			}
			else {
				// Covers 0 and 44..255.
				strName = SPRNAME_UNKNOWN;
			}

			goTarget.GetComponent<UISprite>().spriteName = strName;
		}

		/// <summary>
		/// Checks thresholds in ascending order and returns the tier of the first threshold the
		/// value is below. For example, 750 gives the 100 sprite, 1,500 gives 1K and 7,000,000
		/// gives 5M. Zero and negative points get the 1 sprite, and 100,000,000,000 or more gets
		/// 100B.
		/// </summary>
		public static string GetLocalEvent_RegionPointSPriteName( long lPoint ) {
			if( lPoint < 5L )
				return SPRNAME_REGION_Points_1;
			if( lPoint < 10L )
				return SPRNAME_REGION_Points_5;
			if( lPoint < 25L )
				return SPRNAME_REGION_Points_10;
			if( lPoint < 50L )
				return SPRNAME_REGION_Points_25;
			if( lPoint < 75L )
				return SPRNAME_REGION_Points_50;
			if( lPoint < 100L )
				return SPRNAME_REGION_Points_75;
			if( lPoint < 1000L )
				return SPRNAME_REGION_Points_100;
			if( lPoint < 2000L )
				return SPRNAME_REGION_Points_1K;
			if( lPoint < 5000L )
				return SPRNAME_REGION_Points_2K;
			if( lPoint < 10000L )
				return SPRNAME_REGION_Points_5K;
			if( lPoint < 100000L )
				return SPRNAME_REGION_Points_10K;
			if( lPoint < 1000000L )
				return SPRNAME_REGION_Points_100K;
			if( lPoint < 5000000L )
				return SPRNAME_REGION_Points_1M;
			if( lPoint < 10000000L )
				return SPRNAME_REGION_Points_5M;
			if( lPoint < 100000000L )
				return SPRNAME_REGION_Points_10M;
			if( lPoint < 1000000000L )
				return SPRNAME_REGION_Points_100M;
			if( lPoint < 5000000000L )
				return SPRNAME_REGION_Points_1B;
			if( lPoint < 10000000000L )
				return SPRNAME_REGION_Points_5B;
			if( lPoint < 100000000000L )
				return SPRNAME_REGION_Points_10B;

			return SPRNAME_REGION_Points_100B;
		}

		/// <summary>
		/// The float overload of UnityEngine.Random.Range includes both ends, so the factor lies in
		/// [0.5, 2]. It is widened from float to double on return.
		/// </summary>
		public static double Get_WelcomeBack_Random() {
			return UnityEngine.Random.Range( 0.5f, 2f );
		}

		/// <summary>
		/// Integer division truncates, so 2,500 gives 2 and 999 gives 0.
		/// </summary>
		public static uint Get_WelcomeBack_GDP_Level( uint nGDP ) {
			return nGDP / 1000;
		}

		/// <summary>
		/// Evaluates 1 + 2 × level and truncates toward zero, so level 3 gives 7.
		/// </summary>
		public static long Get_WelcomeBack_Value_Money_GDP1000( int nLevel ) {
			long lValue = 1;
			double dRate = 1.0 + nLevel * 2.0;
			lValue = (long)( lValue * dRate );
			return lValue;
		}

		/// <summary>
		/// Evaluates 1 + level, so level 3 gives 4.
		/// </summary>
		public static long Get_WelcomeBack_Value_Research( int nLevel ) {
			long lValue = 1;
			double dRate = 1.0 + nLevel * 1.0;
			lValue = (long)( lValue * dRate );
			return lValue;
		}

		/// <summary>
		/// Evaluates 1 + 0.1 × level and truncates toward zero, so small levels change nothing:
		/// level 9 gives 1.9, which becomes 1, and level 20 gives 3.
		/// </summary>
		public static long Get_WelcomeBack_Value_Diamond( int nLevel ) {
			long lValue = 1;
			double dRate = 1.0 + nLevel * 0.1;
			lValue = (long)( lValue * dRate );
			return lValue;
		}

		// keeps the top 3 digits and zeroes the rest
		public static long Get_SimpleValue( long lValue ) {
			long lResult = lValue;
			// Counts the digits from the decimal text. With more than three, lDiv becomes 10
			// raised to the extra digit count, and the divide-then-multiply zeroes those low
			// digits. For example, 123456 has length 6, so lDiv is 1000 and the result is 123000.
			// Three digits or fewer come back unchanged.
			int nLength = lValue.ToString().Length;

			if( nLength > 3 ) {
				long lDiv = 1;
				for( int i = 0; i < nLength - 3; i++ )
					lDiv *= 10;

				lResult = ( lResult / lDiv ) * lDiv;
			}

			return lResult;
		}

		/// <summary>
		/// Hands FUTURE_MARKET_BYAPPRATE_ANDROID to Application.OpenURL, which passes the address
		/// to the platform to open.
		/// </summary>
		public static void Display_AppRateLink() {
			Application.OpenURL( FUTURE_MARKET_BYAPPRATE_ANDROID );
		}

		/// <summary>
		/// The cast to int truncates toward zero before the table lookup, so a share of 29.9 counts
		/// as 29 (level 1), not 30.
		/// </summary>
		public static double GameLogic_Penalty___MarketShare( float fValue, float fLimitRate, int nMaxLevel, int nLimitLevel, ref bool bIsOverRate, ref bool bIsOverLevel ) {
			return GetPenaltyValue( (int)fValue, fLimitRate, nMaxLevel, nLimitLevel, ref bIsOverRate, ref bIsOverLevel );
		}

		/// <summary>
		/// Same truncation for a double, so 30.5 is looked up as 30.
		/// </summary>
		public static double GameLogic_Penalty___SmokingRate( double dValue, float fLimitRate, int nMaxLevel, int nLimitLevel, ref bool bIsOverRate, ref bool bIsOverLevel ) {
			return GetPenaltyValue( (int)dValue, fLimitRate, nMaxLevel, nLimitLevel, ref bIsOverRate, ref bIsOverLevel );
		}

		/// <summary>
		/// Returns only 0 or 100. It returns 100 when the table rate exceeds fLimitRate or the
		/// derived level exceeds nLimitLevel, and the two flags say which; both can be set at once.
		/// Example on a non-Normal difficulty: value 96, fLimitRate 1.8, nMaxLevel 5, nLimitLevel 4
		/// gives level 5 and a forced rate of 1.9, so both flags are true and the result is 100.
		/// </summary>
		private static double GetPenaltyValue( int nValue, float fLimitRate, int nMaxLevel, int nLimitLevel, ref bool bIsOverRate, ref bool bIsOverLevel ) {
			double dPenalty = 0;
			// Flags are cleared first so an early return for out-of-range input reports neither
			// condition.
			bIsOverRate = false;
			bIsOverLevel = false;

			// The table holds 95 entries for values 5..99. Anything outside that has no entry and
			// gives no penalty.
			if( nValue < 5 || nValue > 99 )
				return 0;

			// Table index is the value minus 5, so value 40 reads index 35 (0.4) and value 30
			// reads index 25 (0.3).
			float fRate = PENALTY_RATE_TABLE[nValue - 5];

			int nLevel;
			// Level bands: 5..29 give 1, 30..49 give 2, 50..79 give 3, 80..89 give 4, and 90..99
			// give the caller's nMaxLevel.
			if( nValue < 30 )
				nLevel = 1;
			else if( nValue < 50 )
				nLevel = 2;
			else if( nValue < 80 )
				nLevel = 3;
			else if( nValue < 90 )
				nLevel = 4;
			else
				nLevel = nMaxLevel;

			// Normal difficulty fixes the level at 1 and keeps the table rate even at 95 and
			// above. Other difficulties switch to PENALTY_RATE_FORCED from 95 up, so any rate
			// limit below 1.9 is exceeded there.
			if( Scene_Common_Variables.m_eGameDifficulty == eGameDifficulty.Normal )
				nLevel = 1;
			else if( nValue >= 95 )
				fRate = PENALTY_RATE_FORCED;

			// Clamps a band level above the caller's maximum down to nMaxLevel, for example when
			// nMaxLevel is 3 and the value is 85.
			if( nLevel > nMaxLevel )
				nLevel = nMaxLevel;

			// The comparison is strict, so a rate exactly equal to fLimitRate does not count as
			// over.
			if( fRate > fLimitRate ) {
				dPenalty = 100;
				bIsOverRate = true;
			}

			// Also strict. On Normal the level is always 1, so any nLimitLevel of 1 or more never
			// sets bIsOverLevel.
			if( nLevel > nLimitLevel ) {
				dPenalty = 100;
				bIsOverLevel = true;
			}

			return dPenalty;
		}

		/// <summary>
		/// Inactive NGUI draw calls are released first, so anything only they referenced is free
		/// for the asset unload that follows. A forced managed collection then runs last.
		/// </summary>
		public static void Manage_Memory() {
			UIDrawCall.ReleaseInactive();
			// UnloadUnusedAssets returns an AsyncOperation and is not awaited, so the GC.Collect
			// that follows does not wait for the unload to finish.
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
		}

		/// <summary>
		/// Lighter variant that only unloads assets, without releasing NGUI draw calls or forcing a
		/// managed collection.
		/// </summary>
		public static void Manage_UnloadUnusedAssets() {
			Resources.UnloadUnusedAssets();
		}

		void Start() {
		}
    }
}

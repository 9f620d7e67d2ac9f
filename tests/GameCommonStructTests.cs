/*
 * Checks GameCommonStruct's helpers against fixed expected values: sprite names written to a
 * UISprite, the cost label's text and colour, localization keys, region point sprite steps,
 * welcome-back rewards, value rounding, the app rate link and the two penalty functions. Each test
 * gets a new instance. The StaticStateTest base puts back resolution, time scale, quality,
 * difficulty and culture after each test, so the difficulty and culture set here don't reach other
 * tests.
 */
using System;
using System.Globalization;
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

public class GameCommonStructTests : StaticStateTest
{
  /// <summary>
  /// Action and Func can't take a ref parameter, so this delegate lets each lambda pass the object
  /// by ref to a SetSprite_ helper.
  /// </summary>
  delegate void SpriteSetter(ref GameObject _obj);

  // The sprite name a SetSprite_ helper gives a fresh UISprite that starts out as "none".
  static string Sprite(SpriteSetter _set)
  {
    GameObject _obj = new GameObject("Sprite");
    _obj.AddComponent<UISprite>().spriteName = "none";
    _set(ref _obj);
    // Read through _obj after the call, so if a helper puts another object in the ref, that
    // object's sprite is the one returned.
    return _obj.GetComponent<UISprite>().spriteName;
  }

  [Fact]
  public void SpriteHelpersPickTheirSpriteNames()
  {
    Assert.Equal("iconmonstr-my_costtype_diamond_color", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Diamond, ref o)));
    Assert.Equal(GameCommonStruct.SPRNAME_UNKNOWN, Sprite((ref GameObject o) => GameCommonStruct.SetSprite_COSTTYPE((eGameCostType)99, ref o)));
    Assert.Equal("iconmonstr-smiley-dead", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_PRIZETYPE(eGamePrizeType.No_Prize, ref o)));
    Assert.Equal("iconmonstr-my_event_zolta_card_white", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_PRIZETYPE(eGamePrizeType.TICKET_zoltar, ref o)));
    Assert.Equal(GameCommonStruct.SPRNAME_UNKNOWN, Sprite((ref GameObject o) => GameCommonStruct.SetSprite_PRIZETYPE(eGamePrizeType.GET_Product, ref o)));
    Assert.Equal("Emoticon - Laugh", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_EMOTICONTYPE(eGameEmoticonFaceType.Laugh, ref o)));
    // CEO_17 holds 16 yet gives Char_19, and NewsAnchor_2 gives Char_2, so face names don't follow
    // the enum values directly.
    Assert.Equal("Char_19", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_NEWSFACETYPE(eGameNewsFaceType.CEO_17, ref o)));
    Assert.Equal("Char_2", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_NEWSFACETYPE(eGameNewsFaceType.NewsAnchor_2, ref o)));
    Assert.Equal("Char_Unknown", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_NEWSFACETYPE((eGameNewsFaceType)99, ref o)));
    Assert.Equal("News_Status_Critical", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_NEWSSTATUSTYPE(eGameNewsStatus.Critical, ref o)));
    Assert.Equal("none", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_NEWSSTATUSTYPE((eGameNewsStatus)99, ref o)));
    Assert.Equal("Farm_BG_05", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_GlobalFarm(5, ref o)));
    Assert.Equal("Lab_BG_12", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_GlobalLab(12, ref o)));

    // Each run is checked at its ends: 1 and 48 close the lettered run, 49 to 56 give z1 to z8,
    // and 57 is past the end.
    Assert.Equal("B_a1_160_120", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_BranchBG(ref o, 1)));
    Assert.Equal("B_y3_160_120", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_BranchBG(ref o, 48)));
    Assert.Equal("B_z1_160_120", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_BranchBG(ref o, 49)));
    Assert.Equal("B_z8_160_120", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_BranchBG(ref o, 56)));
    Assert.Equal(GameCommonStruct.SPRNAME_UNKNOWN, Sprite((ref GameObject o) => GameCommonStruct.SetSprite_BranchBG(ref o, 57)));

    // The same holds for workers: 1 to 24 run from A1 to H3, 25 to 43 run from X1 to X19, and 44
    // is unknown.
    Assert.Equal("P_A1", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_Worker(ref o, 1)));
    Assert.Equal("P_H3", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_Worker(ref o, 24)));
    Assert.Equal("P_X1", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_Worker(ref o, 25)));
    Assert.Equal("P_X19", Sprite((ref GameObject o) => GameCommonStruct.SetSprite_Worker(ref o, 43)));
    Assert.Equal(GameCommonStruct.SPRNAME_UNKNOWN, Sprite((ref GameObject o) => GameCommonStruct.SetSprite_Worker(ref o, 44)));
  }

  [Fact]
  public void CostLabelGroupsDigitsAndColoursByType()
  {
    // en-US fixes the group separator to a comma; under a culture that groups with dots or spaces,
    // 1234567 would print another way.
    CultureInfo.CurrentCulture = new CultureInfo("en-US");
    GameObject _obj = new GameObject("Cost");
    UILabel _label = _obj.AddComponent<UILabel>();
    GameCommonStruct.SetColorText_COSTVALUE(eGameCostType.Money, 1234567, ref _obj);
    Assert.Equal("1,234,567", _label.text);

    // Indexed by the cast cost type, 0 to 5: Money is cyan, Research green, Diamond red, Marketing
    // and Lobby green, and 5, which is no member, white. The same label is rewritten each time.
    Color[] _cExpected = { Color.cyan, Color.green, Color.red, Color.green, Color.green, Color.white };
    for (int i = 0; i < _cExpected.Length; i++)
    {
      GameCommonStruct.SetColorText_COSTVALUE((eGameCostType)i, 1, ref _obj);
      Assert.Equal(_cExpected[i], _label.color);
    }
  }

  [Fact]
  public void LocalizationKeys()
  {
    string _strID = null;
    GameCommonStruct.GetStringID_RegionCategory(eGameLocalType_Region.Oceania, ref _strID);
    Assert.Equal("Continent_Region_Name_Oceania", _strID);
    GameCommonStruct.GetStringID_RegionCategory((eGameLocalType_Region)99, ref _strID);
    Assert.Equal("UNKNOWN_STRING", _strID);
    GameCommonStruct.GetStringID_ProductCategory(eGameProductCategory.ProductCategory_BEGIN, ref _strID);
    Assert.Equal("ProductCategoryType_Name_Animal", _strID);
    GameCommonStruct.GetStringID_ProductCategory(eGameProductCategory.Character, ref _strID);
    Assert.Equal("ProductCategoryType_Name_Character", _strID);

    GameCommonStruct.GetStringID_Prize(eGamePrizeType.TICKET_zoltar, 0, ref _strID);
    Assert.Equal("UI_YWIN_PRIZE_TICKET_zoltar", _strID);
    // The singleton outlives this test, so the records added here are removed in finally, even
    // when an assertion fails.
    GameConstData _data = GameConstData.Instance;
    _data.m_Const_lstProducts.AddRange(new[] { new GameConstProduct(), new GameConstProduct(), new GameConstProduct() });
    _data.m_Const_lstCEOItems.Add(new GameConstCEOItem());
    try
    {
      GameCommonStruct.GetStringID_Prize(eGamePrizeType.GET_Product, 2, ref _strID);
      Assert.Equal("Products_Name_2", _strID);
      // Three products are listed, so index 3 is past them; the fail type with that index expects
      // UNKNOWN_STRING.
      GameCommonStruct.GetStringID_Prize(eGamePrizeType.GET_Product_Fail, 3, ref _strID);
      Assert.Equal("UNKNOWN_STRING", _strID);
      GameCommonStruct.GetStringID_Prize(eGamePrizeType.GET_CEOItem, 0, ref _strID);
      Assert.Equal("CEOItems_Title_0", _strID);
    }
    finally
    {
      _data.m_Const_lstProducts.Clear();
      _data.m_Const_lstCEOItems.Clear();
    }

    Assert.Equal("Rank_Desc_3", GameCommonStruct.GET_RANK_STRING(3));
    string _strStar = null;
    // Experts run from 0 to 10, so 0 and 10 are the ends and 11 is the first value past them.
    GameCommonStruct.Get_SpecialSkill_Star(0, ref _strStar);
    Assert.Equal(GameCommonStruct.DP_COLOR_BLACK, _strStar);
    GameCommonStruct.Get_SpecialSkill_Star(10, ref _strStar);
    Assert.Equal(GameCommonStruct.DP_COLOR_SAPPHIRE, _strStar);
    GameCommonStruct.Get_SpecialSkill_Star(11, ref _strStar);
    Assert.Equal(string.Empty, _strStar);
  }

  [Fact]
  public void RegionPointSpriteTakesTheLowerBound()
  {
    // Each value takes the largest step not above it: 4 is below 5 and gives 1, 150 gives 100, and
    // 99999999999 stays at 10B until 100000000000 reaches 100B.
    Assert.Equal("RegionPoint_1", GameCommonStruct.GetLocalEvent_RegionPointSPriteName(4));
    Assert.Equal("RegionPoint_5", GameCommonStruct.GetLocalEvent_RegionPointSPriteName(5));
    Assert.Equal("RegionPoint_100", GameCommonStruct.GetLocalEvent_RegionPointSPriteName(150));
    Assert.Equal("RegionPoint_1K", GameCommonStruct.GetLocalEvent_RegionPointSPriteName(1000));
    Assert.Equal("RegionPoint_10B", GameCommonStruct.GetLocalEvent_RegionPointSPriteName(99999999999));
    Assert.Equal("RegionPoint_100B", GameCommonStruct.GetLocalEvent_RegionPointSPriteName(100000000000));
  }

  [Fact]
  public void WelcomeBackRewards()
  {
    for (int i = 0; i < 100; i++)
    {
      // InRange includes both ends, so 0.5 and 2.0 are allowed; a hundred draws only sample the
      // range.
      Assert.InRange(GameCommonStruct.Get_WelcomeBack_Random(), 0.5, 2.0);
    }
    Assert.Equal(2u, GameCommonStruct.Get_WelcomeBack_GDP_Level(2500));
    Assert.Equal(7, GameCommonStruct.Get_WelcomeBack_Value_Money_GDP1000(3));
    Assert.Equal(4, GameCommonStruct.Get_WelcomeBack_Value_Research(3));
    Assert.Equal(1, GameCommonStruct.Get_WelcomeBack_Value_Diamond(9));
    Assert.Equal(2, GameCommonStruct.Get_WelcomeBack_Value_Diamond(10));
  }

  [Fact]
  public void SimpleValueKeepsThreeCharacters()
  {
    // Three characters are kept and the sign counts as one: 123456 gives 123000, while -12345
    // keeps -12 and gives -12000.
    Assert.Equal(123000, GameCommonStruct.Get_SimpleValue(123456));
    Assert.Equal(123, GameCommonStruct.Get_SimpleValue(123));
    Assert.Equal(-12000, GameCommonStruct.Get_SimpleValue(-12345));
  }

  [Fact]
  public void AppRateLinkOpensTheAndroidStore()
  {
    // OpenURL writes the address to the console here, so Console.Out is caught in a StringWriter
    // and put back in finally.
    TextWriter _out = Console.Out;
    StringWriter _writer = new StringWriter();
    Console.SetOut(_writer);
    try
    {
      GameCommonStruct.Display_AppRateLink();
    }
    finally
    {
      Console.SetOut(_out);
    }
    Assert.Contains(GameCommonStruct.FUTURE_MARKET_BYAPPRATE_ANDROID, _writer.ToString());
  }

  [Fact]
  public void PenaltyFollowsRateLevelAndDifficulty()
  {
    // Both flags start true, so the zero cases show that they are cleared rather than left alone.
    bool _bOverRate = true, _bOverLevel = true;
    Assert.Equal(0, GameCommonStruct.GameLogic_Penalty___MarketShare(4.9f, 0f, 5, 0, ref _bOverRate, ref _bOverLevel));
    Assert.False(_bOverRate || _bOverLevel);
    _bOverRate = _bOverLevel = true;
    Assert.Equal(0, GameCommonStruct.GameLogic_Penalty___SmokingRate(100.0, 0f, 5, 0, ref _bOverRate, ref _bOverLevel));
    Assert.False(_bOverRate || _bOverLevel);

    // A rate of 30 with 0.29 gives the full 100 and sets only the rate flag.
    Assert.Equal(100, GameCommonStruct.GameLogic_Penalty___SmokingRate(30.0, 0.29f, 5, 5, ref _bOverRate, ref _bOverLevel));
    Assert.True(_bOverRate && !_bOverLevel);

    // On Normal the level stays 1 and the table rate (1.6 at 95) is kept.
    Scene_Common_Variables.m_eGameDifficulty = eGameDifficulty.Normal;
    Assert.Equal(0, GameCommonStruct.GameLogic_Penalty___MarketShare(85f, 10f, 5, 1, ref _bOverRate, ref _bOverLevel));
    Assert.Equal(0, GameCommonStruct.GameLogic_Penalty___SmokingRate(95.0, 1.8f, 5, 5, ref _bOverRate, ref _bOverLevel));

    // On Hard, the same calls that gave 0 on Normal give 100. A share of 29.9 at level 1 still
    // gives 0, while 50 at level 2 sets only the level flag.
    Scene_Common_Variables.m_eGameDifficulty = eGameDifficulty.Hard;
    Assert.Equal(0, GameCommonStruct.GameLogic_Penalty___MarketShare(29.9f, 10f, 5, 1, ref _bOverRate, ref _bOverLevel));
    Assert.Equal(100, GameCommonStruct.GameLogic_Penalty___MarketShare(50f, 10f, 5, 2, ref _bOverRate, ref _bOverLevel));
    Assert.True(_bOverLevel && !_bOverRate);
    Assert.Equal(100, GameCommonStruct.GameLogic_Penalty___MarketShare(85f, 10f, 5, 1, ref _bOverRate, ref _bOverLevel));
    Assert.Equal(100, GameCommonStruct.GameLogic_Penalty___SmokingRate(95.0, 1.8f, 5, 5, ref _bOverRate, ref _bOverLevel));
    Assert.True(_bOverRate && !_bOverLevel);
  }
}

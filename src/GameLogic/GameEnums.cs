/*
 * Enumerations for costs, prizes, faces, news, regions, product categories, experts and
 * difficulty. No member sets a value, so each counts up from 0 in declared order, and the tests
 * cast numbers past the last member to reach fallback cases.
 */
namespace GameLogic
{
  public enum eGameCostType
  {
    Money,
    Research,
    Diamond,
    Marketing,
    /// <summary>
    /// Lobby is 4; the cost colour test also casts 5, which no member holds, and expects white.
    /// </summary>
    Lobby
  }

  public enum eGamePrizeType
  {
    No_Prize,
    Money,
    Research,
    Diamond,
    TICKET_net_income_up,
    TICKET_market_advance_cost_free,
    TICKET_zoltar,
    GET_Product,
    GET_Product_Fail,
    GET_Species,
    GET_Species_Fail,
    GET_Additive,
    GET_Additive_Fail,
    GET_CEOItem,
    GET_CEOItem_Fail,
    GET_Expert,
    GET_Expert_Fail
  }

  public enum eGameEmoticonFaceType
  {
    Skull,
    Dead,
    Frown,
    Angry,
    Rambo,
    Annoyed,
    Smirk,
    Smile,
    Laugh
  }

  public enum eGameNewsFaceType
  {
    /// <summary>
    /// CEO_01 to CEO_17 are 0 to 16, NewsAnchor_1 is 17 and NewsAnchor_2 is 18; the tests expect
    /// CEO_17 to give Char_19 and NewsAnchor_2 to give Char_2.
    /// </summary>
    CEO_01, CEO_02, CEO_03, CEO_04, CEO_05, CEO_06, CEO_07, CEO_08, CEO_09,
    CEO_10, CEO_11, CEO_12, CEO_13, CEO_14, CEO_15, CEO_16, CEO_17,
    NewsAnchor_1,
    NewsAnchor_2
  }

  public enum eGameNewsStatus
  {
    Achievement,
    Good,
    JobFinished,
    Warning,
    Critical
  }

  public enum eGameLocalType_Region
  {
    Western_Europe,
    Eastern_Europe,
    Middle_East,
    Southeast_Asia,
    Northeast_Asia,
    North_America,
    CentralAndSouth_America,
    Africa,
    Oceania,
    GlobalAll
  }

  public enum eGameProductCategory
  {
    // The first category is the animal one.
    ProductCategory_BEGIN,
    Jewelry,
    Etc,
    Region,
    Parody,
    Landmark_euro1,
    Landmark_euro2,
    Landmark_Africa_Mideast,
    Landmark_Asia_Oceania,
    Landmark_Northeast_Asia,
    Landmark_America,
    Fruit,
    Aromatic,
    Sweet,
    Ice,
    Elegant,
    Luxury,
    Art,
    Special,
    Character
  }

  /// <summary>
  /// Get_SpecialSkill_Star casts an int to this enum, so banker is 0 and the order counts.
  /// </summary>
  public enum eGameExpert
  {
    banker,
    fund_manager,
    real_estate_agent,
    tax_accountant,
    lawyer,
    body_guard,
    spy,
    fortune_teller,
    agriculture_consultant,
    fertilizer_scientist,
    /// <summary>
    /// pesticides_scientist is 10, the last value; the tests expect 11 to give an empty star
    /// string.
    /// </summary>
    pesticides_scientist
  }

  public enum eGameDifficulty
  {
    Normal,
    Hard
  }
}

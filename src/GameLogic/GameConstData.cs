/*
 * Holds the game's constant record lists on one lazily made component. Each record kind builds a
 * localization key only from a fixed prefix and the index passed in, so a product at index 2 gives
 * Products_Name_2 whatever the record holds.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
  /// <summary>
  /// The game's constant tables, filled from the game's data.
  /// </summary>
  public class GameConstData : MonoBehaviour
  {
    static GameConstData instance;

    public List<GameConstProduct> m_Const_lstProducts = new List<GameConstProduct>();
    public List<GameConstSpecies> m_Const_lstSpecies = new List<GameConstSpecies>();
    public List<GameConstAdditive> m_Const_lstAdditives = new List<GameConstAdditive>();
    public List<GameConstCEOItem> m_Const_lstCEOItems = new List<GameConstCEOItem>();
    public List<GameConstExpert> m_Const_lstExperts = new List<GameConstExpert>();

    public static GameConstData Instance
    {
      get
      {
        // Checked on each access: the first access creates a new GameObject with this component,
        // and later calls return that one, so lists filled by one caller stay for all callers
        // until cleared.
        if (null == instance)
        {
          instance = new GameObject("GameConstData").AddComponent<GameConstData>();
        }
        return instance;
      }
    }
  }

  public class GameConstProduct
  {
    public string GetLocalizationKey_Name(int _nIndex) { return "Products_Name_" + _nIndex; }
  }

  public class GameConstSpecies
  {
    public string GetLocalizationKey_Name(int _nIndex) { return "Species_Name_" + _nIndex; }
  }

  public class GameConstAdditive
  {
    public string GetLocalizationKey_Name(int _nIndex) { return "Additives_Name_" + _nIndex; }
  }

  public class GameConstCEOItem
  {
    public string GetLocalizationKey_Title(int _nIndex) { return "CEOItems_Title_" + _nIndex; }
  }

  public class GameConstExpert
  {
    public string GetLocalizationKey_Title(int _nIndex) { return "Experts_Title_" + _nIndex; }
  }
}

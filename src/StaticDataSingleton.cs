/*
 * Holds shared size constants and static screen and quality values that Awake computes once; other
 * scripts read them through the class rather than the instance. Instance creates a host GameObject
 * on first use, and OnApplicationQuit drops the reference.
 */
using UnityEngine;

public class StaticDataSingleton : MonoBehaviour
{
  #region Static Constant
  public const int nBasicSize = 2048;

  public const int nSize = 2048;
  public const int nSize2 = 2048;
  public const int nHudOffset1 = 1240;
  #endregion Static Constant

  #region SingleTon
  static StaticDataSingleton instance;

  public static float m_fSrandardHudWidth;
  public static float m_fHudOffset;
  public static float m_fOrthographicSize;
  public static float m_fStandardWidth;
  public static float m_fSrandardHudHeight;
  public static bool m_bLowQuality;
  public static bool m_bLogWrite;
  public static bool m_bCheat;
  int[] m_nValues = new int[32];

  public static float m_fCameraUnit = 0;

  public static StaticDataSingleton Instance
  {
    get
    {
      if (null == instance)
      {
        instance = new GameObject("StaticDataSingleton").AddComponent<StaticDataSingleton>();
      }
      return instance;
    }
  }

  public void OnApplicationQuit()
  {
    instance = null;
  }
  #endregion

  #region UnityEngine
  void Awake()
  {
    //Quality Setting Check
    if (SystemInfo.processorCount <= 2 || SystemInfo.systemMemorySize <= 1024)
    {
      // Devices with at most two cores or 1024 MB of memory are marked low quality, which
      // WorldSetup reads to turn shadows off.
      m_bLowQuality = true;
    }

    if (m_bLogWrite)
    {
      Logger.Log("   StaticDataSingleton Awake ");
      Logger.Log("device Width : " + Screen.width + ", " + "device Height : " + Screen.height);
    }

    if (m_bLowQuality)
    {
      Logger.Log("   LowQuality ");
    }

    // For a 16:9 screen this is 1024 / 1.778 - 1 = 575; a 4:3 screen gives 767, capped to 620.
    m_fOrthographicSize = 1024f / ((float)Screen.width / Screen.height) - 1f;
    if (m_fOrthographicSize > 620f)
    {
      m_fOrthographicSize = 620f;
    }
    m_fCameraUnit = m_fOrthographicSize / 5f;

    m_fStandardWidth = nBasicSize;
    // The HUD height keeps the screen's aspect at width 2048 and is clamped to 1024..1240; 16:9
    // gives 1152 and an offset of 2048 - 1152 = 896.
    m_fSrandardHudHeight = m_fStandardWidth * Screen.height / Screen.width;
    if (m_fSrandardHudHeight < 1024f)
    {
      m_fSrandardHudHeight = 1024f;
    }
    if (m_fSrandardHudHeight > 1240f)
    {
      m_fSrandardHudHeight = 1240f;
    }

    m_fSrandardHudWidth = nBasicSize;
    m_fHudOffset = m_fSrandardHudWidth - m_fSrandardHudHeight;
    if (m_bLogWrite)
    {
      Logger.Log("Standard Width = " + m_fStandardWidth);
      Logger.Log("Srandard Hud Height = " + m_fSrandardHudHeight);
    }
  }

  void Start()
  {
  }

  void Update()
  {
  }
  #endregion
}

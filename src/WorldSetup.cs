/*
 * Sets up the world's three layers and the main camera. Awake keeps the land layer's starting
 * shader and moves the camera so its top edge sits at the map top; Start then picks shadow mode,
 * forcing it off on low-quality devices. Shadow mode toggles the night layer and swaps the land
 * shader, and shadow time scrolls the land material horizontally by the fraction of the day.
 */
using GameLogic;
using UnityEngine;

public class WorldSetup : MonoBehaviour
{
  #region Field
  public GameObject m_objWorld_Layer1_Hud;
  public GameObject m_objWorld_Layer2_Land;
  public GameObject m_objWorld_Layer3_Night;

  public Camera m_objMainCamera;

  Shader m_shLand;
  public Shader m_sEarthShadow;
  bool m_bVisibleHud = true;

  float m_fTimeOfDay;

  public bool m_bUseShadow = true;
  #endregion Field

  #region Function
  public void SetVisibleHud(bool _bVisibleHud)
  {
    m_objWorld_Layer1_Hud.GetComponent<MeshRenderer>().enabled = _bVisibleHud;
    m_bVisibleHud = _bVisibleHud;
  }

  void SetUseShadow(bool _bUseShadow)
  {
    m_objWorld_Layer3_Night.SetActive(_bUseShadow);

    if (_bUseShadow)
    {
      m_objWorld_Layer2_Land.renderer.material.SetInt("_UseShadow", 1);
      m_objWorld_Layer2_Land.renderer.material.shader = m_sEarthShadow;
    }
    else
    {
      m_objWorld_Layer2_Land.renderer.material.SetInt("_UseShadow", 0);
      m_objWorld_Layer2_Land.renderer.material.shader = m_shLand;
    }

    m_bUseShadow = _bUseShadow;
  }

  void MoveShadow(float _fAmount)
  {
    // Moves are ignored while shadows are off, so m_fTimeOfDay keeps its last value.
    if (!m_bUseShadow)
      return;

    m_fTimeOfDay = m_fTimeOfDay + _fAmount;

    // Only one wrap is applied, so values above 2 or below 0 pass through unchanged.
    if (m_fTimeOfDay > 1f)
    {
      m_fTimeOfDay -= 1f;
    }

    m_objWorld_Layer2_Land.renderer.material.SetFloat("_fShadowScrollX", m_fTimeOfDay);
  }

  public void SetShadowTime(float hour)
  {
    if (!m_bUseShadow)
      return;

    m_fTimeOfDay = hour / GameCommonStruct.COUNT_HOUR_DAY; //24시는 존재해서는 안되는 시간이다

    if (m_fTimeOfDay > 1f)
    {
      m_fTimeOfDay -= 1f;
    }

    m_objWorld_Layer2_Land.renderer.material.SetFloat("_fShadowScrollX", m_fTimeOfDay);
  }

  void StartMainCamera()
  {
    float _fOriginalTotalSize = StaticDataSingleton.nSize;
    float _fMapTopY = StaticDataSingleton.nSize;

    // Half of 2048 divided by the aspect, minus 1: 575 on a 16:9 screen, capped at 620 below.
    m_objMainCamera.orthographicSize = _fOriginalTotalSize / 2 / ((float)Screen.width / Screen.height) - 1;

    if (StaticDataSingleton.m_bLogWrite)
    {
      Logger.Log("m_objMainCamera.orthographicSize = " + m_objMainCamera.orthographicSize);
    }

    if (m_objMainCamera.orthographicSize > 620)
    {
      m_objMainCamera.orthographicSize = 620;
    }

    if (StaticDataSingleton.m_bLogWrite)
    {
      Logger.Log("m_objMainCamera.width = " + StaticDataSingleton.nSize / ((float)Screen.width / Screen.height));
    }

    float _fResultY = m_objMainCamera.orthographicSize * 2;

    // 결국 2048를 벗어나서는 안되는 것이다.
    float _fCameraTopY = m_objMainCamera.transform.position.y + _fResultY / 2;

    // Shifts the camera by the map top minus its top edge; with size 575 and the camera at y = 0,
    // it moves up 1473 to y = 1473.
    if (_fMapTopY != _fCameraTopY)
    {
      float _fDiff = 0.0f;

      if (_fCameraTopY < _fMapTopY)
      {
        _fDiff = _fMapTopY - _fCameraTopY;
      }
      else
      {
        _fDiff = -(_fCameraTopY - _fMapTopY);
      }

      m_objMainCamera.transform.position += Vector3.up * _fDiff;
    }
  }

  void Awake()
  {
    // The land layer's own shader is kept as the plain land shader used when shadows are off. It
    // must be read before Start swaps any shader.
    m_shLand = m_objWorld_Layer2_Land.renderer.material.shader;
    StartMainCamera();
  }

  // Use this for initialization
  void Start()
  {
    if (StaticDataSingleton.m_bLowQuality)
    {
      m_bUseShadow = false;
    }
    SetUseShadow(m_bUseShadow);
  }

  // Update is called once per frame
  void Update()
  {
  }
  #endregion Function
}

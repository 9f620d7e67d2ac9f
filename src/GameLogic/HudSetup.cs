/*
 * Paints a HUD overlay texture from byte masks and pulses the overlay's transparency. Awake
 * records which of three texture sizes is in use and clears a 256-entry palette. TestFullAreaColor
 * then colors each region of the border mask from that palette, while TestColor highlights one
 * region and its outline in fixed colors. Both read the BorderMask component on the same object,
 * rewrite and upload the texture's pixels, and freeze Time.timeScale, which Update restores two
 * frames later. When alpha is in use, Update also moves the material's alpha up and down each
 * frame.
 */
using UnityEngine;

namespace GameLogic
{
  public class HudSetup : MonoBehaviour
  {
    #region Field
    /// <summary>
    /// Only its x position is used, in Awake, to line this object up horizontally with the land
    /// layer.
    /// </summary>
    public GameObject m_objWorld_Layer2_Land;

    public Texture2D m_texHud2D;
    /// <summary>
    /// Working pixel buffer in row order, refilled from the texture at the start of each paint and
    /// written back at the end.
    /// </summary>
    Color[] m_cHudColor;

    /// <summary>
    /// Direction of the alpha pulse: true while alpha rises toward 0.2, false while it falls toward
    /// 0.
    /// </summary>
    bool m_bTransparenceMode;
    public bool m_bUseAlpha = true;
    float m_fAlphaValue;

    /// <summary>
    /// Frames left before Time.timeScale is restored; zero means no pause is pending.
    /// </summary>
    int m_nTestDelayTime;

    enum eHudTextureSize
    {
      Size512x256 = 0,
      Size1024x512,
      Size2048x1024
    }
    eHudTextureSize m_enHudTextureSize = eHudTextureSize.Size1024x512;

    Color m_cFAC = Vector4.zero;
    /// <summary>
    /// Time scale saved when a paint pauses the game, put back by Update when the countdown ends.
    /// </summary>
    float m_fSaveTimeScale = 1f;

    /// <summary>
    /// Palette indexed by a border mask byte; entry 0 is never read because zero mask bytes are
    /// painted transparent instead.
    /// </summary>
    public Color[] m_FullAreaColor_For_Statistics = new Color[256];
    #endregion Field

    #region UnityEngine

    void Awake()
    {
      transform.position = new Vector3(m_objWorld_Layer2_Land.transform.position.x, transform.position.y, transform.position.z);
      gameObject.isStatic = true;

      // Starts the overlay fully transparent; Update raises it from there.
      gameObject.renderer.material.SetFloat("_fSWAlpha", 0.0f);

      m_cHudColor = new Color[m_texHud2D.width * m_texHud2D.height];

      // There is no other case, so a width other than 512, 1024 or 2048 leaves the Size1024x512
      // default.
      switch (m_texHud2D.width)
      {
        case 512: m_enHudTextureSize = eHudTextureSize.Size512x256; break;
        case 1024: m_enHudTextureSize = eHudTextureSize.Size1024x512; break;
        case 2048: m_enHudTextureSize = eHudTextureSize.Size2048x1024; break;
      }

      Color _cClear = new Color(0, 0, 0, 0);
      // Every entry starts transparent, so a region whose entry is never set stays invisible.
      for (int i = 0; i < 256; i++)
      {
        m_FullAreaColor_For_Statistics[i] = _cClear;
      }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
      // Alpha moves 0.002 per frame between 0 and 0.2, so each half of the pulse takes about 100
      // frames.
      if (m_bUseAlpha)
      {
        if (m_bTransparenceMode)
        {
          m_fAlphaValue = m_fAlphaValue + 0.002f;
          if (m_fAlphaValue > 0.2f)
          {
            m_fAlphaValue = 0.2f;
            m_bTransparenceMode = false;
          }
        }
        else
        {
          m_fAlphaValue = m_fAlphaValue - 0.002f;
          if (m_fAlphaValue < 0.0f)
          {
            m_fAlphaValue = 0.0f;
            m_bTransparenceMode = true;
          }
        }

        gameObject.renderer.material.SetFloat("_fSWAlpha", m_fAlphaValue);
      }

      // Update keeps being called while Time.timeScale is 0, so this countdown still advances and
      // the second frame after a paint restores the saved scale.
      if (m_nTestDelayTime > 0)
      {
        if (--m_nTestDelayTime == 0)
        {
          Time.timeScale = m_fSaveTimeScale;
        }
      }
    }

    void LateUpdate()
    {

    }
    #endregion UnityEngine

    #region Function
    public void TestFullAreaColor()
    {
      // Only the first paint of a pause saves the scale; a second paint within the two frames
      // would otherwise save 0 and leave the game frozen.
      if (m_nTestDelayTime == 0)
      {
        m_nTestDelayTime = 2;
        m_fSaveTimeScale = Time.timeScale;
        Time.timeScale = 0f;
      }

      // The mask is read as rows of nBasicSize bytes, one byte per full-size texel, with 0 meaning
      // no region.
      BorderMask _BorderMask = GetComponent<BorderMask>();
      byte[] _bBorderMask = _BorderMask.m_BorderMask;

      // Rows the loops below skip keep the texture's current pixels, because the buffer is
      // reloaded here.
      m_cHudColor = m_texHud2D.GetPixels(0, 0, m_texHud2D.width, m_texHud2D.height);

      switch (m_enHudTextureSize)
      {
        case eHudTextureSize.Size512x256:
          int k = 0;
          // Each texel samples the top-left mask byte of its 4 by 4 block; for i = 1, j = 2 that
          // is 1*4*2048 + 2*4 = 8200. The last four texel rows are not visited.
          for (int i = 0; i < m_texHud2D.height - 4; i++)
          {
            for (int j = 0; j < m_texHud2D.width; j++)
            {
              if (0 != _bBorderMask[i * 4 * StaticDataSingleton.nBasicSize + j * 4])
              {
                m_cHudColor[k] = m_FullAreaColor_For_Statistics[_bBorderMask[i * 4 * StaticDataSingleton.nBasicSize + j * 4]];
              }
              else
              {
                m_cHudColor[k].a = 0f;
                m_cHudColor[k].r = 0f;
                m_cHudColor[k].g = 0f;
                m_cHudColor[k].b = 0f;
              }
              k++;
            }
          }
          break;
        case eHudTextureSize.Size1024x512:
          int _nColorIndex = 0;
          // Same scheme with 2 by 2 blocks and the last two rows left as they are; _y = 3, _x = 5
          // reads byte 3*2*2048 + 10 = 12298.
          for (int _y = 0; _y < m_texHud2D.height - 2; _y++)
          {
            for (int _x = 0; _x < m_texHud2D.width; _x++)
            {
              if (0 != _bBorderMask[_y * 2 * StaticDataSingleton.nBasicSize + _x * 2])
              {
                m_cHudColor[_nColorIndex] = m_FullAreaColor_For_Statistics[_bBorderMask[_y * 2 * StaticDataSingleton.nBasicSize + _x * 2]];
              }
              else
              {
                m_cHudColor[_nColorIndex].a = 0f;
                m_cHudColor[_nColorIndex].r = 0f;
                m_cHudColor[_nColorIndex].g = 0f;
                m_cHudColor[_nColorIndex].b = 0f;
              }
              _nColorIndex++;
            }
          }
          break;
        case eHudTextureSize.Size2048x1024:
          int _nIndex = 0;
          // Texel and mask byte share one index here, so the mask must hold at least width times
          // height bytes.
          for (int _y = 0; _y < m_texHud2D.height; _y++)
          {
            for (int _x = 0; _x < m_texHud2D.width; _x++)
            {
              if (0 != _bBorderMask[_nIndex])
              {
                m_cHudColor[_nIndex] = m_FullAreaColor_For_Statistics[_bBorderMask[_nIndex]];
              }
              else
              {
                m_cHudColor[_nIndex].a = 0f;
                m_cHudColor[_nIndex].r = 0f;
                m_cHudColor[_nIndex].g = 0f;
                m_cHudColor[_nIndex].b = 0f;
              }
              _nIndex++;
            }
          }
          break;
      }

      // Apply uploads the changed pixels; without it the rendered texture would not change.
      m_texHud2D.SetPixels(m_cHudColor);
      m_texHud2D.Apply();
    }

    public void TestColor(int _nOnClickIndex)
    {
      // Zero is the mask value for no region, so it draws nothing and does not pause the game.
      if (_nOnClickIndex == 0)
        return;

      if (m_nTestDelayTime == 0)
      {
        m_nTestDelayTime = 2;
        m_fSaveTimeScale = Time.timeScale;
        Time.timeScale = 0f;
      }

      // The cast keeps the low eight bits, so 257 would match mask value 1.
      byte _bOnClickIndex = (byte)_nOnClickIndex;

      BorderMask _BorderMask = GetComponent<BorderMask>();
      byte[] _bBorderMask = _BorderMask.m_BorderMask;
      byte[] _bOutlineMask = _BorderMask.m_OutlineMask;

      m_cHudColor = m_texHud2D.GetPixels(0, 0, m_texHud2D.width, m_texHud2D.height);

      switch (m_enHudTextureSize)
      {
        case eHudTextureSize.Size512x256:
          int k = 0;
          int count = 0;
          int count2 = 0;
          // A texel turns red when more than 8 of its 16 border bytes belong to the clicked
          // region, otherwise orange when more than 4 of its 16 outline bytes do, otherwise
          // transparent.
          for (int i = 0; i < m_texHud2D.height - 4; i++)
          {
            for (int j = 0; j < m_texHud2D.width; j++)
            {
              count = 0;
              count2 = 0;

              for (int pixel_y = 0; pixel_y < 4; pixel_y++)
              {
                for (int pixel_x = 0; pixel_x < 4; pixel_x++)
                {
                  // Block start plus pixel_y rows of nBasicSize and pixel_x columns, so the block
                  // covers mask rows 4i to 4i+3 and columns 4j to 4j+3.
                  if (_bOnClickIndex == _bBorderMask[i * 4 * StaticDataSingleton.nBasicSize + j * 4 + pixel_y * StaticDataSingleton.nBasicSize + pixel_x])
                  {
                    count++;
                  }

                  if (_bOnClickIndex == _bOutlineMask[i * 4 * StaticDataSingleton.nBasicSize + j * 4 + pixel_y * StaticDataSingleton.nBasicSize + pixel_x])
                  {
                    count2++;
                  }
                }
              }

              if (count > 8)
              {
                m_cHudColor[k].a = 0.2f;
                m_cHudColor[k].r = 1f;
                m_cHudColor[k].g = 0f;
                m_cHudColor[k].b = 0f;
              }
              else if (count2 > 4)
              {
                m_cHudColor[k].a = 0.1f;
                m_cHudColor[k].r = 1f;
                m_cHudColor[k].g = 0.5f;
                m_cHudColor[k].b = 0f;
              }
              else
              {
                m_cHudColor[k].a = 0f;
                m_cHudColor[k].r = 0f;
                m_cHudColor[k].g = 0f;
                m_cHudColor[k].b = 0f;
              }
              k++;
            }
          }
          break;
        case eHudTextureSize.Size1024x512:
          int _nColorIndex = 0;
          int _nCount = 0;
          int _nCount2 = 0;
          for (int _y = 0; _y < m_texHud2D.height - 2; _y++)
          {
            for (int _x = 0; _x < m_texHud2D.width; _x++)
            {
              _nCount = 0;
              _nCount2 = 0;

              // The 2 by 2 block for _y = 3, _x = 5 covers mask bytes 12298, 12299, 14346 and
              // 14347.
              for (int _pixel_y = 0; _pixel_y < 2; _pixel_y++)
              {
                for (int _pixel_x = 0; _pixel_x < 2; _pixel_x++)
                {
                  if (_bOnClickIndex == _bBorderMask[_y * 2 * StaticDataSingleton.nBasicSize + _x * 2 + _pixel_y * StaticDataSingleton.nBasicSize + _pixel_x])
                  {
                    _nCount++;
                  }

                  if (_bOnClickIndex == _bOutlineMask[_y * 2 * StaticDataSingleton.nBasicSize + _x * 2 + _pixel_y * StaticDataSingleton.nBasicSize + _pixel_x])
                  {
                    _nCount2++;
                  }
                }
              }

              // With four samples, red needs three or four region hits and orange needs two or
              // more outline hits.
              if (_nCount > 2)
              {
                m_cHudColor[_nColorIndex].a = 0.2f;
                m_cHudColor[_nColorIndex].r = 1f;
                m_cHudColor[_nColorIndex].g = 0f;
                m_cHudColor[_nColorIndex].b = 0f;
              }
              else if (_nCount2 > 1)
              {
                m_cHudColor[_nColorIndex].a = 0.1f;
                m_cHudColor[_nColorIndex].r = 1f;
                m_cHudColor[_nColorIndex].g = 0.5f;
                m_cHudColor[_nColorIndex].b = 0f;
              }
              else
              {
                m_cHudColor[_nColorIndex].a = 0f;
                m_cHudColor[_nColorIndex].r = 0f;
                m_cHudColor[_nColorIndex].g = 0f;
                m_cHudColor[_nColorIndex].b = 0f;
              }
              _nColorIndex++;
            }
          }

          break;
        case eHudTextureSize.Size2048x1024:
          int _nIndex = 0;
          for (int _y = 0; _y < m_texHud2D.height; _y++)
          {
            for (int _x = 0; _x < m_texHud2D.width; _x++)
            {
              // At full size texels and mask bytes map one to one, so the outline is checked
              // first and the region's fill takes the same red as the smaller sizes.
              if (_bOnClickIndex == _bOutlineMask[_nIndex])
              {
                m_cHudColor[_nIndex].a = 0.1f;
                m_cHudColor[_nIndex].r = 1f;
                m_cHudColor[_nIndex].g = 0.5f;
                m_cHudColor[_nIndex].b = 0f;
              }
              else if (_bOnClickIndex == _bBorderMask[_nIndex])
              {
                m_cHudColor[_nIndex].a = 0.2f;
                m_cHudColor[_nIndex].r = 1f;
                m_cHudColor[_nIndex].g = 0f;
                m_cHudColor[_nIndex].b = 0f;
              }
              else
              {
                m_cHudColor[_nIndex].a = 0f;
                m_cHudColor[_nIndex].r = 0f;
                m_cHudColor[_nIndex].g = 0f;
                m_cHudColor[_nIndex].b = 0f;
              }
              _nIndex++;
            }
          }
          break;
      }

      m_texHud2D.SetPixels(m_cHudColor);
      m_texHud2D.Apply();
    }
    #endregion Function
  }
}

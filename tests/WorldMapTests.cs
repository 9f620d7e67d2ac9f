/*
 * Builds WorldScene at given resolutions and HUD widths. It checks the camera and HUD figures, the
 * day and night shadow for each quality, hiding the HUD, the HUD pulse and the pause around
 * redraws, and the texels drawn from the region masks. StaticStateTest reads the shared statics
 * when xUnit makes the instance for a test and writes them back in Dispose after the test.
 */
using System;
using System.Globalization;
using GameLogic;
using UnityEngine;
using Xunit;

/// <summary>
/// Saves the static state the scripts share and puts it back after each test.
/// </summary>
public abstract class StaticStateTest : IDisposable
{
  /// <summary>
  /// Field initializers run as the instance is made, before the test body, so these fields hold the
  /// values each test started with.
  /// </summary>
  readonly int m_nWidth = Screen.width;
  readonly int m_nHeight = Screen.height;
  readonly float m_fTimeScale = Time.timeScale;
  readonly bool m_bLowQuality = StaticDataSingleton.m_bLowQuality;
  readonly eGameDifficulty m_eDifficulty = Scene_Common_Variables.m_eGameDifficulty;
  readonly CultureInfo m_Culture = CultureInfo.CurrentCulture;

  public void Dispose()
  {
    Screen.SetResolution(m_nWidth, m_nHeight, true);
    Time.timeScale = m_fTimeScale;
    StaticDataSingleton.m_bLowQuality = m_bLowQuality;
    Scene_Common_Variables.m_eGameDifficulty = m_eDifficulty;
    CultureInfo.CurrentCulture = m_Culture;
  }
}

public class WorldMapTests : StaticStateTest
{
  static readonly Color s_cClear = new Color(0f, 0f, 0f, 0f);
  /// <summary>
  /// Per the highlight test, red with alpha 0.2 is a selected region's fill and orange with alpha
  /// 0.1 is its outline.
  /// </summary>
  static readonly Color s_cRed = new Color(1f, 0f, 0f, 0.2f);
  static readonly Color s_cOrange = new Color(1f, 0.5f, 0f, 0.1f);

  static WorldScene Scene(int _nWidth, int _nHeight, int _nHudWidth = 1024, bool _bUseShadow = true)
  {
    // Set before the scene is built, so the scripts that wake and start in its constructor see
    // this resolution.
    Screen.SetResolution(_nWidth, _nHeight, true);
    return new WorldScene(_nHudWidth, _bUseShadow);
  }

  // Fills the HUD texture with white, so that a cleared texel shows.
  static Texture2D WhiteHud(WorldScene _scene)
  {
    Texture2D _tex = _scene.m_HudSetup.m_texHud2D;
    Color[] _cWhite = new Color[_tex.width * _tex.height];
    Array.Fill(_cWhite, Color.white);
    _tex.SetPixels(_cWhite);
    return _tex;
  }

  // The HUD texel over mask byte (_x, _y).
  static Color Texel(Texture2D _tex, int _x, int _y)
  {
    // This is the number of mask bytes per texel along each axis; at a scale of 2, mask byte (400,
    // 300) reads texel (200, 150).
    int _nScale = StaticDataSingleton.nBasicSize / _tex.width;
    return _tex.GetPixel(_x / _nScale, _y / _nScale);
  }

  [Fact]
  public void ScreenAndHudFigures()
  {
    // Drops any singleton an earlier test made, so the next Instance is built for 1920 by 1080.
    StaticDataSingleton.Instance.OnApplicationQuit();
    Screen.SetResolution(1920, 1080, true);
    StaticDataSingleton _first = StaticDataSingleton.Instance;
    Assert.Equal(575f, StaticDataSingleton.m_fOrthographicSize, 0.01f);
    Assert.Equal(115f, StaticDataSingleton.m_fCameraUnit, 0.01f);
    Assert.Equal(1152f, StaticDataSingleton.m_fSrandardHudHeight);
    Assert.Equal(896f, StaticDataSingleton.m_fHudOffset);

    _first.OnApplicationQuit();
    Screen.SetResolution(1024, 768, true);
    // After OnApplicationQuit a new instance is made, and its figures follow 1024 by 768.
    Assert.NotSame(_first, StaticDataSingleton.Instance);
    Assert.Equal(620f, StaticDataSingleton.m_fOrthographicSize);
    Assert.Equal(1240f, StaticDataSingleton.m_fSrandardHudHeight);
  }

  [Fact]
  public void WorldCameraFitsTheScreen()
  {
    Camera _camera = Scene(1920, 1080).m_objMainCamera;
    Assert.Equal(575f, _camera.orthographicSize, 0.01f);
    Assert.Equal(1473f, _camera.transform.position.y, 0.01f);

    Assert.Equal(620f, Scene(1024, 768).m_objMainCamera.orthographicSize);
  }

  [Fact]
  public void DayNightShadowFollowsQuality()
  {
    StaticDataSingleton.m_bLowQuality = false;
    WorldScene _scene = Scene(1920, 1080);
    Material _matLand = _scene.m_objLand.renderer.material;
    Assert.Same(Shader.Find("EarthShadow"), _matLand.shader);
    Assert.Equal(1, _matLand.GetInt("_UseShadow"));
    Assert.True(_scene.m_objNight.activeSelf);
    _scene.m_WorldSetup.SetShadowTime(18);
    Assert.Equal(0.75f, _matLand.GetFloat("_fShadowScrollX"));

    StaticDataSingleton.m_bLowQuality = true;
    _scene = Scene(1920, 1080);
    _matLand = _scene.m_objLand.renderer.material;
    Assert.Equal("Land", _matLand.shader.name);
    Assert.Equal(0, _matLand.GetInt("_UseShadow"));
    Assert.False(_scene.m_objNight.activeSelf);
    _scene.m_WorldSetup.SetShadowTime(18);
    Assert.Equal(0f, _matLand.GetFloat("_fShadowScrollX"));
  }

  [Fact]
  public void SetVisibleHudTurnsTheHudRendererOff()
  {
    WorldScene _scene = Scene(1920, 1080);
    _scene.m_WorldSetup.SetVisibleHud(false);
    Assert.False(_scene.m_objHud.GetComponent<MeshRenderer>().enabled);
  }

  [Fact]
  public void HudPulsesAndRedrawPausesForTwoFrames()
  {
    WorldScene _scene = Scene(1920, 1080);
    Material _matHud = _scene.m_objHud.renderer.material;
    // 11 frames bring the alpha to 0.02, and 151 frames in all bring it to 0.1.
    _scene.Frames(11);
    Assert.Equal(0.02f, _matHud.GetFloat("_fSWAlpha"), 0.001f);
    _scene.Frames(140);
    Assert.Equal(0.1f, _matHud.GetFloat("_fSWAlpha"), 0.005f);

    // Each redraw method, coming second within the two frames, leaves the saved scale alone.
    Time.timeScale = 0.5f;
    _scene.m_HudSetup.TestColor(1);
    _scene.Frames(1);
    _scene.m_HudSetup.TestFullAreaColor();
    // The scale is still 0 one frame after the first redraw, and back to 0.5 one frame later, two
    // frames after that redraw.
    Assert.Equal(0f, Time.timeScale);
    _scene.Frames(1);
    Assert.Equal(0.5f, Time.timeScale);

    _scene.m_HudSetup.TestFullAreaColor();
    _scene.Frames(1);
    _scene.m_HudSetup.TestColor(1);
    _scene.Frames(1);
    Assert.Equal(0.5f, Time.timeScale);
  }

  [Fact]
  public void TerritoryOverlayTakesEachRegionsColour()
  {
    // The three widths change Texel's scale, so the checks hold at each texture size.
    foreach (int _nHudWidth in new[] { 512, 1024, 2048 })
    {
      WorldScene _scene = Scene(1920, 1080, _nHudWidth);
      _scene.m_HudSetup.m_FullAreaColor_For_Statistics[1] = Color.green;
      _scene.m_HudSetup.m_FullAreaColor_For_Statistics[2] = Color.cyan;
      Texture2D _tex = WhiteHud(_scene);
      _scene.m_HudSetup.TestFullAreaColor();
      Assert.Equal(Color.green, Texel(_tex, 400, 300));
      Assert.Equal(Color.cyan, Texel(_tex, 1000, 400));
      // Byte (40, 40) lies in no region, yet it turns clear rather than staying white, so the
      // redraw also rewrites texels outside every region.
      Assert.Equal(s_cClear, Texel(_tex, 40, 40));
    }
  }

  [Fact]
  public void RegionHighlightDrawsFillAndOutline()
  {
    foreach (int _nHudWidth in new[] { 512, 1024, 2048 })
    {
      WorldScene _scene = Scene(1920, 1080, _nHudWidth);
      Texture2D _tex = WhiteHud(_scene);
      // 0 is no region's number, and the region 1 texel stays white.
      _scene.m_HudSetup.TestColor(0);
      Assert.Equal(Color.white, Texel(_tex, 400, 300));

      _scene.m_HudSetup.TestColor(257);
      Assert.Equal(s_cRed, Texel(_tex, 400, 300));
      // x 100 is region 1's left edge, which is in the outline mask, while 400 lies inside its
      // fill.
      Assert.Equal(s_cOrange, Texel(_tex, 100, 300));
      Assert.Equal(s_cClear, Texel(_tex, 1000, 400));
      Assert.Equal(s_cClear, Texel(_tex, 40, 40));
    }
  }
}

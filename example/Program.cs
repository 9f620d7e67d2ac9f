/*
 * Builds the world map scene from these engine classes, fills the region masks from a fixed table,
 * and runs a set sequence of HUD and shadow calls, printing the camera, the materials and texel
 * counts after each call. WorldScene sets every inspector field while the objects are inactive. It
 * then activates them so their components wake, and sends Start. Frames plays later frames. Main
 * sets the resolution before it first touches StaticDataSingleton.Instance, whose figures the
 * screen tests tie to the resolution.
 */
using System;
using System.Linq;
using GameLogic;
using UnityEngine;

/// <summary>
/// Does Unity's part for the world map scene: creates its objects, fills their inspector fields
/// while they are inactive, wakes them (Awake) and sends Start.
/// </summary>
public class WorldScene
{
  // The example's regions in mask bytes: number, left, bottom, width and height.
  public static readonly int[][] s_nRegions =
  {
    new[] { 1, 100, 100, 600, 400 },
    new[] { 2, 800, 200, 500, 500 },
    new[] { 3, 1400, 600, 500, 350 },
    new[] { 4, 200, 600, 500, 350 }
  };

  public Camera m_objMainCamera;
  public GameObject m_objLand;
  public GameObject m_objNight;
  public GameObject m_objHud;
  public HudSetup m_HudSetup;
  public WorldSetup m_WorldSetup;
  /// <summary>
  /// These are the four objects that get activation, Start, Update and LateUpdate, in this order.
  /// The camera's object is not among them, so its components get no messages.
  /// </summary>
  GameObject[] m_objAll;

  public WorldScene(int _nHudWidth, bool _bUseShadow)
  {
    m_objMainCamera = new GameObject("Main Camera").AddComponent<Camera>();
    m_objLand = Layer("World_Layer2_Land", "Land");
    m_objNight = Layer("World_Layer3_Night", "Night");
    m_objHud = Layer("World_Layer1_Hud", "Hud");

    m_HudSetup = m_objHud.AddComponent<HudSetup>();
    m_HudSetup.m_objWorld_Layer2_Land = m_objLand;
    // The texture is half as tall as it is wide, so a HUD width of 1024 gives a 1024 by 512
    // texture; the tests also use 512 and 2048.
    m_HudSetup.m_texHud2D = new Texture2D(_nHudWidth, _nHudWidth / 2);

    // Each region's bytes hold its number; its edge, two bytes wide, is in the outline mask.
    BorderMask _BorderMask = m_objHud.AddComponent<BorderMask>();
    _BorderMask.m_BorderMask = new byte[StaticDataSingleton.nBasicSize * 1024];
    _BorderMask.m_OutlineMask = new byte[StaticDataSingleton.nBasicSize * 1024];
    foreach (int[] _nRegion in s_nRegions)
    {
      for (int _y = _nRegion[2]; _y < _nRegion[2] + _nRegion[4]; _y++)
      {
        for (int _x = _nRegion[1]; _x < _nRegion[1] + _nRegion[3]; _x++)
        {
          // A byte within two of any side counts as edge. For region 1 (x 100 to 699, y 100 to
          // 499), rows 100, 101, 498 and 499 and columns 100, 101, 698 and 699 go to the outline
          // mask and the rest to the border mask, so each byte sets one mask and leaves the other
          // at 0.
          bool _bEdge = _y < _nRegion[2] + 2 || _y >= _nRegion[2] + _nRegion[4] - 2 || _x < _nRegion[1] + 2 || _x >= _nRegion[1] + _nRegion[3] - 2;
          (_bEdge ? _BorderMask.m_OutlineMask : _BorderMask.m_BorderMask)[_y * StaticDataSingleton.nBasicSize + _x] = (byte)_nRegion[0];
        }
      }
    }

    GameObject _objWorld = new GameObject("WorldSetup");
    // Kept inactive so that WorldSetup does not wake before the fields below are set.
    _objWorld.SetActive(false);
    m_WorldSetup = _objWorld.AddComponent<WorldSetup>();
    m_WorldSetup.m_objWorld_Layer1_Hud = m_objHud;
    m_WorldSetup.m_objWorld_Layer2_Land = m_objLand;
    m_WorldSetup.m_objWorld_Layer3_Night = m_objNight;
    m_WorldSetup.m_objMainCamera = m_objMainCamera;
    m_WorldSetup.m_sEarthShadow = Shader.Find("EarthShadow");
    m_WorldSetup.m_bUseShadow = _bUseShadow;

    m_objAll = new[] { m_objLand, m_objNight, m_objHud, _objWorld };
    foreach (GameObject _obj in m_objAll)
    {
      _obj.SetActive(true);
    }
    // A second loop, so that every component woken by the activation above is awake before any
    // object gets Start.
    foreach (GameObject _obj in m_objAll)
    {
      _obj.SendMessage("Start");
    }
  }

  /// <summary>
  /// Returns the object inactive, so components added to it later wait for SetActive(true) to wake;
  /// each layer gets its own material on the shader of that name.
  /// </summary>
  static GameObject Layer(string _strName, string _strShader)
  {
    GameObject _obj = new GameObject(_strName);
    _obj.SetActive(false);
    _obj.AddComponent<MeshRenderer>().material = new Material(Shader.Find(_strShader));
    return _obj;
  }

  /// <summary>
  /// Each frame sends Update to all four objects before LateUpdate to any, in m_objAll's order.
  /// </summary>
  public void Frames(int _nCount)
  {
    for (int i = 0; i < _nCount; i++)
    {
      foreach (GameObject _obj in m_objAll)
      {
        _obj.SendMessage("Update");
      }
      foreach (GameObject _obj in m_objAll)
      {
        _obj.SendMessage("LateUpdate");
      }
    }
  }
}

public static class Program
{
  // Arguments: width height [hour] [region], default 1920 1080 18 1.
  public static void Main(string[] _args)
  {
    int _nWidth = _args.Length > 0 ? int.Parse(_args[0]) : 1920;
    int _nHeight = _args.Length > 1 ? int.Parse(_args[1]) : 1080;
    float _fHour = _args.Length > 2 ? float.Parse(_args[2]) : 18f;
    int _nRegion = _args.Length > 3 ? int.Parse(_args[3]) : 1;

    Screen.SetResolution(_nWidth, _nHeight, true);
    StaticDataSingleton.m_bLogWrite = true;
    StaticDataSingleton _Data = StaticDataSingleton.Instance;
    Console.WriteLine("orthographic size " + StaticDataSingleton.m_fOrthographicSize + ", camera unit " + StaticDataSingleton.m_fCameraUnit
      + ", HUD height " + StaticDataSingleton.m_fSrandardHudHeight + ", HUD offset " + StaticDataSingleton.m_fHudOffset + ", low quality " + StaticDataSingleton.m_bLowQuality);

    WorldScene _scene = new WorldScene(1024, true);
    _scene.Frames(60);
    Print(_scene, "Start and 60 frames");

    // Region numbers 1 to 4 take the palette in table order: 1 green, 2 cyan, 3 yellow and 4 blue.
    Color[] _cPalette = { Color.green, Color.cyan, Color.yellow, new Color(0f, 0f, 1f) };
    for (int i = 0; i < WorldScene.s_nRegions.Length; i++)
    {
      _scene.m_HudSetup.m_FullAreaColor_For_Statistics[WorldScene.s_nRegions[i][0]] = _cPalette[i];
    }
    _scene.m_HudSetup.TestFullAreaColor();
    Print(_scene, "TestFullAreaColor");
    // The HUD test expects Time.timeScale to stay 0 for two frames after a redraw and then return
    // to its old value, so these frames let it come back before the next step.
    _scene.Frames(2);

    _scene.m_HudSetup.TestColor(_nRegion);
    Print(_scene, "TestColor(" + _nRegion + ")");
    _scene.Frames(2);

    _scene.m_WorldSetup.SetShadowTime(_fHour);
    Print(_scene, "2 frames, SetShadowTime(" + _fHour + ")");

    _scene.m_WorldSetup.SetVisibleHud(false);
    Print(_scene, "SetVisibleHud(false)");
  }

  static void Print(WorldScene _scene, string _strStep)
  {
    Material _matLand = _scene.m_objLand.renderer.material;
    Console.WriteLine("== " + _strStep);
    Console.WriteLine("  camera size " + _scene.m_objMainCamera.orthographicSize + " at y " + _scene.m_objMainCamera.transform.position.y);
    Console.WriteLine("  land shader " + _matLand.shader.name + ", _UseShadow " + _matLand.GetInt("_UseShadow") + ", _fShadowScrollX " + _matLand.GetFloat("_fShadowScrollX"));
    Console.WriteLine("  HUD enabled " + _scene.m_objHud.renderer.enabled + ", _fSWAlpha " + _scene.m_objHud.renderer.material.GetFloat("_fSWAlpha") + ", timeScale " + Time.timeScale);

    Texture2D _tex = _scene.m_HudSetup.m_texHud2D;
    // Groups every texel by its colour rounded to two places and lists the counts, largest first;
    // yellow's green of 0.92156863 shows as 0.92.
    var _groups = _tex.GetPixels(0, 0, _tex.width, _tex.height).GroupBy(_c => string.Format("({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", _c.r, _c.g, _c.b, _c.a));
    foreach (var _group in _groups.OrderByDescending(_g => _g.Count()))
    {
      Console.WriteLine("  texels RGBA" + _group.Key + ": " + _group.Count());
    }
  }
}

// Stand-in for the Unity engine: a plain stand-in with only what the game scripts, the example and
// the tests call. Nothing is drawn; objects, components, materials and textures hold their values,
// and the life cycle runs as the scripts rely on it (Awake on AddComponent or SetActive(true),
// SendMessage for Start, Update and LateUpdate).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
  public class Component
  {
    public GameObject gameObject { get; internal set; }
    internal bool m_bAwoken;

    public Transform transform { get { return gameObject.transform; } }
    public Renderer renderer { get { return gameObject.renderer; } }

    public T GetComponent<T>() where T : Component
    {
      return gameObject.GetComponent<T>();
    }

    // Calls the method of that name, public or private, when the component has one.
    internal void Call(string _strMethod)
    {
      MethodInfo _method = GetType().GetMethod(_strMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
      if (_method != null)
      {
        _method.Invoke(this, null);
      }
    }
  }

  public class MonoBehaviour : Component { }

  public class Transform : Component
  {
    public Vector3 position;
  }

  public class Renderer : Component
  {
    public bool enabled = true;
    public Material material;
  }

  public class MeshRenderer : Renderer { }

  public class Camera : Component
  {
    public float orthographicSize = 5f;
  }

  public class GameObject
  {
    public string name;
    public bool isStatic;
    bool m_bActive = true;
    List<Component> m_lstComponents = new List<Component>();

    public GameObject(string _strName)
    {
      name = _strName;
      AddComponent<Transform>();
    }

    public Transform transform { get { return GetComponent<Transform>(); } }
    public Renderer renderer { get { return GetComponent<Renderer>(); } }
    public bool activeSelf { get { return m_bActive; } }

    // On an active object the new component wakes at once; on an inactive one, at SetActive(true).
    public T AddComponent<T>() where T : Component, new()
    {
      T _component = new T();
      _component.gameObject = this;
      m_lstComponents.Add(_component);
      if (m_bActive)
      {
        Wake(_component);
      }
      return _component;
    }

    public T GetComponent<T>() where T : Component
    {
      foreach (Component _component in m_lstComponents)
      {
        if (_component is T)
        {
          return (T)_component;
        }
      }
      return null;
    }

    /// <summary>
    /// Activation here only runs Awake. Unity also calls OnEnable on each enabled behaviour and
    /// sends Start itself before the first Update; here Start needs SendMessage.
    /// </summary>
    public void SetActive(bool _bActive)
    {
      m_bActive = _bActive;
      if (_bActive)
      {
        foreach (Component _component in m_lstComponents.ToArray())
        {
          Wake(_component);
        }
      }
    }

    /// <summary>
    /// Unity sends messages only to active objects and by default logs an error when no component
    /// has the method. This stub calls every component whether the object is active or not, and
    /// says nothing when none matches.
    /// </summary>
    public void SendMessage(string _strMethod)
    {
      foreach (Component _component in m_lstComponents.ToArray())
      {
        _component.Call(_strMethod);
      }
    }

    static void Wake(Component _component)
    {
      if (!_component.m_bAwoken)
      {
        _component.m_bAwoken = true;
        _component.Call("Awake");
      }
    }
  }

  public class Shader
  {
    static Dictionary<string, Shader> s_dicShaders = new Dictionary<string, Shader>();

    public string name;

    // Shaders are known by name: the same name always gives the same shader.
    public static Shader Find(string _strName)
    {
      Shader _shader;
      if (!s_dicShaders.TryGetValue(_strName, out _shader))
      {
        _shader = new Shader { name = _strName };
        s_dicShaders[_strName] = _shader;
      }
      return _shader;
    }
  }

  public class Material
  {
    public Shader shader;
    Dictionary<string, float> m_dicValues = new Dictionary<string, float>();

    public Material(Shader _shader)
    {
      shader = _shader;
    }

    public void SetInt(string _strName, int _nValue) { m_dicValues[_strName] = _nValue; }
    public void SetFloat(string _strName, float _fValue) { m_dicValues[_strName] = _fValue; }
    public int GetInt(string _strName) { return (int)GetFloat(_strName); }

    public float GetFloat(string _strName)
    {
      float _fValue;
      m_dicValues.TryGetValue(_strName, out _fValue);
      return _fValue;
    }
  }

  public class Texture2D
  {
    public readonly int width;
    public readonly int height;
    Color[] m_cPixels;

    public Texture2D(int _nWidth, int _nHeight)
    {
      width = _nWidth;
      height = _nHeight;
      m_cPixels = new Color[_nWidth * _nHeight];
    }

    public Color GetPixel(int _x, int _y)
    {
      return m_cPixels[_y * width + _x];
    }

    public Color[] GetPixels(int _x, int _y, int _nWidth, int _nHeight)
    {
      Color[] _cBlock = new Color[_nWidth * _nHeight];
      for (int _row = 0; _row < _nHeight; _row++)
      {
        Array.Copy(m_cPixels, (_y + _row) * width + _x, _cBlock, _row * _nWidth, _nWidth);
      }
      return _cBlock;
    }

    public void SetPixels(Color[] _cPixels)
    {
      Array.Copy(_cPixels, m_cPixels, _cPixels.Length);
    }

    // Uploads the pixels to the graphics card in Unity; here the pixels are already in place.
    public void Apply()
    {
    }
  }

  public struct Color
  {
    public float r, g, b, a;

    public Color(float _r, float _g, float _b, float _a)
    {
      r = _r; g = _g; b = _b; a = _a;
    }

    public Color(float _r, float _g, float _b) : this(_r, _g, _b, 1f) { }

    public static Color green { get { return new Color(0f, 1f, 0f); } }
    public static Color white { get { return new Color(1f, 1f, 1f); } }
    public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f); } }
    public static Color cyan { get { return new Color(0f, 1f, 1f); } }
    public static Color red { get { return new Color(1f, 0f, 0f); } }

    public static implicit operator Color(Vector4 _v)
    {
      return new Color(_v.x, _v.y, _v.z, _v.w);
    }
  }

  public struct Vector3
  {
    public float x, y, z;

    public Vector3(float _x, float _y, float _z)
    {
      x = _x; y = _y; z = _z;
    }

    public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }

    public static Vector3 operator +(Vector3 _a, Vector3 _b)
    {
      return new Vector3(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z);
    }

    public static Vector3 operator *(Vector3 _v, float _f)
    {
      return new Vector3(_v.x * _f, _v.y * _f, _v.z * _f);
    }
  }

  public struct Vector4
  {
    public float x, y, z, w;

    public static Vector4 zero { get { return new Vector4(); } }
  }

  public static class Screen
  {
    public static int width { get; private set; } = 1920;
    public static int height { get; private set; } = 1080;

    /// <summary>
    /// The new size shows in width and height at once here, while Unity applies the switch only
    /// when the current frame ends.
    /// </summary>
    public static void SetResolution(int _nWidth, int _nHeight, bool _bFullscreen)
    {
      width = _nWidth;
      height = _nHeight;
    }
  }

  public static class SystemInfo
  {
    public static int processorCount { get { return Environment.ProcessorCount; } }

    // In megabytes, as Unity gives it.
    public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
  }

  public static class Time
  {
    public static float timeScale = 1f;
  }

  public static class Resources
  {
    // Nothing is loaded, so there is nothing to unload.
    public static void UnloadUnusedAssets()
    {
    }
  }

  public static class Application
  {
    // There is no browser or store app to hand the address to; it is written to the console.
    public static void OpenURL(string _strUrl)
    {
      Console.WriteLine("OpenURL: " + _strUrl);
    }
  }

  public static class Random
  {
    static System.Random s_random = new System.Random();

    public static float Range(float _fMin, float _fMax)
    {
      // The result never reaches _fMax here, since NextDouble stays below 1, while Unity's float
      // Range can return the maximum.
      return _fMin + (float)s_random.NextDouble() * (_fMax - _fMin);
    }
  }

  public static class Debug
  {
    public static void Log(object _message)
    {
      Console.WriteLine(_message);
    }
  }
}

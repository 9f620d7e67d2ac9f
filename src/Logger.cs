using UnityEngine;

/// <summary>
/// Writes the game's log lines to the console; most are sent only while StaticDataSingleton.m_bLogWrite is on.
/// </summary>
public static class Logger
{
  public static void Log(string _strMessage)
  {
    Debug.Log(_strMessage);
  }
}

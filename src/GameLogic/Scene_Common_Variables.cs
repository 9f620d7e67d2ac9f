namespace GameLogic
{
  /// <summary>
  /// Values shared by the game's scenes.
  /// </summary>
  public static class Scene_Common_Variables
  {
    public static eGameDifficulty m_eGameDifficulty = eGameDifficulty.Normal;
  }
}

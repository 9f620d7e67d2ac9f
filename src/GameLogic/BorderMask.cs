using UnityEngine;

namespace GameLogic
{
  /// <summary>
  /// The region masks of the world map that HudSetup draws from: rows of 2048 bytes, 1024 rows,
  /// each byte a region number and 0 for none. The scene fills them.
  /// </summary>
  public class BorderMask : MonoBehaviour
  {
    public byte[] m_BorderMask;
    public byte[] m_OutlineMask;
  }
}

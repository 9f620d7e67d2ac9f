// Stand-in for the NGUI widgets that GameCommonStruct uses. Drawing belongs to the renderer, which
// is not rebuilt here; the widgets only hold what the scripts set on them.
using UnityEngine;

public class UISprite : MonoBehaviour
{
  public string spriteName;
}

public class UILabel : MonoBehaviour
{
  public string text;
  public Color color = Color.white;
}

public class UIDrawCall : MonoBehaviour
{
  // Draw calls belong to the renderer; there are none to release.
  public static void ReleaseInactive()
  {
  }
}

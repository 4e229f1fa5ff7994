// Stand-in for the NGUI interface library, an engine asset that no registry serves: the widgets'
// values that the screens set, and NGUITools.SetActive. Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int width;

	public float alpha = 1f;

	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class TweenAlpha : MonoBehaviour
{
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}
}

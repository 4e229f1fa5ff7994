using UnityEngine;

public static class GameHelper
{
	public static void SetActive(GameObject go, bool active)
	{
		if (go != null)
		{
			go.SetActive(active);
		}
	}

	public static void SetActive(Component component, bool active)
	{
		if (component != null)
		{
			component.gameObject.SetActive(active);
		}
	}

	/// <summary>
	/// Plays a panel's slide: one clip each for in, out, back in and back out.
	/// </summary>
	public static void PlayUICenterInOutAnimation(Animation anim, bool isIn, bool isBack)
	{
		if (anim != null)
		{
			anim.Play((isBack ? "UICenterBack" : "UICenter") + (isIn ? "In" : "Out"));
		}
	}
}

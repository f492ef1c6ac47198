// Replaces the NGUI library: the widgets the screens show. Widgets are components; nothing is
// drawn, they hold what the scripts set.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

/// <summary>The value stays within 0 to 1.</summary>
public class UISlider : MonoBehaviour
{
	float current = 1;

	public float value
	{
		get { return current; }
		set { current = value < 0 ? 0 : value > 1 ? 1 : value; }
	}
}

public class UITexture : MonoBehaviour
{
	public Material material;
	public int depth;
	public int width, height;

	public void SetDimensions(int w, int h)
	{
		width = w;
		height = h;
	}
}

public static class NGUITools
{
	/// <summary>Creates a child object of parent that holds a new widget.</summary>
	public static T AddWidget<T>(GameObject parent) where T : Component, new()
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go.AddComponent<T>();
	}
}

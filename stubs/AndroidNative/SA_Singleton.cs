// Stand-in for the Android plugin and Google Play games services: the plugin's singletons.
using UnionAssets.FLE;
using UnityEngine;

/// <summary>The one object of T, created on first use and kept across scene loads.</summary>
public class SA_Singleton<T> : EventDispatcher where T : EventDispatcher, new()
{
	static T single;

	public static bool IsDestroyed { get; private set; }

	public static T instance
	{
		get
		{
			if (single == null)
			{
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				single = go.AddComponent<T>();
				IsDestroyed = false;
			}
			return single;
		}
	}

	void OnDestroy()
	{
		single = null;
		IsDestroyed = true;
	}
}

// Replaces the NGUI library: buttons that run their click handlers, and panels that spring into
// place.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>A method with no arguments, run when the event fires.</summary>
public class EventDelegate
{
	Action callback;

	public EventDelegate(Action call) { callback = call; }

	public void Execute() { callback(); }

	/// <summary>Equal when they call the same method on the same target.</summary>
	public override bool Equals(object obj)
	{
		EventDelegate other = obj as EventDelegate;
		return other != null && other.callback.Target == callback.Target && other.callback.Method == callback.Method;
	}

	public override int GetHashCode() { return callback.Method.GetHashCode(); }
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
}

/// <summary>
/// Moves its object's local position toward the target, faster for a higher strength, until it
/// arrives. It runs on real time, so it moves while the game is paused.
/// </summary>
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength;

	void Update()
	{
		float step = 1 - (float)Math.Exp(-strength * 2 * Time.unscaledDeltaTime);
		Vector3 position = transform.localPosition;
		position = position + (target - position) * step;
		if ((target - position).magnitude < 0.01f)
		{
			position = target;
			enabled = false;
		}
		transform.localPosition = position;
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}
}

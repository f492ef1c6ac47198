// Stand-in for the Android plugin and Google Play games services: the plugin's event dispatcher.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionAssets.FLE
{
	public class CEvent
	{
		public object data;

		public CEvent(object data) { this.data = data; }
	}

	/// <summary>Calls every listener added under an event's name.</summary>
	public class EventDispatcher : MonoBehaviour
	{
		Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

		public void addEventListener(string eventName, Action handler) { Listeners(eventName).Add(handler); }
		public void addEventListener(string eventName, Action<CEvent> handler) { Listeners(eventName).Add(handler); }
		public void removeEventListener(string eventName, Action handler) { Listeners(eventName).Remove(handler); }
		public void removeEventListener(string eventName, Action<CEvent> handler) { Listeners(eventName).Remove(handler); }

		public void dispatch(string eventName, object data)
		{
			foreach (Delegate listener in Listeners(eventName).ToArray())
			{
				if (listener is Action plain)
					plain();
				else
					((Action<CEvent>)listener)(new CEvent(data));
			}
		}

		List<Delegate> Listeners(string eventName)
		{
			if (!listeners.ContainsKey(eventName))
				listeners[eventName] = new List<Delegate>();
			return listeners[eventName];
		}
	}
}

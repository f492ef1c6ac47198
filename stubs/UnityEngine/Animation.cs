// Stand-in for the Unity engine: animation clips. Every clip is placeholder art one second long at
// speed 1.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float speed = 1;
		internal float time;
		internal bool playing;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s))
					states[name] = s = new AnimationState();
				return s;
			}
		}

		/// <summary>Starts the clip and stops the others; a clip already playing goes on.</summary>
		public void Play(string name)
		{
			AnimationState clip = this[name];
			if (clip.playing)
				return;
			foreach (AnimationState s in states.Values)
				s.playing = false;
			clip.time = 0;
			clip.playing = true;
		}

		public bool IsPlaying(string name) { return states.TryGetValue(name, out AnimationState s) && s.playing; }

		/// <summary>The clip playing, or null.</summary>
		public string Playing()
		{
			foreach (KeyValuePair<string, AnimationState> s in states)
				if (s.Value.playing)
					return s.Key;
			return null;
		}

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.playing)
					continue;
				s.time += deltaTime * s.speed;
				if (s.time >= 1)
					s.playing = false;
			}
		}

		internal override Component CopyFor(GameObject owner)
		{
			Animation copy = (Animation)base.CopyFor(owner);
			copy.states = new Dictionary<string, AnimationState>();
			return copy;
		}
	}
}

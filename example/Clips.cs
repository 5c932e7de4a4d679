using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's stand-in for an object's animation clips (the clips themselves are art, not code):
/// while an Animator parameter holds a clip's value (a bool counts as 1), the clip runs in a loop and fires
/// its events by method name at their times, as the engine's clips would. A disabled Animator, or
/// one put into playback mode (the pause), plays nothing.
/// </summary>
public class Clips : MonoBehaviour
{
	[Serializable]
	public class Clip
	{
		public string param;
		public int state;
		public float length;
		public float[] times;
		public string[] events;
	}

	public List<Clip> clips = new List<Clip>();
	int playing = -1;
	float t;

	/// <summary>Adds a looping clip for a value of a parameter: events as (time, method) pairs.</summary>
	public Clips Add(string param, int state, float length, params object[] events)
	{
		Clip clip = new Clip { param = param, state = state, length = length, times = new float[events.Length / 2], events = new string[events.Length / 2] };
		for (int i = 0; i < events.Length / 2; i++)
		{
			clip.times[i] = Convert.ToSingle(events[2 * i]);
			clip.events[i] = (string)events[2 * i + 1];
		}
		clips.Add(clip);
		return this;
	}

	static int Value(Animator animator, string param) { return animator.GetBool(param) ? 1 : animator.GetInteger(param); }

	void Update()
	{
		Animator animator = GetComponent<Animator>();
		if (animator == null || !animator.enabled || animator.playing) return;
		Clip clip = clips.Find(c => Value(animator, c.param) == c.state);
		int state = clip == null ? -1 : clips.IndexOf(clip);
		if (state != playing) { playing = state; t = 0; }
		if (clip == null) return;
		float from = t;
		t += Time.deltaTime;
		for (int i = 0; i < clip.events.Length; i++)
			if (from < clip.times[i] && t >= clip.times[i] && Value(animator, clip.param) == clip.state)
				Host.Fire(gameObject, clip.events[i]);
		if (t >= clip.length) t -= clip.length;
	}
}

// Stand-in for Unity's UI (namespace UnityEngine.UI) and its events, part of the engine stand-in:
// a Button calls its onClick listeners when the host taps it; an Image draws nothing and keeps
// whether it is enabled and its fillAmount.
using System;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		Action calls;

		public void AddListener(Action call)
		{
			calls += call;
		}

		public void Invoke()
		{
			calls?.Invoke();
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}

	public class Image : Behaviour
	{
		float fill = 1f;

		/// <summary>Held between 0 and 1.</summary>
		public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
	}
}

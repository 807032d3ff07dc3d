// Stand-in for the game engine's UI parts, which cannot be had here: each only holds the state that the game's
// scripts set and read.
using System;

namespace UnityEngine.UI
{
	public sealed class Text : Behaviour
	{
		public string text { get; set; } = string.Empty;
	}

	public sealed class Image : Behaviour
	{
		public Sprite sprite { get; set; }
	}

	public sealed class GraphicRaycaster : Behaviour
	{
	}

	/// <summary>
	/// A value from 0 to 1; a change calls the listener, as the engine's value-changed event does.
	/// </summary>
	public sealed class Scrollbar : Behaviour
	{
		private float current;

		public Action<float> onValueChanged;

		public int numberOfSteps { get; set; }

		public float value
		{
			get { return this.current; }
			set
			{
				value = Mathf.Clamp(value, 0f, 1f);
				if (value != this.current)
				{
					this.current = value;
					this.onValueChanged?.Invoke(value);
				}
			}
		}
	}
}

// A plain stand-in for the game engine's UI components, with only the members that the scripts and
// the example call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Dropdown : MonoBehaviour
	{
		public class OptionData
		{
			public string text;

			public OptionData(string text)
			{
				this.text = text;
			}
		}

		private int current;

		public List<OptionData> options = new List<OptionData>();

		/// <summary>Called with the new value when the value changes, as the scene wires On Value Changed.</summary>
		public event Action<int> onValueChanged;

		public int value
		{
			get => current;
			set
			{
				if (value != current)
				{
					current = value;
					onValueChanged?.Invoke(value);
				}
			}
		}
	}
}

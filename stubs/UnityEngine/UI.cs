// A stand-in for Unity's UI components: only the members that src/ and player/ call.
using System;

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		public Color color = new Color(1, 1, 1, 1);
	}

	// As in Unity, the value stays within 0..maxValue.
	public class Slider : Component {
		float current, max = 1;

		public float value {
			get => current;
			set => current = Math.Clamp(value, 0, max);
		}

		public float maxValue {
			get => max;
			set {
				max = value;
				this.value = current;
			}
		}
	}

	public class CanvasScaler : Component {
		public float matchWidthOrHeight;
	}
}

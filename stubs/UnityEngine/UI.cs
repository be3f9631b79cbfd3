// Stand-in for the Unity engine: the UI components and the events the editor wires to them.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events {
	public class UnityEvent {
		readonly List<Action> calls = new List<Action>();

		/// <summary>
		/// Listeners here are plain Action delegates, where Unity's AddListener takes a
		/// UnityAction.
		/// </summary>
		public void AddListener(Action call) => calls.Add(call);
		public void Invoke() => calls.ForEach(call => call());
	}

	public class UnityEvent<T0> {
		readonly List<Action<T0>> calls = new List<Action<T0>>();

		public void AddListener(Action<T0> call) => calls.Add(call);
		public void Invoke(T0 arg0) => calls.ForEach(call => call(arg0));
	}
}

namespace UnityEngine.UI {
	public class Graphic : Behaviour {
		public Color color = Color.white;
	}

	public class Text : Graphic {
		public string text = "";
	}

	public class Image : Graphic {
	}

	public class Button : Behaviour {
		public readonly UnityEvent onClick = new UnityEvent();

		public Image image => GetComponent<Image>();
	}

	public class Toggle : Behaviour {
		public readonly UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
		bool on = true;

		public bool isOn {
			get => on;
			set {
				if (on != value) {
					on = value;
					onValueChanged.Invoke(value);
				}
			}
		}
	}
}

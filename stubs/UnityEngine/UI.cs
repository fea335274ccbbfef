// Stand-in for Unity's UI (UnityEngine.UI) and events (UnityEngine.Events): Text, Image, Button,
// Slider, Toggle, InputField, ScrollRect. Nothing is drawn; the host reads Text.text and presses
// Buttons. Listeners come from a scene file (the editor's persistent listeners).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public abstract class UnityEventBase
	{
		// A listener set in a scene file: a method on a component, with a fixed argument or (hasArg false)
		// the event's own value when the method takes one.
		internal class Persistent { public Object target; public MethodInfo method; public object arg; public bool hasArg; }
		internal List<Persistent> persistent = new List<Persistent>();
		internal void AddPersistent(Object target, MethodInfo method, object arg, bool hasArg) => persistent.Add(new Persistent { target = target, method = method, arg = arg, hasArg = hasArg });
		internal void InvokePersistent(object[] value)
		{
			foreach (Persistent p in persistent.ToList())
			{
				if (p.target == null) continue;
				object[] args = p.method.GetParameters().Length == 0 ? null : p.hasArg ? new[] { p.arg } : value;
				try { p.method.Invoke(p.target, args); }
				catch (TargetInvocationException ex) { Engine.LogException(ex.InnerException); }
			}
		}
		internal UnityEventBase Copy(Dictionary<object, object> map)
		{
			var c = (UnityEventBase)MemberwiseClone();
			c.persistent = persistent.Select(p => new Persistent { target = map.TryGetValue(p.target, out object n) ? (Object)n : p.target, method = p.method, arg = p.arg, hasArg = p.hasArg }).ToList();
			return c;
		}
	}

	public class UnityEvent : UnityEventBase
	{
		/// <summary>
		/// Only listeners from the scene file run; this stub has no AddListener or RemoveListener,
		/// which Unity offers for listeners added at runtime.
		/// </summary>
		public void Invoke() => InvokePersistent(null);
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		public void Invoke(T0 arg0) => InvokePersistent(new object[] { arg0 });
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform => transform as RectTransform;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public struct ColorBlock
	{
		public Color normalColor, highlightedColor, pressedColor, disabledColor;
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
		public ColorBlock colors = new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = Color.white, disabledColor = Color.white };
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }
		public SliderEvent onValueChanged = new SliderEvent();
		public float minValue, maxValue = 1f;
		float current;
		public float value
		{
			get => current;
			set
			{
				// There is no wholeNumbers option, so a value is never rounded as Unity rounds it
				// when that option is on.
				float v = Mathf.Clamp(value, minValue, maxValue);
				if (v == current) return;
				current = v;
				onValueChanged.Invoke(v);
			}
		}
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent();
		bool on;
		public bool isOn
		{
			get => on;
			set { if (on == value) return; on = value; onValueChanged.Invoke(value); }
		}
	}

	public class InputField : Selectable
	{
		public class SubmitEvent : UnityEvent<string> { }
		public class OnChangeEvent : UnityEvent<string> { }
		public SubmitEvent onEndEdit = new SubmitEvent();
		public OnChangeEvent onValueChanged = new OnChangeEvent();
		/// <summary>The Text that shows what is typed.</summary>
		public Text textComponent;
		string content = "";
		public string text
		{
			get => content;
			set { value ??= ""; if (content == value) return; content = value; if (textComponent != null) textComponent.text = value; onValueChanged.Invoke(value); }
		}
	}

	/// <summary>
	/// The class is empty: Unity's ScrollRect has content, a viewport and scroll positions, none of
	/// which exist here.
	/// </summary>
	public class ScrollRect : UIBehaviour { }
}

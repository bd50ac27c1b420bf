// Stand-in for UnityEngine.UI: Text, Button and Slider hold their values; nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		[SerializeField]
		private string m_Text = "";

		public string text { get { return m_Text; } set { m_Text = value ?? ""; } }
	}

	public class Button : Behaviour
	{
		[SerializeField]
		private bool m_Interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

		public class ButtonClickedEvent : UnityEvent { }
	}

	public class Slider : Behaviour
	{
		[SerializeField]
		private float m_MinValue;
		[SerializeField]
		private float m_MaxValue = 1;
		[SerializeField]
		private float m_Value;

		public float minValue { get { return m_MinValue; } set { m_MinValue = value; this.value = m_Value; } }
		public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; this.value = m_Value; } }
		public float value { get { return m_Value; } set { m_Value = Mathf.Clamp(value, m_MinValue, m_MaxValue); } }
	}
}

// Stand-in for the Unity engine's UI and events (not Unity's code): what the project's widgets use.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite { get; set; }
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
		/// <summary>
		/// Raw sprite pixel width here; Unity also divides by pixels per unit.
		/// </summary>
		public float preferredWidth { get { return sprite == null ? 0 : sprite.rect.width; } }

		public void SetNativeSize()
		{
			if (sprite != null) rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
		}
	}

	public class RectMask2D : MonoBehaviour { }
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
	}
}

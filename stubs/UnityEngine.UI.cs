// Stand-in for Unity's UI and event system: what the scripts set is kept for a host to show.
namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
		public Color color = Color.white;
		float fill = 1;
		public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
	}
	public class Text : Component {
		public string text = "";
	}
}
namespace UnityEngine.EventSystems {
	public class EventSystem : Component {
		public GameObject currentSelectedGameObject;
	}
}

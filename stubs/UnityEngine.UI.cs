// Stand-in for Unity's UI package (namespace UnityEngine.UI), which cannot be had here: only the
// members that the scripts in src/ call.
namespace UnityEngine.UI {

	public class Button : Behaviour {

		public bool interactable = true;
	}

	public class Text : Behaviour {

		public string text;
	}
}

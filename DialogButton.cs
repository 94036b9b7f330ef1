using UnityEngine;

/// <summary>
/// A touch button: a press raises TouchDown_Click_Event with this object while the script is
/// enabled; switching the script off blocks presses.
/// </summary>
public class DialogButton : MonoBehaviour
{
	public event System.Action<GameObject> TouchDown_Click_Event;

	void OnMouseDown ()
	{
		if (enabled && TouchDown_Click_Event != null) {
			TouchDown_Click_Event (gameObject);
		}
	}
}

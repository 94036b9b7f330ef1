using UnityEngine;

/// <summary>
/// The on-screen joystick; Objectives turns it off while a dialog is shown.
/// </summary>
public class JoyStick : MonoBehaviour
{
	public bool joystickEnabled;
}

using UnityEngine;

/// <summary>
/// Holds the GamePlay scene's joystick and score objects for Objectives.
/// </summary>
public class GamePlay : MonoBehaviour
{
	public GameObject joyStick;
	public GameObject scoreObject;
}

using UnityEngine;

/// <summary>
/// The player's control script on the object "Player"; the other scripts only switch it on and
/// off to take control away from the player and give it back.
/// </summary>
public class Gorrila : MonoBehaviour
{
}

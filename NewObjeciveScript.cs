using UnityEngine;

/// <summary>
/// Progress shared across the level: whether the weapon is collected and how many of each kind
/// have been beaten.
/// </summary>
public class NewObjeciveScript : MonoBehaviour
{
	public static bool collectWeapon;
	public static int totalNinjaCount;
	public static int totalLionCount;
	public static int totalApeCount;
	public static int totalFoxCount;
}

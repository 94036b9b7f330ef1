/*
 * Spins its object around the local z axis by one degree per frame, in the direction chosen by
 * roundType.
 */
using UnityEngine;



public class Rotate : MonoBehaviour
{
	#region rondType
	public enum RoundType
	{
		clockWise = 0,
		antiClockWise
	};
	#endregion

		public RoundType roundType = RoundType.clockWise;

	void Start ()
	{

	}
	
	void Update ()
	{
		if (roundType == RoundType.antiClockWise) {
			transform.Rotate (0, 0, 1f);
		} 
		else if (roundType == RoundType.clockWise) {
			transform.Rotate (0, 0, -1f);
		}

	}
}

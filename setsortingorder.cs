/*
 * At start, copies sortingOrder onto this object's MeshRenderer so it draws in that sorting order.
 */
using UnityEngine;



public class setsortingorder : MonoBehaviour
{
	#region In_Editor_Variables_Declaration
	public int sortingOrder;
	#endregion


	void Start ()
	{
	gameObject.GetComponent<MeshRenderer> ().sortingOrder = this.sortingOrder;
	}
	
	void Update ()
	{
		
	}
}

using UnityEngine;


public class RoadLightCollider : MonoBehaviour
{
	//===GameObjects
	GameObject[] light;

	/// <summary>
	/// Only objects tagged roadlight when Start runs get the added box collider.
	/// </summary>
	void Start ()
	{
		light =	GameObject.FindGameObjectsWithTag("roadlight");

		for(int i = 0; i < light.Length;i ++)
		{
			light[i].gameObject.AddComponent<BoxCollider>();
			light[i].transform.GetComponent<BoxCollider>().center = new Vector3(0, 3f, 0.1f);
			light[i].transform.GetComponent<BoxCollider>().size = new Vector3(0.45f, 4.0f, 0.45f);
		}
	}
	
	void Update ()
	{
		
	}
}

/*
 * At scene start, gives each object tagged roadlight a new box collider sized 0.45 by 4 by 0.45
 * units, with its center raised 3 units on local y.
 */
using UnityEngine;


public class RoadLightCollider : MonoBehaviour
{
	//===GameObjects
	GameObject[] roadLights;

	void Start ()
	{
		roadLights =	GameObject.FindGameObjectsWithTag("roadlight");

		for(int i = 0; i < roadLights.Length;i ++)
		{
			roadLights[i].gameObject.AddComponent<BoxCollider>();
			roadLights[i].transform.GetComponent<BoxCollider>().center = new Vector3(0, 3f, 0.1f);
			roadLights[i].transform.GetComponent<BoxCollider>().size = new Vector3(0.45f, 4.0f, 0.45f);
		}
	}
	
	void Update ()
	{
		
	}
}

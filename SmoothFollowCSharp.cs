/*
 * Moves the camera each LateUpdate to trail the target. It eases its yaw toward the target's yaw
 * plus rotationOffset, and its height toward the target's height plus height. It then sits
 * distance units behind along that yaw and looks at the target.
 */
using System;
using UnityEngine;



[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowCSharp : MonoBehaviour
{
	//=====target = Gorrila
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;

	public float heightRotation;
	public float rotationOffset;

	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	private bool lockRotation = false;

	void  LateUpdate ()
	{
		// Early out if we don't have a target
		if (!target)
			return;

		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;

		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;

		// Damping times deltaTime sets how fast the gap closes: at 3 and 0.02 seconds per frame,
		// the angle closes 6 percent of the gap each frame.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle + rotationOffset, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		// Convert the angle into a rotation 
	
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);


		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;

		transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);

		if (!lockRotation) {
			transform.LookAt (target);
		} else {
			transform.LookAt (new Vector3 (target.transform.position.x, transform.position.y - heightRotation, target.transform.position.z));
		}
	}
}

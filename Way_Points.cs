using System;
using UnityEngine;



public class Way_Points : MonoBehaviour
{
	//==move towards value same value as currentnodetranform
	public Transform objectToMoveTowards;
	public PathWay path;
	public float speed;
	public float turnSpeed;
	public int currentNodeIndex;
	Transform currentNodeTransform;
	public bool isCustomStart;
	private bool follow = true;

	void Start ()
		{
	
			follow = false;
			Debug.Log ("TrainWayPointFollow starts");
			if (isCustomStart) {
				setCustomStartNode (objectToMoveTowards.gameObject);
			} else {
				currentNodeTransform = path.nodes [currentNodeIndex].transform;
			}
	}

	// Update is called once per frame
	void Update ()
	{
		//==Land Animation
		if (gameObject.name.Equals("LION") || gameObject.name.Equals("BEAR")) {
			// Clips are chosen by exact object name; a renamed object gets no clip.
			gameObject.animation.Play ("run");
		}
		if (gameObject.name.Equals("Hunter")) {
			gameObject.animation.Play ("Walking");
		}
		if (gameObject.name.Equals("Gorilla")) {
			gameObject.animation.Play ("Run");
		}
		if (gameObject.name.Equals("cheetahh")) {
			gameObject.animation.Play ("Slow Run");
		}
		if (gameObject.name.Equals("panther")) {
			gameObject.animation.Play ("Slow Run");
		}
		if (gameObject.name.Equals("ELEPHANT")) {
			gameObject.animation.Play ("ambleTuskAttack");
		}
		if (gameObject.name.Equals("Wolf")) {
			gameObject.animation.Play ("Run");
		}
		

		if (gameObject.name.Equals("Fox")) {
			gameObject.animation.Play ("run_fast");
		}
		//==Follow the path
		if (follow) {
			// Clamp01 caps the turn fraction and per-frame step at 1, e.g. speed 90 at 60 fps
			// moves 1 unit, not 1.5.
			float turnSpeedTime = Mathf.Clamp01 (turnSpeed * Time.deltaTime);
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (objectToMoveTowards.position - transform.position), turnSpeedTime);
			float step = Mathf.Clamp01 (speed * Time.deltaTime);
			transform.position += transform.forward * step;
		
			//built-in Debug.drawLine method to draw a line from the train's position to the waypoints position. This line can be seen in the scene view while nodes are being moved.
			Debug.DrawLine (transform.position, objectToMoveTowards.position, Color.cyan);
			//==Chek Next node
			checkAndChangeNextNode ();
		}
	}

	/// <summary>
	/// Advances within 2 units of the current node, up to the last node; circular paths go back to
	/// node 0 when the index reaches the last node.
	/// </summary>
	void checkAndChangeNextNode() 
	{
		//if the train is within a specified distance of the current node assigned to the objectToMoveTowards, 
		if ((transform.position - path.nodes [currentNodeIndex].transform.position).magnitude < 2 && currentNodeIndex < path.nodes.Length - 1) {
			//The current node plus one is assigned to currentNodeIndex
			currentNodeIndex++;
			objectToMoveTowards = path.nodes [currentNodeIndex];
		}
		//the node used when the train first appears will be at the beginning of the path.
		if (path.isCircular && path.nodes.Length - 1 == currentNodeIndex) {
			currentNodeIndex = 0;
			objectToMoveTowards = path.nodes [currentNodeIndex];
			currentNodeTransform = path.nodes [currentNodeIndex].transform;
		}

	}

	/* This method is to set new path with its first node
     public method to set a new path, so if the script's user wants to follow a different path in update function, public multi function can be called.
     */
	public void setNewPath (PathWay path_)
		{
		Debug.Log ("setting New Path for" + gameObject.name);
		path = path_;
	
		// Starts at node 0 with follow off; setCustomStartNode is what turns following on.
		currentNodeIndex = 0;
		objectToMoveTowards = path.nodes [currentNodeIndex];
		currentNodeTransform = path.nodes [currentNodeIndex].transform;
		follow = false;
	}

	/*  This method is to set new path with custom first node
	 So the train could follow the path starting from any node that we specify. 
	 */
	public void setCustomStartNode (GameObject customStartNode)
		{
		Debug.Log ("setting new path with custom node");
		// Matches nodes by name; with no match the index and target stay as they were, yet follow
		// still turns on.
		for (int i = 0; i<path.nodes.Length; i++) {
			if (customStartNode.name == path.nodes [i].name) {
				Debug.Log ("---->customNodeIndex:" + i);
				currentNodeIndex = i;
				objectToMoveTowards = path.nodes [i];
				currentNodeTransform = objectToMoveTowards.transform;
				break;
			}
		}

		follow = true;
	}
}

/*
 * These tests check world scripts: animals walking a node path, spawning the player for the level,
 * a following camera, a vehicle stopping for a ninja, small scene scripts, and the screen-scaling
 * helpers in Utils. Each test resets the engine and builds its own objects.
 */
using UnityEngine;
using Xunit;

public class WorldTests {
	/// <summary>
	/// The local Make puts the new object on the ground plane at (x,0,z).
	/// </summary>
	static GameObject Make (string name, float x = 0, float z = 0, Transform parent = null, string tag = "Untagged") {
		GameObject obj = GamePlayScene.Make(name, parent, tag);
		obj.transform.position = new Vector3(x, 0, z);
		return obj;
	}

	[Fact]
	public void AnimalsWalkTheirPathNodeByNode () {
		Engine.Reset();
		GameObject path = Make("Path"), lion = Make("LION"), fox = Make("Fox");
		Transform[] nodes = { Make("node0", 0, 10, path.transform).transform, Make("node1", 10, 10, path.transform).transform, Make("node2", 10, 0, path.transform).transform };
		PathWay pathWay = path.AddComponent<PathWay>();
		pathWay.isCircular = true;
		Way_Points walk = null;
		foreach (GameObject animal in new[] { lion, fox }) {
			animal.AddComponent<Animation>();
			walk = animal.AddComponent<Way_Points>();
			walk.path = pathWay;
			walk.objectToMoveTowards = nodes[0];
			walk.speed = walk.turnSpeed = 60;
		}
		// Only the fox gets a custom start. After one step the lion is still at the origin, while
		// the fox has moved to z 1, since speed 60 over a 1/60 s step is 1 unit.
		walk.isCustomStart = true;
		Engine.Step();
		Assert.Equal(Vector3.zero, lion.transform.position);
		Assert.Equal(nodes, pathWay.nodes);
		// Debug.lines holds the drawn path segments, lifted to y 1. The node1→node2 segment is one
		// of them.
		Assert.Contains(new System.Collections.Generic.KeyValuePair<Vector3, Vector3>(new Vector3(10, 1, 10), new Vector3(10, 1, 0)), Debug.lines);
		// The lion plays run and the fox plays run_fast.
		Assert.True(lion.animation.IsPlaying("run") && fox.animation.IsPlaying("run_fast"));
		Assert.Equal(1, fox.transform.position.z, 3);
		Engine.Run(0.15f);
		Assert.Equal(nodes[1], walk.objectToMoveTowards);
		Engine.Run(0.15f);
		Assert.Equal(nodes[0], walk.objectToMoveTowards);
		// setNewPath halts the fox until a start node is set. setCustomStartNode(node1) sets index
		// 1, and the fox moves again on the next step.
		walk.setNewPath(pathWay);
		Vector3 stopped = fox.transform.position;
		Engine.Step();
		Assert.Equal(stopped, fox.transform.position);
		walk.setCustomStartNode(nodes[1].gameObject);
		Assert.Equal(1, walk.currentNodeIndex);
		Engine.Step();
		Assert.NotEqual(stopped, fox.transform.position);
		// With the path no longer circular, the fox ends at the last node, index 2, within 2 units
		// of it.
		pathWay.isCircular = false;
		Engine.Run(1);
		Assert.Equal(2, walk.currentNodeIndex);
		Assert.True(Vector3.Distance(nodes[2].position, fox.transform.position) < 2);
	}

	[Fact]
	public void PlayerStartsAtTheLevelsPosition () {
		// Level 2 moves the player to Spawn2's z of 2, while level 0 leaves it at −5.
		foreach (int level in new[] { 2, 0 }) {
			Engine.Reset();
			PlayerPrefs.SetInt("Level", level);
			GameObject spawns = Make("Spawns"), player = Make("Player", 0, -5);
			Make("Spawn1", 0, 1, spawns.transform);
			Make("Spawn2", 0, 2, spawns.transform);
			spawns.AddComponent<PlayerPositionController>().player = player;
			Engine.Step();
			Assert.Equal(level == 2 ? 2 : -5, player.transform.position.z);
		}
	}

	[Fact]
	public void CameraFollowsBehindAndAboveItsTarget () {
		Engine.Reset();
		SmoothFollowCSharp follow = Make("Camera", 3, 3).AddComponent<SmoothFollowCSharp>();
		follow.target = Make("Target").transform;
		Engine.Run(5);
		// After 5 s the camera settles 10 behind and 5 above the target at the origin and looks at
		// it. A rotationOffset of −90 moves it to (10,5,0).
		Host.Near(new Vector3(0, 5, -10), follow.transform.position);
		Host.Near((follow.target.position - follow.transform.position).normalized, follow.transform.forward);
		follow.rotationOffset = -90;
		Engine.Run(5);
		Host.Near(new Vector3(10, 5, 0), follow.transform.position);
	}

	[Fact]
	public void VehicleStopsForANinjaOnAnyRay () {
		Engine.Reset();
		hoMove move = Make("Car").AddComponent<hoMove>();
		move.gameObject.AddComponent<VehiclesControl>();
		GameObject ninja = Make("Ninja", 0, 5, null, "Ninja");
		ninja.AddComponent<BoxCollider>();
		// A Ninja at z 5 stops the car, and it stays stopped for one more step after the tag
		// changes to Tree. Moved to z 20, the obstacle no longer stops the car, which returns to
		// speed 4. A ninja 0.7 off the centre line at x stops it again.
		Engine.Step();
		Assert.Equal(0, move.speed);
		ninja.tag = "Tree";
		Engine.Step();
		Assert.Equal(0, move.speed);
		ninja.transform.position = new Vector3(0, 0, 20);
		Engine.Step();
		Assert.Equal(4, move.speed);
		ninja.tag = "Ninja";
		ninja.transform.position = new Vector3(0.7f, 0, 5);
		Engine.Step();
		Assert.Equal(0, move.speed);
	}

	[Fact]
	public void SmallWorldScripts () {
		Engine.Reset();
		GameObject light = Make("Light", 0, 0, null, "roadlight"), cw = Make("Cw"), acw = Make("Acw"), cube = Make("Cube"), text = Make("Text");
		Make("Lights").AddComponent<RoadLightCollider>();
		cw.AddComponent<Rotate>();
		acw.AddComponent<Rotate>().roundType = Rotate.RoundType.antiClockWise;
		cube.AddComponent<cubeCollisionFun>().explosionPrefab = Make("Explosion").transform;
		text.AddComponent<MeshRenderer>();
		text.AddComponent<setsortingorder>().sortingOrder = 5;
		// Over 10/60 s the clockwise rotator reads 350° and the anticlockwise one reads 10°. The
		// roadlight gets a box collider with this centre and size.
		Engine.Run(10 / 60f);
		Assert.Equal(new Vector3(0, 3, 0.1f), light.GetComponent<BoxCollider>().center);
		Assert.Equal(new Vector3(0.45f, 4, 0.45f), light.GetComponent<BoxCollider>().size);
		Assert.Equal(350, cw.transform.eulerAngles.z, 3);
		Assert.Equal(10, acw.transform.eulerAngles.z, 3);
		Assert.Equal(5, text.GetComponent<MeshRenderer>().sortingOrder);
		// The explosion appears at the contact point with its up vector along the contact normal,
		// (1,0,0).
		cube.SendMessage("OnCollisionEnter", new Collision(cw.AddComponent<BoxCollider>(), new ContactPoint(new Vector3(1, 2, 3), new Vector3(1, 0, 0))));
		Transform explosion = GameObject.Find("Explosion(Clone)").transform;
		Assert.Equal(new Vector3(1, 2, 3), explosion.position);
		Host.Near(new Vector3(1, 0, 0), explosion.rotation * Vector3.up);
	}

	[Fact]
	public void ScreenHelpersScaleToTheScreen () {
		Engine.Reset();
		Transform icon = Make("Icon").transform;
		icon.localScale = new Vector3(2, 2, 1);
		Assert.Equal(new[] { 2f, 2f }, new[] { Utils.getMultiObjectX(icon), Utils.getMultiObjectY(icon) });
		Screen.SetResolution(1280, 720, false);
		// At 1280x720, getX(480) and percX(480) both give 640, and getY(320) and percY(320) both
		// give 360.
		Assert.Equal(new[] { 640f, 360f, 640f, 360f }, new[] { Utils.getX(480), Utils.getY(320), Utils.percX(480), Utils.percY(320) });
		Assert.Equal(1.185f, Utils.getVector3(new Vector3(1, 2, 3)).x, 3);
		Transform bg = Make("Background", 3).transform;
		Utils.makeMultiresObject(bg);
		// makeMultiresObject scales x by the same 1.185 that getVector3 applies, and moves x from
		// 3 to 3 × 1.185 ≈ 3.556.
		Host.Near(new Vector3(1.185f, 1, 1), bg.localScale);
		Assert.Equal(3.556f, bg.localPosition.x, 3);
		Input.PressKey(KeyCode.Escape);
		// The Escape press counts as the back key only during the current step.
		Assert.True(new Utils().isBackKeyPressed());
		Engine.Step();
		Assert.False(new Utils().isBackKeyPressed());
		foreach (NetworkReachability reach in new[] { NetworkReachability.NotReachable, NetworkReachability.ReachableViaCarrierDataNetwork, NetworkReachability.ReachableViaLocalAreaNetwork }) {
			Application.internetReachability = reach;
			// Any reachability other than NotReachable counts as connected.
			Assert.Equal(reach != NetworkReachability.NotReachable, Utils.isInternetConnected());
		}
	}
}

// A stand-in for the hoMove path-walking library, written from the scripts' own calls: it keeps
// the speed it is given and whether it was stopped. No script calls its waypoint walk. It is not
// the library.
using UnityEngine;

public class hoMove : MonoBehaviour {
	public float speed;
	public bool stopped;

	public void ChangeSpeed (float value) {
		speed = value;
	}

	public void Stop () {
		stopped = true;
	}
}

/*
 * Collects this object's child transforms as ordered path nodes and draws lines between neighbours
 * each frame, editor included.
 */
using UnityEngine;

[ExecuteInEditMode]
public class PathWay : MonoBehaviour
{
    public Transform[] nodes;
    public bool isCircular;

    private void Start()
    {
		Transform[] pathTransforms = GetComponentsInChildren<Transform>();

		nodes = new Transform[pathTransforms.Length - 1];
		for (int i = 0; i < nodes.Length; i++)
		{
			nodes[i] = pathTransforms[i + 1];
		}
    }

    private void Update()
    {
		for (int i = 0; i < nodes.Length - 1; i++)
		{
			// Subtracting Vector3.down lifts each point one unit.
			Debug.DrawLine(nodes[i].position - Vector3.down,
			   nodes[i + 1].position - Vector3.down, Color.magenta);
		}
    }
}

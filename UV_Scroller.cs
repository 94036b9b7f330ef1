/*
 * Scrolls this renderer's main texture by setting its offset each frame to elapsed time times the
 * negated scroll speeds.
 */
using UnityEngine;

[System.Serializable]
public class UV_Scroller : MonoBehaviour {
	public float scrollSpeedU;
	public float scrollSpeedV;
	public Material material;
	public void Start () {
	
	}
	
	public void Update () {
		float offsetU = Time.time * -scrollSpeedU;
		float offsetV = Time.time * -scrollSpeedV;
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(offsetU, offsetV));
	}
}

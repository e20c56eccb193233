/*
 * Draws a half-transparent red 0.2-unit square gizmo at the object's position in the editor.
 */
using UnityEngine;

public class TestScript : MonoBehaviour {

	
	void Start () {
	
	}
	
	void OnDrawGizmos()
	{
		float radius;
		radius = 0.2f;
		
		Gizmos.color = new Color (1, 0, 0,0.5f);
		// A zero depth makes the cube a flat square in the XY plane.
		Gizmos.DrawCube (transform.position, new Vector3 (radius, radius, 0));
	}
}

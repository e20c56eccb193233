/*
 * Only holds references to two objects, their 2D box colliders and transforms; Start and Update do
 * nothing.
 */
using UnityEngine;

public class TextCode : MonoBehaviour {
	
	public GameObject Me;
	void Start () {
	}
	public BoxCollider2D MeBox;
	public Transform MeTransform;

	public GameObject Other;
	public BoxCollider2D OtherBox;
	public Transform OtherTransform;

	void Update () {
	}
}

using UnityEngine;

/// <summary>
/// Lets the player move the object: while the pointer drags it, it follows the pointer.
/// </summary>
public class Drag : MonoBehaviour {

	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}

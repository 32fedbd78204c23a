using UnityEngine;

/// <summary>
/// Lets the player drag this object: while dragged it follows the pointer's world point, keeping its
/// z. Scripts remove this component to end the dragging.
/// </summary>
public class Drag : MonoBehaviour
{
	private void OnMouseDrag()
	{
		Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(point.x, point.y, transform.position.z);
	}
}

/*
 * Draws editor gizmos: a solid sphere at the target transform and a wire sphere at the nearest
 * point on the collider.
 */
using UnityEngine;

public class ShowClosestPoint : MonoBehaviour {
	public Transform location;
	public Collider collider;
	public Vector3 closestPoint;

	[SerializeField]
	private bool DebugOn = false;



	 public void OnDrawGizmos()
	{

		// An attached collider replaces any assigned one.
		if(GetComponent<Collider> ()) {
			collider = GetComponent<Collider> ();
		}
		if (!collider) {
			return;
		}
		if (collider) {
			closestPoint = collider.ClosestPoint (location.position);
			if(DebugOn == true)
			Debug.Log (closestPoint);

			Gizmos.DrawSphere(location.position, 1);
			Gizmos.DrawWireSphere (closestPoint, 1);
		}

	}
}

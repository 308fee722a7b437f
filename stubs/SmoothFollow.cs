// Stand-in for Unity's standard SmoothFollow camera script: each LateUpdate puts its camera
// `distance` behind the target along the target's forward and `height` above it, looking at it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10;
	public float height = 5;

	void LateUpdate()
	{
		if (target == null) return;
		Vector3 at = target.position - target.forward * distance;
		at.y = target.position.y + height;
		transform.position = at;
		transform.rotation = Quaternion.LookRotation(target.position - at);
	}
}

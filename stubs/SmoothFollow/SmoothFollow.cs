// Replacement for the engine's standard SmoothFollow camera script: each LateUpdate the camera eases to a
// place behind and above its target and looks at it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;

	public virtual void LateUpdate()
	{
		if (!target)
			return;
		float yaw = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);
		float y = Mathf.Lerp(transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
		Vector3 behind = target.position - Quaternion.Euler(0f, yaw, 0f) * Vector3.forward * distance;
		transform.position = new Vector3(behind.x, y, behind.z);
		transform.LookAt(target);
	}
}

using UnityEngine;

public class SmoothFollow2D : MonoBehaviour {

	// The target we are following
	public Transform target;
	// Update is called once per frame
	private Vector3 velocity = Vector3.zero;
	
	void Update () {
		
		// Early out if we don't have a target
		if (!target) return;
		Vector3 point = GetComponent<Camera>().WorldToViewportPoint(target.position);
		// This keeps the target at viewport point (0.3528, 0.489), left of centre, because 0.5 -
		// 0.011 = 0.489.
		Vector3 delta = target.localPosition - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.3528f, 0.5f-0.011f, point.z));
		Vector3 destination = transform.localPosition + delta;
		transform.localPosition = Vector3.SmoothDamp(transform.localPosition, destination, ref velocity,0.0f);
		
	}
}

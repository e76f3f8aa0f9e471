/*
 * Steers this object toward target every frame by turning partway toward it and moving along its
 * own forward axis, so it curves in rather than snapping.
 */
using UnityEngine;

public class FollowEngeen : MonoBehaviour
{
	public Transform target;

	public int distance;

	public int height;

	public float moveSpeed = 0.5f;

	public float rotationSpeed = 0.5f;

	private void Start()
	{
	}

	private void Update()
	{
		Debug.DrawLine(target.position, transform.position, Color.red);
		// A factor of 0.5 * deltaTime at 60 fps turns about 0.8% of the remaining angle each
		// frame.
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - transform.position), rotationSpeed * Time.deltaTime);
		transform.position += transform.forward * moveSpeed * Time.deltaTime;
	}
}

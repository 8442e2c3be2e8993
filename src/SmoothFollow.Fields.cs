/*
 * Public settings here are assigned by Program and the tests before frames run, while the private
 * instance fields carry their values from one frame to the next.
 */
using UnityEngine;

public partial class SmoothFollow
{
	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;
	public float zDamping;
	public float zOffset;
	public Vector2 zRange;
	public Vector2 xRange;
	public bool reset;
	public bool kengdie;
	private bool stepping;
	private float stepProgress;
	private Vector3 oldPos;
	private Vector3 oldCameraPos;
	private Vector3 newCameraPos;
}

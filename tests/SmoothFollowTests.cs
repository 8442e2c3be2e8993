/*
 * Checks SmoothFollow by setting a target position and calling LateUpdate as Program does, then
 * reading camera.transform.position. The expected numbers rest on a fresh instance's settings,
 * such as the z of -10 and y of 5 asserted on the first frame for a target at the origin.
 */
using UnityEngine;
using Xunit;

// Frames of 1/60 s, run as the engine runs them; Time.deltaTime is static, so all tests stay in this class.
public class SmoothFollowTests
{
	public SmoothFollowTests()
	{
		// xUnit builds a new instance per test, so this resets the shared static frame length
		// before each test.
		Time.deltaTime = 1f / 60f;
	}

	private static SmoothFollow Camera()
	{
		SmoothFollow camera = new SmoothFollow();
		camera.target = new Transform();
		return camera;
	}

	/// <summary>
	/// The target is set once, and the returned position is the one after the last of the given
	/// frames.
	/// </summary>
	private static Vector3 Frames(SmoothFollow camera, float x, float y, float z, int frames = 1)
	{
		camera.target.position = new Vector3(x, y, z);
		for (int i = 0; i < frames; i++)
		{
			camera.LateUpdate();
		}
		return camera.transform.position;
	}

	[Fact]
	public void FollowsAlongZInEasedSteps()
	{
		SmoothFollow camera = Camera();
		// The camera starts far off, yet one frame must place it exactly, with no easing.
		camera.transform.position = new Vector3(40f, 0f, 40f);
		Vector3 first = Frames(camera, 0f, 0f, 0f);
		Assert.Equal(0f, first.x, 3);
		Assert.Equal(-10f, first.z, 3);
		Assert.Equal(5f, first.y, 3);
		Vector3 moved = Frames(camera, 3f, 1f, 4f);
		Assert.Equal(3f, moved.x, 3);
		Assert.Equal(-10f, moved.z, 3);
		// The target rose by 1, but within one frame the height is expected to follow only part of
		// the way.
		Assert.InRange(moved.y, 5.01f, 5.99f);
		Assert.Equal(-10f, Frames(camera, 3f, 0f, 5f).z, 3);
		// The eased step tracks the target's x on its way.
		Vector3 easing = Frames(camera, 6f, 0f, 5f, 10);
		Assert.InRange(easing.z, -9.9f, -5.1f);
		Assert.InRange(easing.x, 3.1f, 5.9f);
		// After 41 frames in all, the step must be complete: x is 6 and z is 5 - 10 = -5.
		Vector3 stepped = Frames(camera, 6f, 0f, 5f, 30);
		Assert.Equal(6f, stepped.x, 3);
		Assert.Equal(-5f, stepped.z, 3);
		Assert.InRange(stepped.y, 5f, 5.1f);
	}

	[Fact]
	public void SideModeStepsAlongXAndFollowsZ()
	{
		SmoothFollow camera = Camera();
		// In this mode, x must hold while z follows: 3 - 10 = -7.
		camera.kengdie = true;
		Frames(camera, 0f, 0f, 0f);
		Vector3 moved = Frames(camera, 4f, 0f, 3f);
		Assert.Equal(0f, moved.x, 3);
		Assert.Equal(-7f, moved.z, 3);
		Assert.Equal(0f, Frames(camera, 5f, 0f, 3f).x, 3);
		Assert.InRange(Frames(camera, 5f, 0f, 3f, 10).x, 0.1f, 4.9f);
		Assert.Equal(5f, Frames(camera, 5f, 0f, 3f, 30).x, 3);
	}

	[Theory]
	[InlineData(3f, 11f)]
	[InlineData(11f, 3f)]
	public void HoldsOutsideAnActiveRange(float x, float z)
	{
		SmoothFollow camera = Camera();
		camera.zOffset = 0f;
		camera.zRange = new Vector2(0f, 10f);
		camera.xRange = new Vector2(0f, 10f);
		Vector3 inside = Frames(camera, 1f, 0f, 1f);
		// Each case puts one coordinate outside 0..10, and the camera must not move for 5 frames.
		Assert.Equal(inside, Frames(camera, x, 2f, z, 5));
		Assert.NotEqual(inside, Frames(camera, 3f, 2f, 3f));
	}

	[Fact]
	public void HoldsWithNoTarget()
	{
		SmoothFollow camera = new SmoothFollow();
		camera.transform.position = new Vector3(1f, 2f, 3f);
		camera.LateUpdate();
		Assert.Equal(new Vector3(1f, 2f, 3f), camera.transform.position);
	}

	[Fact]
	public void IgnoresARangeWithABoundOfMinusOne()
	{
		SmoothFollow camera = Camera();
		// A bound of -1 disables its range, so x -20 and z 20 still get followed.
		camera.zRange = new Vector2(-1f, 10f);
		camera.xRange = new Vector2(0f, -1f);
		Frames(camera, 0f, 0f, 0f);
		Assert.Equal(-20f, Frames(camera, -20f, 0f, 20f, 40).x, 3);
	}

	[Fact]
	public void ZeroOffsetJumpsWithoutEasing()
	{
		SmoothFollow camera = Camera();
		camera.zOffset = 0f;
		Frames(camera, 0f, 0f, 0f);
		Vector3 jumped = Frames(camera, 2f, 0f, 7f);
		Assert.Equal(2f, jumped.x, 3);
		// With a zero offset, z jumps in one frame to 7 - 10 = -3.
		Assert.Equal(-3f, jumped.z, 3);
	}
}

/*
 * Keeps the camera behind a target at a set distance and height, easing its yaw and height toward
 * the target each LateUpdate. Along one horizontal axis (z, or x when kengdie is set) it moves in
 * steps rather than continuously. Once the target is zOffset or more from the last anchor, the
 * anchor moves and the camera glides from its old position to a new one over several frames. The
 * other horizontal axis follows directly. Optional x and z ranges freeze the camera while the
 * target is outside them.
 */
using System;
using UnityEngine;

[Serializable]
public partial class SmoothFollow : MonoBehaviour
{
	/// <summary>
	/// A range of (-1, -1) means no limit, and reset starts true so the first frame snaps the
	/// camera into place.
	/// </summary>
	public SmoothFollow() :
		base()
	{
		this.distance = 10f;
		this.height = 5f;
		this.heightDamping = 2f;
		this.zDamping = 1.8f;
		this.zOffset = 5f;
		this.zRange = new Vector2(-1f, -1f);
		this.xRange = new Vector2(-1f, -1f);
		this.reset = true;
	}

	public virtual void LateUpdate()
	{
		if (!this.target)
		{
			return;
		}
		Vector3 targetPosition = this.target.position;
		// The range applies only if neither end is -1; with zRange (0, 50) and the target at z 60,
		// the camera stays put this frame.
		if (this.zRange.x != -1f && this.zRange.y != -1f)
		{
			if (targetPosition.z < this.zRange.x || targetPosition.z > this.zRange.y)
			{
				return;
			}
		}
		if (this.xRange.x != -1f && this.xRange.y != -1f)
		{
			if (targetPosition.x < this.xRange.x || targetPosition.x > this.xRange.y)
			{
				return;
			}
		}
		float targetYaw = this.target.eulerAngles.y;
		float wantedHeight = this.target.position.y + this.height;
		float cameraYaw = this.transform.eulerAngles.y;
		float cameraHeight = this.transform.position.y;
		// LerpAngle goes the short way round, so easing from 350 toward 10 passes through 0, not
		// 180.
		cameraYaw = Mathf.LerpAngle(cameraYaw, targetYaw, this.rotationDamping * Time.deltaTime);
		cameraHeight = Mathf.Lerp(cameraHeight, wantedHeight, this.heightDamping * Time.deltaTime);
		Quaternion rotation = Quaternion.Euler(0f, cameraYaw, 0f);
		if (this.reset)
		{
			this.reset = false;
			// cameraHeight is also set to wantedHeight so the final height write does not undo the
			// snap.
			this.transform.position = this.target.position - rotation * Vector3.forward * this.distance;
			Vector3 resetPosition = this.transform.position;
			resetPosition.y = wantedHeight;
			cameraHeight = wantedHeight;
			this.transform.position = resetPosition;
		}
		if (this.stepping && this.zOffset != 0)
		{
			// stepProgress runs from 0 to 1 over about 1 / zDamping seconds, e.g. 1 / 1.8 = 0.56 s for
			// the default.
			this.stepProgress += this.zDamping * Time.deltaTime;
			this.transform.position = Vector3.Lerp(this.oldCameraPos, this.newCameraPos, this.stepProgress);
			if (this.stepProgress >= 1f)
			{
				this.stepping = false;
				this.stepProgress = 0;
			}
		}
		if (this.kengdie)
		{
			// With zOffset 0 this holds on every frame, so the camera jumps straight behind the
			// target instead of gliding.
			if (Mathf.Abs(this.oldPos.x - this.target.position.x) >= this.zOffset)
			{
				// The transform is briefly moved onto the target to build newCameraPos, then
				// restored to oldCameraPos so the glide starts from there.
				this.oldCameraPos = this.transform.position;
				this.transform.position = this.target.position;
				this.oldPos = this.transform.position;
				this.newCameraPos = this.transform.position - rotation * Vector3.forward * this.distance;
				this.newCameraPos.y = cameraHeight;
				if (this.zOffset == 0)
				{
					this.transform.position = this.transform.position - rotation * Vector3.forward * this.distance;
				}
				else
				{
					this.transform.position = this.oldCameraPos;
					this.stepping = true;
				}
			}
		}
		bool stepped = false;
		if (!this.kengdie)
		{
			if (Mathf.Abs(this.oldPos.z - this.target.position.z) >= this.zOffset)
			{
				this.oldCameraPos = this.transform.position;
				this.transform.position = this.target.position;
				this.oldPos = this.transform.position;
				this.newCameraPos = this.transform.position - rotation * Vector3.forward * this.distance;
				this.newCameraPos.y = cameraHeight;
				if (this.zOffset == 0)
				{
					this.transform.position = this.transform.position - rotation * Vector3.forward * this.distance;
				}
				else
				{
					this.transform.position = this.oldCameraPos;
					this.stepping = true;
				}
				stepped = true;
			}
		}
		if (!stepped)
		{
			Vector3 followPosition = this.target.position - rotation * Vector3.forward * this.distance;
			followPosition.y = cameraHeight;
			// During a glide, the end point keeps tracking the target so the glide lands behind
			// where the target is now.
			if (this.stepping)
			{
				this.newCameraPos = followPosition;
			}
			else
			{
				Vector3 position = this.transform.position;
				position.y = followPosition.y;
				this.transform.position = position;
				if (!this.kengdie)
				{
					Vector3 xFollowed = this.transform.position;
					xFollowed.x = followPosition.x;
					this.transform.position = xFollowed;
				}
				else
				{
					Vector3 zFollowed = this.transform.position;
					zFollowed.z = followPosition.z;
					this.transform.position = zFollowed;
				}
			}
		}
		// Height is written last, overriding the y value left by the glide.
		Vector3 finalPosition = this.transform.position;
		finalPosition.y = cameraHeight;
		this.transform.position = finalPosition;
	}

	public virtual void Main()
	{
	}
}

using System;
using UnityEngine;

[Serializable]
public partial class SmoothFollow : MonoBehaviour
{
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
		// Runs in LateUpdate so the target has already moved this frame; with no target the camera
		// stays where it is.
		if (!this.target)
		{
			return;
		}
		Vector3 vector = this.target.position;
		// A range applies only when neither bound is -1; outside an active range the camera does
		// not move at all this frame.
		if (this.zRange.x != -1f && this.zRange.y != -1f)
		{
			if (vector.z < this.zRange.x || vector.z > this.zRange.y)
			{
				return;
			}
		}
		if (this.xRange.x != -1f && this.xRange.y != -1f)
		{
			if (vector.x < this.xRange.x || vector.x > this.xRange.y)
			{
				return;
			}
		}
		float num = this.target.eulerAngles.y;
		float num2 = this.target.position.y + this.height;
		float num3 = this.transform.eulerAngles.y;
		float num4 = this.transform.position.y;
		// Damping times deltaTime is the blend fraction per frame, e.g. 2 * 0.016 = 0.032 of the
		// gap closed each frame at 60 fps.
		num3 = Mathf.LerpAngle(num3, num, this.rotationDamping * Time.deltaTime);
		num4 = Mathf.Lerp(num4, num2, this.heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler(0f, num3, 0f);
		// Snaps the camera behind the target at full height on the first frame so it does not ease
		// in from its scene position.
		if (this.reset)
		{
			this.reset = false;
			this.transform.position = this.target.position - quaternion * Vector3.forward * this.distance;
			Vector3 resetPosition = this.transform.position;
			resetPosition.y = num2;
			num4 = num2;
			this.transform.position = resetPosition;
		}
		if (this.flag && this.zOffset != 0)
		{
			// count runs from 0 to 1 over about 1 / zDamping seconds, e.g. 1 / 1.8 = 0.56 s for
			// the default.
			this.count += this.zDamping * Time.deltaTime;
			this.transform.position = Vector3.Lerp(this.oldCameraPos, this.newCameraPos, this.count);
			if (this.count >= 1f)
			{
				this.flag = false;
				this.count = 0;
			}
		}
		if (this.kengdie)
		{
			// In this mode the step is measured along x; otherwise along z, with zOffset as the
			// step length.
			if (Mathf.Abs(this.oldPos.x - this.target.position.x) >= this.zOffset)
			{
				this.oldCameraPos = this.transform.position;
				this.transform.position = this.target.position;
				this.oldPos = this.transform.position;
				this.newCameraPos = this.transform.position - quaternion * Vector3.forward * this.distance;
				this.newCameraPos.y = num4;
				// A zero zOffset jumps straight to the new spot instead of starting a lerp.
				if (this.zOffset == 0)
				{
					this.transform.position = this.transform.position - quaternion * Vector3.forward * this.distance;
				}
				else
				{
					this.transform.position = this.oldCameraPos;
					this.flag = true;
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
				this.newCameraPos = this.transform.position - quaternion * Vector3.forward * this.distance;
				this.newCameraPos.y = num4;
				if (this.zOffset == 0)
				{
					this.transform.position = this.transform.position - quaternion * Vector3.forward * this.distance;
				}
				else
				{
					this.transform.position = this.oldCameraPos;
					this.flag = true;
				}
				stepped = true;
			}
		}
		if (!stepped)
		{
			Vector3 vector3 = this.target.position - quaternion * Vector3.forward * this.distance;
			vector3.y = num4;
			// While a step lerp runs, only its end point is moved so the lerp tracks the target.
			if (this.flag)
			{
				this.newCameraPos = vector3;
			}
			else
			{
				Vector3 vector2 = this.transform.position;
				vector2.y = vector3.y;
				this.transform.position = vector2;
				if (!this.kengdie)
				{
					Vector3 vector5 = this.transform.position;
					vector5.x = vector3.x;
					this.transform.position = vector5;
				}
				else
				{
					Vector3 vector7 = this.transform.position;
					vector7.z = vector3.z;
					this.transform.position = vector7;
				}
			}
		}
		// Height is always forced to the eased value last, overriding any y set above.
		Vector3 vector9 = this.transform.position;
		vector9.y = num4;
		this.transform.position = vector9;
	}

	public virtual void Main()
	{
	}
}

/*
 * Configures a SmoothFollow from name=value arguments through reflection, then runs one LateUpdate
 * per line of standard input. Each line moves the target, and the camera's resulting position is
 * printed with two decimals.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// Does the engine's part: sets the fields as the Inspector would and runs a frame per input line.
public static class Program
{
	public static void Main(string[] args)
	{
		CultureInfo invariant = CultureInfo.InvariantCulture;
		SmoothFollow camera = new SmoothFollow();
		camera.target = new Transform();
		foreach (string arg in args)
		{
			// Each argument is name=value, and the name must match a public field exactly, for
			// example zOffset=0 or kengdie=true.
			string[] pair = arg.Split('=');
			FieldInfo field = typeof(SmoothFollow).GetField(pair[0]);
			if (field.FieldType == typeof(Vector2))
			{
				// A Vector2 is written as "x,y", so xRange=0,10 gives Vector2(0, 10).
				// Convert.ChangeType cannot build this struct type.
				string[] bounds = pair[1].Split(',');
				field.SetValue(camera, new Vector2(float.Parse(bounds[0], invariant), float.Parse(bounds[1], invariant)));
			}
			else
			{
				field.SetValue(camera, Convert.ChangeType(pair[1], field.FieldType, invariant));
			}
		}
		// The frame length is fixed at 1/60 s before the first frame.
		Time.deltaTime = 1f / 60f;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Each line is "x y z", with an optional fourth value giving the target's yaw in
			// degrees.
			float[] frame = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), s => float.Parse(s, invariant));
			camera.target.position = new Vector3(frame[0], frame[1], frame[2]);
			if (frame.Length > 3)
			{
				camera.target.eulerAngles = new Vector3(0f, frame[3], 0f);
			}
			camera.LateUpdate();
			Vector3 position = camera.transform.position;
			Console.WriteLine(string.Format(invariant, "{0:F2} {1:F2} {2:F2}", position.x, position.y, position.z));
		}
	}
}

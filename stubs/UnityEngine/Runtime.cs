// Stand-in for the Unity engine: input, time, the log and the inspector's attributes.
using System;

namespace UnityEngine
{
	public static class Input
	{
		internal static bool mouseDown;

		/// <summary>True in the frame that the host presses the left button (0).</summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}
	}

	public static class Time
	{
		/// <summary>0 stops physics, Invoke timers and timed Destroys.</summary>
		public static float timeScale = 1f;

		/// <summary>Scaled seconds since the host's first frame.</summary>
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}
}

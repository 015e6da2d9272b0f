// Stand-in for Unity's Time (plain: the clocks advance only when the host runs a frame).
namespace UnityEngine
{
	public sealed class Time
	{
		static double s_Time, s_Real;

		public static float deltaTime { get; private set; }
		// FixedUpdate runs once per frame, so its step is the frame's.
		public static float fixedDeltaTime { get { return deltaTime; } }
		public static float time { get { return (float)s_Time; } }
		public static float realtimeSinceStartup { get { return (float)s_Real; } }
		public static int frameCount { get; private set; }

		internal static void Advance(float dt)
		{
			frameCount++;
			s_Real += dt;
			deltaTime = dt;
			s_Time += deltaTime;
		}

		internal static void ResetState()
		{
			s_Time = s_Real = 0;
			deltaTime = 0f;
			frameCount = 0;
		}
	}
}

// A plain stand-in for the game engine's input, time, screen and quality settings, with only the
// members that the scripts and the example call.

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		private static Touch[] current = new Touch[0];

		public static int touchCount => current.Length;
		public static Touch[] touches => (Touch[])current.Clone();
		public static Vector3 mousePosition { get; private set; }

		public static Touch GetTouch(int index) => current[index];

		/// <summary>Takes this frame's touches; each one's deltaPosition is its move since the same touch's position the frame before.</summary>
		internal static void Feed(Touch[] frame)
		{
			for (int i = 0; i < frame.Length; i++)
			{
				bool moved = frame[i].phase != TouchPhase.Began && i < current.Length;
				frame[i].deltaPosition = moved ? frame[i].position - current[i].position : new Vector2(0, 0);
			}
			if (frame.Length > 0)
			{
				mousePosition = frame[0].position;
			}
			current = frame;
		}
	}

	public static class Time
	{
		public static float deltaTime => 1f / 60;
	}

	public static class Screen
	{
		public static int width => 1920;
		public static int height => 1080;
	}

	public static class QualitySettings
	{
		public static string[] names => new[] { "Low", "Medium", "High" };

		/// <summary>The game runs at the highest level.</summary>
		public static int GetQualityLevel() => names.Length - 1;
	}
}

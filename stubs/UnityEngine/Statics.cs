// Unity engine stand-in: the static services the scripts call. Nothing opens a browser or quits by itself:
// OpenURL and Quit print, and Quit tells the host to end.
using System;

namespace UnityEngine
{
	public static class Application
	{
		// the app id that the host sets
		public static string identifier { get; set; }
		public static int loadedLevel { get; internal set; }

		// at the end of the frame
		public static void LoadLevel(int index) => Player.nextLevel = index;

		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

		public static void Quit()
		{
			Debug.Log("Quit");
			Player.quit = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		// 30 frames a second, scaled
		public static float deltaTime => timeScale / Player.FramesPerSecond;
	}

	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool GetMouseButtonUp(int button) => button == 0 && Player.released;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// excludes the maximum
		public static int Range(int min, int max) => random.Next(min, max);
	}
}

// Stand-in for the game engine's static services: GUI, input, screen, time, levels and random numbers.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;

		// What the current GUI pass drew, for the host to read.
		public static readonly List<string> labels = new List<string>();

		public static readonly List<string> windows = new List<string>();

		public static void Label(Rect position, string text)
		{
			labels.Add(text);
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			windows.Add(text);
			func(id);
			return clientRect;
		}
	}

	public static class GUILayout
	{
		// The button that the host clicked in this frame's GUI pass.
		public static string clicked;

		public static bool Button(string text)
		{
			return text == clicked;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;

		// What the host pressed for the next frame; a press lasts that one frame.
		public static readonly HashSet<int> buttons = new HashSet<int>();

		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetMouseButton(int button)
		{
			return buttons.Contains(button);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return buttons.Contains(button);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width = 1024;

		public static int height = 768;
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static bool quitRequested;

		internal static string pending;

		// The level loads at the end of the frame.
		public static void LoadLevel(string name)
		{
			pending = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)source.NextDouble() * (max - min);
		}
	}
}

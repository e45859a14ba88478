// A stand-in for the Unity engine: the active scene and its objects, UI text, and UnityScript's Array.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		// The objects in the active scene; empty after LoadScene, for the host to lay out the new one.
		public static List<GameObject> objects = new List<GameObject>();
		static Scene active;

		public static Scene GetActiveScene()
		{
			return active;
		}

		/// <summary>
		/// Clears at once; Unity loads on the next frame.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			active.name = sceneName;
			objects.Clear();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityScript.Lang
{
	public class Array : List<object>
	{
		public void Push(object value)
		{
			Add(value);
		}
	}
}

// Stand-in for the Unity engine: only the members that the scripts call.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture : Object
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0), one = new Vector3(1, 1, 1);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Application
	{
		public static string persistentDataPath = AppContext.BaseDirectory;
	}

	public class Transform
	{
		public Vector3 localPosition, localEulerAngles;
		public Vector3 localScale = Vector3.one;
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();
		public bool activeSelf = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject = new GameObject();
		public Transform transform { get { return gameObject.transform; } }

		// Calls the named method, private or not, as the engine does.
		public void SendMessage(string methodName)
		{
			// Only this script is searched, and a missing method is skipped silently. Unity
			// searches every script on the GameObject and logs an error when none receives the
			// message.
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, null);
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".txt"))
				return new TextAsset { name = path, text = File.ReadAllText(file + ".txt") };
			if (File.Exists(file + ".png"))
				return new Texture { name = path };
			return null;
		}
	}
}

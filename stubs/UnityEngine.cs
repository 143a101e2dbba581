// A stand-in for Unity's engine (UnityEngine.dll), which can't run here: it holds only the members that
// PlayerPrefsToFile.cs calls, so the script builds and runs outside Unity. It is not Unity.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// A per-user folder for this program, created if missing, with no trailing slash.
		/// </summary>
		public static string persistentDataPath
		{
			get
			{
				var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), AppDomain.CurrentDomain.FriendlyName);
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>
		/// Prints plainly, unlike Unity, which logs it as a warning.
		/// </summary>
		public static void LogWarning(object message)
		{
			Console.WriteLine(message);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}
}

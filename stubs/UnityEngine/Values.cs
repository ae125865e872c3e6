// Plain stand-in for the Unity engine: math, settings, input, saved values and the components that
// only keep values (no rendering, no audio).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}

		// Turns about z, then x, then y, as Unity does.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(new Vector3(0f, 1f, 0f), y) * Axis(new Vector3(1f, 0f, 0f), x) * Axis(new Vector3(0f, 0f, 1f), z);
		}

		static Quaternion Axis(Vector3 axis, float degrees)
		{
			float half = degrees * Mathf.Deg2Rad / 2f;
			Vector3 v = axis * MathF.Sin(half);
			return new Quaternion(v.x, v.y, v.z, MathF.Cos(half));
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x, a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Quaternion turned = rotation * new Quaternion(point.x, point.y, point.z, 0f) * Inverse(rotation);
			return new Vector3(turned.x, turned.y, turned.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public override string ToString()
		{
			return FormattableString.Invariant($"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})");
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f;

		// A critically damped spring that reaches target in about smoothTime.
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			float omega = 2f / Math.Max(0.0001f, smoothTime);
			float x = omega * Time.deltaTime;
			float decay = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float temp = (currentVelocity + omega * change) * Time.deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			return target + (change + temp) * decay;
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		// The maximum is excluded.
		public static int Range(int min, int max)
		{
			return min < max ? generator.Next(min, max) : min;
		}

		// Both ends are included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * generator.Next(16777217) / 16777216f;
		}
	}

	public static class Time
	{
		/// <summary>
		/// A fixed step in this stub; in Unity, deltaTime is read-only and measures the last frame.
		/// </summary>
		public static float deltaTime = 0.02f;
		public static float time;
	}

	public static class Screen
	{
		/// <summary>
		/// Settable here so the host can choose a size; Unity's Screen.width and Screen.height are
		/// read-only.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public static class QualitySettings
	{
		public static int vSyncCount = 1;
	}

	// Kept in a file in the working directory, so values outlive the program.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			return File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();
		}

		public static int GetInt(string key)
		{
			return Read().GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application
	{
		public static bool isPlaying;
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel(int index)
		{
			Player.requested = index;
		}

		public static void LoadLevel(string name)
		{
			Player.requested = Player.IndexOf(name);
		}

		public static void Quit()
		{
			// Only clears isPlaying here, which the host's loop checks; a Unity player closes the
			// application instead.
			isPlaying = false;
		}
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path, Type systemTypeInstance)
		{
			return assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		/// <summary>
		/// Does nothing in this stub; Unity unloads assets that nothing references and returns an
		/// AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class Input
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();

		public static float GetAxis(string axisName)
		{
			return axes.GetValueOrDefault(axisName);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return down.Contains(buttonName);
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		public static void PressButton(string buttonName)
		{
			pressed.Add(buttonName);
		}

		internal static void NextFrame()
		{
			down = pressed;
			pressed = new HashSet<string>();
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Only records parameter values and layer weights here; Unity's Animator drives animation
	/// states from them.
	/// </summary>
	public class Animator : Behaviour
	{
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public Dictionary<int, float> layerWeights = new Dictionary<int, float>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public void SetLayerWeight(int layerIndex, float weight)
		{
			layerWeights[layerIndex] = weight;
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}
}

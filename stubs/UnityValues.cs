// Stand-in for the Unity engine (UnityEngine): the value types, maths and meshes that the scripts call, with only
// the members they use. It is not the engine; it lets the scripts run under .NET.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1)
		{
		}

		public static Color white
		{
			get { return new Color(1, 1, 1); }
		}

		public static Color black
		{
			get { return new Color(0, 0, 0); }
		}

		public static implicit operator Color32(Color c)
		{
			return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
		}

		private static byte ToByte(float value)
		{
			return (byte)System.Math.Round(System.Math.Clamp(value, 0f, 1f) * 255f);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}

		public override string ToString()
		{
			return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * System.Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		/// <summary>
		/// A float from min to max, both included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * generator.Next(int.MaxValue) / (float)(int.MaxValue - 1);
		}

		/// <summary>
		/// An int from min to max, max excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public class AnimationCurve
	{
		private float timeStart;
		private float valueStart;
		private float timeEnd;
		private float valueEnd;

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve { timeStart = timeStart, valueStart = valueStart, timeEnd = timeEnd, valueEnd = valueEnd };
		}

		/// <summary>
		/// Clamped to the curve's ends.
		/// </summary>
		public float Evaluate(float time)
		{
			return Mathf.Lerp(valueStart, valueEnd, (time - timeStart) / (timeEnd - timeStart));
		}
	}

	public class Mesh : Object
	{
		private Color32[] colors = new Color32[0];

		/// <summary>
		/// Getting gives a copy of the colours and setting stores a copy, as in Unity.
		/// </summary>
		public Color32[] colors32
		{
			get { return (Color32[])colors.Clone(); }
			set { colors = (Color32[])value.Clone(); }
		}

		internal Mesh Copy()
		{
			return new Mesh { colors = colors };
		}
	}

	public class MeshFilter : Component
	{
		private Mesh filterMesh = new Mesh();

		public Mesh mesh
		{
			get { return filterMesh; }
			set { filterMesh = value; }
		}

		internal override Component Copy()
		{
			MeshFilter copy = (MeshFilter)base.Copy();
			copy.filterMesh = filterMesh.Copy();
			return copy;
		}
	}
}

// Stand-in for Unity's UnityEngine, which can't be had here: the vector, rotation, ray, plane, rect
// and matrix members that the game's scripts and the host in exemplo/ call, with the math done for real.
using System;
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

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		// As in Unity, a vector too short to normalise gives the zero vector.
		public Vector3 normalized
		{
			get { return magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3(0, 0, 0); }
		}

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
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
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	// Kept as Euler angles in degrees and applied in Unity's order: z (roll), then x (pitch), then
	// y (yaw).
	public struct Quaternion
	{
		Vector3 angulos;

		public static Quaternion identity
		{
			get { return new Quaternion(); }
		}

		public Vector3 eulerAngles
		{
			get { return new Vector3(Volta(angulos.x), Volta(angulos.y), Volta(angulos.z)); }
			set { angulos = value; }
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			Quaternion rotacao = new Quaternion();
			rotacao.angulos = new Vector3(x, y, z);
			return rotacao;
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			float horizontal = (float)Math.Sqrt(forward.x * forward.x + forward.z * forward.z);
			return Euler(Graus(Math.Atan2(-forward.y, horizontal)), Graus(Math.Atan2(forward.x, forward.z)), 0);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			double x = rotation.angulos.x * Math.PI / 180;
			double y = rotation.angulos.y * Math.PI / 180;
			double z = rotation.angulos.z * Math.PI / 180;
			double px = point.x * Math.Cos(z) - point.y * Math.Sin(z);
			double py = point.x * Math.Sin(z) + point.y * Math.Cos(z);
			double pz = py * Math.Sin(x) + point.z * Math.Cos(x);
			py = py * Math.Cos(x) - point.z * Math.Sin(x);
			return new Vector3((float)(px * Math.Cos(y) + pz * Math.Sin(y)), (float)py, (float)(pz * Math.Cos(y) - px * Math.Sin(y)));
		}

		static float Volta(float graus)
		{
			float resto = graus % 360;
			return resto < 0 ? resto + 360 : resto;
		}

		static float Graus(double radianos)
		{
			return (float)(radianos * 180 / Math.PI);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 GetPoint(float distance)
		{
			return origin + direction * distance;
		}
	}

	public struct Plane
	{
		public Vector3 normal;
		public float distance;

		public Plane(Vector3 inNormal, Vector3 inPoint)
		{
			normal = inNormal.normalized;
			distance = -Vector3.Dot(normal, inPoint);
		}

		// False where the ray runs along the plane or points away from it.
		public bool Raycast(Ray ray, out float enter)
		{
			float cosseno = Vector3.Dot(ray.direction, normal);
			enter = 0;
			if(Math.Abs(cosseno) < 1e-6f)
				return false;
			enter = -(Vector3.Dot(ray.origin, normal) + distance) / cosseno;
			return enter > 0;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, width, height);
		}
	}

	// Kept as its three axes and its translation, which is all that a TRS matrix holds.
	public struct Matrix4x4
	{
		Vector3 eixoX;
		Vector3 eixoY;
		Vector3 eixoZ;
		Vector3 posicao;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Matrix4x4 matriz = new Matrix4x4();
			matriz.eixoX = q * new Vector3(s.x, 0, 0);
			matriz.eixoY = q * new Vector3(0, s.y, 0);
			matriz.eixoZ = q * new Vector3(0, 0, s.z);
			matriz.posicao = pos;
			return matriz;
		}

		public Vector3 MultiplyPoint3x4(Vector3 point)
		{
			return eixoX * point.x + eixoY * point.y + eixoZ * point.z + posicao;
		}
	}
}

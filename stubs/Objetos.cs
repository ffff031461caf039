// Stand-in for Unity's UnityEngine, which can't be had here: the objects and components that the
// game's scripts call, and what the host in exemplo/ needs to build a scene and send its messages.
// No physics and no rendering run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		List<Component> componentes = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}

		public T GetComponent<T>() where T : Component
		{
			return componentes.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return componentes.OfType<T>().ToArray();
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		// Calls the method of that name, public or not, on each component that has it, as Unity
		// sends its messages; none is required to have it.
		public void SendMessage(string methodName, object value = null)
		{
			foreach(Component componente in componentes)
			{
				MethodInfo metodo = componente.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(metodo != null)
					metodo.Invoke(componente, BindingFlags.DoNotWrapExceptions, null, metodo.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}

		public Collider collider
		{
			get { return gameObject.collider; }
		}

		public Animation animation
		{
			get { return gameObject.animation; }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		// In the object's own frame, as Unity's Translate moves by default.
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}
	}

	// A force only adds to the velocity, which the body keeps; a kinematic body takes none.
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
		public Vector3 velocity;

		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}

		public void AddForce(float x, float y, float z)
		{
			if(!isKinematic)
				velocity = velocity + new Vector3(x, y, z);
		}
	}

	public class Texture
	{
		public string name;
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	// tocando: the clip that the last CrossFade asked for.
	public class Animation : Component
	{
		public string tocando;

		public void CrossFade(string animation)
		{
			tocando = animation;
		}
	}

	public class GUISkin
	{
	}

	public class Camera : Component
	{
		public static Camera main;
		public float fieldOfView = 60;

		// The pixel is counted from the bottom left, as Input.mousePosition is.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float alto = (float)Math.Tan(fieldOfView * Math.PI / 360);
			float largo = alto * Screen.width / Screen.height;
			Vector3 direcao = new Vector3((position.x * 2 / Screen.width - 1) * largo, (position.y * 2 / Screen.height - 1) * alto, 1);
			return new Ray(transform.position, transform.rotation * direcao);
		}
	}
}

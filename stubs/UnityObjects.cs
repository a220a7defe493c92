// Stand-in for the Unity engine (UnityEngine): the objects, components and game objects that the scripts call,
// with only the members they use. It is not the engine; it lets the scripts run under .NET.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		private string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// Clones a game object into a new root object, each component copied field by field.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return ((GameObject)original).Clone();
		}

		public static void Destroy(Object obj)
		{
			obj.Remove();
		}

		internal virtual void Remove()
		{
			destroyed = true;
		}

		/// <summary>
		/// A destroyed object equals null, as in Unity.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aIsNull = a is null || a.destroyed;
			bool bIsNull = b is null || b.destroyed;
			if (aIsNull || bIsNull)
			{
				return aIsNull && bIsNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}

		internal override void Remove()
		{
			base.Remove();
			owner.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken;
		internal bool started;

		internal override Component Copy()
		{
			Behaviour copy = (Behaviour)base.Copy();
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class MeshCollider : Component
	{
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class SerializeField : System.Attribute
	{
	}

	public sealed class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform is not null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value is not null)
				{
					value.children.Add(this);
				}
			}
		}

		/// <summary>
		/// Own scale times the parents' scales.
		/// </summary>
		public Vector3 lossyScale
		{
			get
			{
				Vector3 parentScale = parentTransform is null ? new Vector3(1, 1, 1) : parentTransform.lossyScale;
				return new Vector3(localScale.x * parentScale.x, localScale.y * parentScale.y, localScale.z * parentScale.z);
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		internal bool activeInHierarchy
		{
			get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Calls Awake at once, or at activation when the object is inactive, as Unity does.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			Wake();
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		/// <summary>
		/// Deactivating calls OnDisable on the behaviours of this object and of its active children.
		/// </summary>
		public void SetActive(bool value)
		{
			if (!value && activeInHierarchy)
			{
				Disable();
			}
			active = value;
			Wake();
		}

		/// <summary>
		/// Calls the method on every behaviour of the object, enabled or not.
		/// </summary>
		public void SendMessage(string methodName)
		{
			Send(methodName, new object[0]);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, new object[] { value });
		}

		/// <summary>
		/// The first active object of that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
		}

		private void Send(string methodName, object[] arguments)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is Behaviour)
				{
					Engine.Call(component, methodName, arguments);
				}
			}
		}

		private void Attach(Component component)
		{
			component.owner = this;
			components.Add(component);
			if (component is Behaviour behaviour)
			{
				Engine.behaviours.Add(behaviour);
			}
		}

		private void Wake()
		{
			if (!activeInHierarchy)
			{
				return;
			}
			foreach (Component component in components.ToArray())
			{
				if (component is Behaviour behaviour && !behaviour.awoken)
				{
					behaviour.awoken = true;
					Engine.Call(behaviour, "Awake");
				}
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.Wake();
			}
		}

		private void Disable()
		{
			foreach (Component component in components.ToArray())
			{
				if (component is Behaviour behaviour && behaviour.enabled)
				{
					Engine.Call(behaviour, "OnDisable");
				}
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.active)
				{
					child.gameObject.Disable();
				}
			}
		}

		internal GameObject Clone()
		{
			GameObject copy = new GameObject(name + "(Clone)");
			copy.active = active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			for (int i = 1; i < components.Count; i++)
			{
				copy.Attach(components[i].Copy());
			}
			copy.Wake();
			return copy;
		}

		internal override void Remove()
		{
			destroyed = true;
			foreach (Component component in components)
			{
				component.destroyed = true;
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.Remove();
			}
			transform.parent = null;
			Engine.objects.Remove(this);
		}
	}
}

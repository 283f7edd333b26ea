// Stand-in for the Unity engine (UnityEngine.dll), which these machines lack: the object model.
// Objects, components, game objects and transforms, with the engine's fake null and deferred Destroy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Unity's object model in plain managed form: each GameObject registers itself with Host when
	/// constructed and holds its Transform as component zero, and components forward their
	/// properties to that owner. Awake, deferred Destroy, searches and messages all go through
	/// Host's lists, and destroyed objects compare equal to null.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object obj)
		{
			if (obj != null) Host.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			// Sets the flag on any object, root or child, whereas Unity honours it only for root
			// objects and warns otherwise.
			if (go != null) go.keptOnLoad = true;
		}

		static bool IsNull(Object obj) { return ReferenceEquals(obj, null) || obj.destroyed; }

		public static implicit operator bool(Object obj) { return !IsNull(obj); }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Collider collider { get { return owner.collider; } }
		public AudioSource audio { get { return owner.audio; } }
		public Animation animation { get { return owner.animation; } }
		public GUITexture guiTexture { get { return owner.guiTexture; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component GetComponentInChildren(Type type) { return owner.GetComponentInChildren(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool keptOnLoad;

		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public bool activeInHierarchy
		{
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// the host attaches scripts as Unity does; Awake runs at once on an active object
		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			if (activeInHierarchy) Host.Awake(component);
			return component;
		}

		T Attach<T>(T component) where T : Component
		{
			component.owner = this;
			components.Add(component);
			return component;
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Host.AwakeAll(this);
		}

		/// <summary>
		/// Names are compared whole, so Unity's reading of a slash as a hierarchy path is absent.
		/// </summary>
		public static GameObject Find(string name) { return Host.Active().Find(go => go.name == name); }
		/// <summary>
		/// An undefined tag just gives null here, while Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Host.Active().Find(go => go.tag == tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Active().FindAll(go => go.tag == tag).ToArray(); }

		public Component GetComponent(Type type) { return components.Find(c => !c.destroyed && type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return components.Find(c => !c.destroyed && c.GetType().Name == type); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() where T : Component { return components.FindAll(c => !c.destroyed && c is T).ConvertAll(c => (T)c).ToArray(); }

		public Component GetComponentInChildren(Type type)
		{
			Component[] found = GetComponentsInChildren(type);
			return found.Length > 0 ? found[0] : null;
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (GameObject go in Host.Family(this))
				if (go.activeInHierarchy) found.AddRange(go.components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)));
			return found.ToArray();
		}

		public void SendMessage(string methodName) { Broadcast(methodName, null, false, SendMessageOptions.RequireReceiver, false); }
		public void SendMessage(string methodName, object value) { Broadcast(methodName, value, true, SendMessageOptions.RequireReceiver, false); }
		public void BroadcastMessage(string methodName) { Broadcast(methodName, null, false, SendMessageOptions.RequireReceiver, true); }
		public void BroadcastMessage(string methodName, object parameter) { Broadcast(methodName, parameter, true, SendMessageOptions.RequireReceiver, true); }
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { Broadcast(methodName, parameter, true, options, true); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { Broadcast(methodName, null, false, options, true); }

		// to the object, and with children to all below it; inactive objects get no messages
		void Broadcast(string methodName, object value, bool hasValue, SendMessageOptions options, bool children)
		{
			List<GameObject> targets = children ? Host.Family(this) : new List<GameObject> { this };
			Host.Send(targets.FindAll(go => go.activeInHierarchy), methodName, value, hasValue, options);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			// The local position and rotation are kept, so the world pose shifts, unlike Unity's
			// parent setter, which keeps the world pose.
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			// No scale is stored, so positions ignore it, unlike Unity, which applies the parents'
			// scale.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward
		{
			get { return rotation * new Vector3(0, 0, 1); }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
	}
}

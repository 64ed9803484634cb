// Stands in for the Unity engine: scene objects, components and messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		/// <summary>
		/// A tag not defined in the project is stored as given here, unlike Unity, which throws
		/// when such a tag is set.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = Attach(new Transform());
			Host.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Unlike Unity, deactivating here calls no OnDisable and activating calls no OnEnable;
		/// activation only runs Awake for scripts not yet awake.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (value) Host.AwakeTree(this);
		}

		T Attach<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// The new() constraint belongs to this stub; Unity's AddComponent&lt;T&gt; requires only
		/// that T is a Component.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = Attach(new T());
			if (c is UI.Graphic && !(transform is RectTransform)) {
				// a UI component brings a RectTransform in place of the Transform, as in Unity
				Transform old = transform;
				RectTransform rt = new RectTransform { localPosition = old.localPosition, localRotation = old.localRotation, localScale = old.localScale };
				rt.gameObject = this;
				foreach (Transform child in old.children.ToArray()) child.parent = rt;
				rt.parent = old.parent;
				old.parent = null;
				components[0] = rt;
				transform = rt;
			}
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T GetComponentInChildren<T>()
		{
			T c = GetComponent<T>();
			if (c != null) return c;
			foreach (Transform child in transform.children) {
				if (!child.gameObject.activeInHierarchy) continue;
				c = child.gameObject.GetComponentInChildren<T>();
				if (c != null) return c;
			}
			return default;
		}

		// calls the method, public or not, on each script of the object
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) {
				MethodInfo m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(x => x.Name == methodName && x.GetParameters().Length <= 1)
					.OrderBy(x => x.GetParameters().Length == (value == null ? 0 : 1) ? 0 : 1).FirstOrDefault();
				if (m == null) continue;
				received = true;
				Host.Invoke(b, m, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException($"SendMessage {methodName} has no receiver on {name}");
		}

		// by name, or by a path of parent and child names; active objects only
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			foreach (GameObject g in Host.objects) {
				if (!g.activeInHierarchy) continue;
				Transform t = g.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.gameObject.name == parts[i]) {
					t = t.parent;
					i--;
				}
				if (i < 0) return g;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage(methodName, value, options);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine(System.Collections.IEnumerator routine) => Host.StartCoroutine(this, routine);
		public void Invoke(string methodName, float time) => Host.AddInvoke(this, methodName, time);
		public void CancelInvoke() => Host.CancelInvoke(this);
		public static void print(object message) => Debug.Log(message);
	}
}

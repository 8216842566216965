// Plain stand-in for the Unity engine: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	public class ExecuteAlwaysAttribute : Attribute { }

	public static class Mathf {
		public static int Max(int a, int b) => Math.Max(a, b);
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => default;
		/// <summary>
		/// Indexes other than 0 and 1 all reach z here, whereas Unity throws outside 0 to 2.
		/// </summary>
		public float this[int i] {
			get => i == 0 ? x : i == 1 ? y : z;
			set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Bounds {
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
	}

	public class GameObject {
		public Transform transform;
		public bool activeSelf = true;
		public GameObject() => AddComponent<Transform>();
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			if (component is Transform t) transform = t;
			// Only Awake runs here; Unity also calls OnEnable when the object is active.
			component.SendMessage("Awake");
			return component;
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		/// <summary>
		/// Calls the method on this component alone, doing nothing if it is absent; Unity calls it
		/// on every MonoBehaviour of the object.
		/// </summary>
		public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		List<Transform> children = new();
		Transform parent;
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public void SetParent(Transform p) {
			parent?.children.Remove(this);
			(parent = p)?.children.Add(this);
		}
	}

	// Sized by localScale around position; no rotation.
	public class RectTransform : Transform {
		public void GetWorldCorners(Vector3[] corners) {
			for (int i = 0; i < 4; i++)
				corners[i] = position + new Vector3(i < 2 ? -localScale.x : localScale.x, i % 3 == 0 ? -localScale.y : localScale.y, 0) * 0.5f;
		}
	}

	public class Renderer : Component { public Bounds localBounds; }
}

// Stand-in for Unity's UnityEngine.GameObject (no Unity runs here): components, activation and cloning.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform in this stub; a new GameObject in Unity gets a
			// plain Transform.
			transform = AddComponent<RectTransform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
			{
				return;
			}
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			Engine.ActiveChanged(this, wasActive);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
			{
				if (!components.Any(required.type.IsInstanceOfType))
				{
					AddComponent(required.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour && activeInHierarchy)
			{
				behaviour.Enable();
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			if (!activeInHierarchy)
			{
				return new T[0];
			}
			return components.OfType<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		internal GameObject Clone()
		{
			var copies = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(copies);
			foreach (Component component in copies.Values.OfType<Component>())
			{
				for (Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
				{
					// This walk remaps private fields too; Unity's Instantiate copies only
					// serialized fields.
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(component);
						if (value is Object original && copies.ContainsKey(original))
						{
							field.SetValue(component, copies[original]);
						}
						else if (value is UnityEventBase unityEvent)
						{
							// Listeners added at run time are copied and rebound to the clone
							// here; Unity's Instantiate carries over only persistent, serialized
							// listeners.
							field.SetValue(component, unityEvent.Clone(copies));
						}
					}
				}
			}
			copy.SetActive(activeSelf);
			return copy;
		}

		private GameObject CloneTree(Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(name) { activeSelf = false };
			copies[this] = copy;
			copy.components.Clear();
			foreach (Component component in components)
			{
				Component componentCopy = component.Clone(copy);
				copy.components.Add(componentCopy);
				copies[component] = componentCopy;
			}
			copy.transform = (Transform)copies[transform];
			copy.transform.children = new List<Transform>();
			copy.transform.parentTransform = null;
			foreach (Transform child in transform.children)
			{
				GameObject childCopy = child.gameObject.CloneTree(copies);
				childCopy.activeSelf = child.gameObject.activeSelf;
				childCopy.transform.parentTransform = copy.transform;
				copy.transform.children.Add(childCopy.transform);
			}
			return copy;
		}
	}
}

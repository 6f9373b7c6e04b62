// Stand-in for the Unity engine's player loop (no Unity runs here). The host builds a scene with the stand-ins,
// steps it with RunFrame (1/30 s of game time, no real waiting) and tears it down with Reset.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Prime31.MessageKit;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static int frameCount;

		public static void RunFrame()
		{
			frameCount++;
			Time.deltaTime = FrameTime;
			Time.time = frameCount * FrameTime;
			Input.NextFrame();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started && IsLive(behaviour))
				{
					behaviour.started = true;
					if (behaviour.Call("Start") is IEnumerator routine)
					{
						behaviour.StartCoroutine(routine);
					}
				}
			}
			Send("Update");
			foreach (Coroutine coroutine in coroutines.ToList())
			{
				if (coroutines.Contains(coroutine) && Time.time >= coroutine.wakeTime)
				{
					coroutine.MoveNext();
				}
			}
			Send("LateUpdate");
			GUI.labels.Clear();
			// OnGUI is sent once per frame here; Unity can call it several times per frame, once
			// for each GUI event such as layout and repaint.
			Send("OnGUI");
		}

		public static void Reset()
		{
			foreach (GameObject root in objects.Where(gameObject => gameObject.transform.parent == null).ToList())
			{
				Object.Destroy(root);
			}
			coroutines.Clear();
			frameCount = 0;
			Time.Reset();
			Input.Reset();
			Screen.Reset();
			Application.Reset();
			PlayerPrefs.Unload();
			GUI.labels.Clear();
			MessageKit.Clear();
			DOTween.Clear();
		}

		internal static void ActiveChanged(GameObject root, bool wasActive)
		{
			bool active = root.activeInHierarchy;
			if (active == wasActive)
			{
				return;
			}
			foreach (GameObject gameObject in Tree(root, false).ToList())
			{
				foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
				{
					if (active)
					{
						behaviour.Enable();
					}
					else
					{
						behaviour.Disable();
					}
				}
			}
		}

		internal static void Destroy(GameObject root)
		{
			List<GameObject> tree = Tree(root, true).ToList();
			List<MonoBehaviour> behaviours = tree.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(IsLive).ToList())
			{
				behaviour.Disable();
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => behaviour.awoken))
			{
				behaviour.Call("OnDestroy");
			}
			root.transform.parentTransform?.children.Remove(root.transform);
			foreach (GameObject gameObject in tree)
			{
				gameObject.destroyed = true;
				gameObject.components.ForEach(component => component.destroyed = true);
				objects.Remove(gameObject);
			}
		}

		private static IEnumerable<GameObject> Tree(GameObject root, bool inactiveToo)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToList())
			{
				if (inactiveToo || child.gameObject.activeSelf)
				{
					foreach (GameObject gameObject in Tree(child.gameObject, inactiveToo))
					{
						yield return gameObject;
					}
				}
			}
		}

		private static bool IsLive(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
		}

		private static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(gameObject => gameObject.activeInHierarchy).SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();
		}

		private static void Send(string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.started && IsLive(behaviour))
				{
					behaviour.Call(message);
				}
			}
		}
	}
}

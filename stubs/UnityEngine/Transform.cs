// Stand-in for Unity's UnityEngine.Transform (no Unity runs here): the hierarchy of objects.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// worldPositionStays is ignored, as this stub keeps no positions.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			bool wasActive = gameObject.activeInHierarchy;
			parentTransform?.children.Remove(this);
			parentTransform = parent;
			parent?.children.Add(this);
			Engine.ActiveChanged(gameObject, wasActive);
		}
	}
}

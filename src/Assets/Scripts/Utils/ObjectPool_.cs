/*
 * A generic form of the pool that stores and returns the T component of each prefab copy. A copy
 * is reused once its object is inactive in the hierarchy; when all are active, a new copy is added
 * if expand is set, and otherwise null is returned.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool<T> : MonoBehaviour where T : Component
{
	public GameObject pooledObject;
	public Transform parent;
	public int startCount = 10;
	public bool expand = true;

	private List<T> pool;

	private void Awake()
	{
		pool = new List<T>();

		for (int i = 0; i < startCount; i++)
		{
			pool.Add(createObject());
		}
	}

	protected T createObject()
	{
		GameObject obj = Instantiate(pooledObject);
		if (parent != null)
		{
			obj.transform.parent = parent;
		}
		obj.SetActive(false);
		// GetComponent looks only on the copy's root object, so the prefab's root must carry T.
		return obj.GetComponent<T>();
	}

	public T Obtain()
	{
		for (int i = 0; i < pool.Count; i++)
		{
			if (!pool[i].gameObject.activeInHierarchy)
			{
				return pool[i];
			}
		}

		if (expand)
		{
			T obj = createObject();
			pool.Add(obj);
			return obj;
		}
		else
		{
			return null;
		}
	}
}

/*
 * Pre-creates inactive copies of a prefab and hands out the first one that is not active in the
 * hierarchy. Callers activate the copy themselves and deactivate it to return it. When every copy
 * is in use, Obtain creates another if expand is set and otherwise returns null.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool : MonoBehaviour
{
	public GameObject pooledObject;
	public Transform parent;
	public int startCount = 10;
	public bool expand = true;

	private List<GameObject> pool;

	private void Awake()
	{
		pool = new List<GameObject>();

		for(int i = 0; i < startCount; i++)
		{
			pool.Add(createObject());
		}
	}

	protected GameObject createObject()
	{
		GameObject obj = Instantiate(pooledObject);
		if (parent != null)
		{
			obj.transform.parent = parent;
		}
		obj.SetActive(false);
		return obj;
	}

	public GameObject Obtain()
	{
		for(int i = 0; i < pool.Count; i++)
		{
			if (!pool[i].activeInHierarchy)
			{
				return pool[i];
			}
		}

		if (expand)
		{
			GameObject obj = createObject();
			pool.Add(obj);
			return obj;
		}
		else
		{
			return null;
		}
	}
}

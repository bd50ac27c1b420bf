/*
 * Pre-creates inactive copies of each configured prefab and hands them out by tag, so callers such
 * as CoinGuest reuse objects instead of creating new ones. Awake publishes the instance and Start
 * fills the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPooler : MonoBehaviour
{
	public static ObjectPooler sharedInstance;
	public List<ObjectPoolItem> itemsToPool;
	public List<GameObject> pooledObjects;

	void Awake()
	{
		// Set in Awake, before the pool itself is built in Start.
		sharedInstance = this;
	}

	void Start()
	{
		pooledObjects = new List<GameObject>();
		foreach (ObjectPoolItem item in itemsToPool)
		{
			for (int i = 0; i < item.amountToPool; i++)
			{
				GameObject obj = Instantiate(item.objectToPool);
				obj.transform.SetParent(transform, false);
				obj.SetActive(false);
				pooledObjects.Add(obj);
			}
		}
	}

	public GameObject GetPooledObject(string tag,Transform parent = null)
	{
		for (int i = 0; i < pooledObjects.Count; i++)
		{
			// Returns the first inactive object with a matching tag. It is still inactive when
			// returned; activating it is the caller's job, and that is also what marks it as in
			// use.
			if (!pooledObjects[i].activeInHierarchy && pooledObjects[i].tag == tag)
			{
				// With no parent given, a reused object keeps its current parent.
				if(parent !=null)
					pooledObjects[i].transform.SetParent(parent,false);
				return pooledObjects[i];
			}
		}
		foreach (ObjectPoolItem item in itemsToPool)
		{
			if (item.objectToPool.tag == tag)
			{
				// When no free object exists, the first matching item that allows growth adds one
				// more copy to the pool. If no matching item allows growth, null is returned and
				// the caller has to handle it.
				if (item.shouldExpand)
				{
					GameObject obj = Instantiate(item.objectToPool);
					if(parent !=null)
						obj.transform.SetParent(parent,false);
					else
						obj.transform.SetParent(transform, false);
					obj.SetActive(false);
					pooledObjects.Add(obj);
					return obj;
				}
			}
		}
		return null;
	}

	[System.Serializable]
	public class ObjectPoolItem
	{
		public int amountToPool;
		public GameObject objectToPool;
		public bool shouldExpand;
	}
}

/*
 * Parks GameObjects that are no longer needed in per-key lists held in a static dictionary, either
 * at once or after a delay run as a coroutine. The coroutine runs on the instance stored by the
 * latest Awake. Objects are deactivated, and reparented under this transform if active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

internal class UIBufferHelper : MonoBehaviour
{
	public static UIBufferHelper instance;
	/// <summary>
	/// Static, so it is shared by every instance. Each Unity Object key maps to its own list,
	/// created on first lookup.
	/// </summary>
	public static Dictionary<Object, List<GameObject>> s_dictPoor = new Dictionary<Object, List<GameObject>>();
	public void Awake()
	{
		instance = this;
	}

	public void DestroyObject(GameObject obj, Object key, float duration)
	{
		StartCoroutine(DestroyObjectAfterDelay(obj, key, duration));
	}

	private IEnumerator DestroyObjectAfterDelay(GameObject obj, Object key, float duration)
	{
		yield return new WaitForSeconds(duration);
		// After the wait, this calls the two-argument overload, so a delayed object is parked
		// exactly as an immediate one.
		DestroyObject(obj, key);
	}

	public void DestroyObject(GameObject obj, Object key)
	{
		if (obj != null)
		{
			// Only objects active in the hierarchy are moved under this transform; inactive ones
			// keep their parent.
			if (obj.activeInHierarchy)
			{
				obj.transform.parent = transform;
			}
			obj.SetActive(false);
			// No check for an object already in the list, so parking it twice adds it twice.
			getListPoor(key).Add(obj);
		}
	}

	public void ShowChild(bool isShow)
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			transform.GetChild(i).gameObject.SetActive(isShow);
		}
	}

	public static List<GameObject> getListPoor(Object key)
	{
		if (!s_dictPoor.ContainsKey(key))
		{
			s_dictPoor.Add(key, new List<GameObject>());
		}
		return s_dictPoor[key];
	}
}

/*
 * Reports its pageId to LogPageManager when enabled and withdraws it when disabled; non-positive
 * ids are only logged as errors.
 */
using UnityEngine;

public class LogPage : MonoBehaviour
{
	public int pageId;

	public string CN_Name = "";

	public void OnEnable()
	{
		if (pageId <= 0)
		{
			Debug.LogError(base.name + " 的界面ID设置为非正数，请检查预制体脚本设置");
		}
		else if (LogPageManager.Instance != null)
		{
			LogPageManager.Instance.Add(pageId);
		}
	}

	public void OnDisable()
	{
		if (pageId <= 0)
		{
			return;
		}
		// Instance is null off Android and iOS unless a manager object already exists.
		if (LogPageManager.Instance == null)
		{
			return;
		}
		LogPageManager.Instance.Remove(pageId);
	}
}

/*
 * Tracks which LogPage ids are open and reports page-view counts through Android Java classes. Add
 * and Remove keep an ordered list whose last entry is the top page, and each top-page change is
 * sent to the payment class after a 0.1 s Invoke delay. Add also counts openings per id; on pause
 * those counts go out as one JSON log and are reset.
 */
using System;
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;

public class LogPageManager : MonoBehaviour
{
	private static LogPageManager _instance;

	private AndroidJavaClass mPayCls;

	private AndroidJavaClass mLogCls;

	/// <summary>
	/// Stays -1 until the first Add or Remove; Remove sets it to 0 once the list is empty.
	/// </summary>
	private int _curTopPage = -1;

	private List<int> pages = new List<int>();

	/// <summary>
	/// Add calls per id since the last flush; Remove never decrements it.
	/// </summary>
	private Dictionary<int, int> caching = new Dictionary<int, int>();

	private int curTopPage
	{
		get
		{
			return _curTopPage;
		}
		set
		{
			_curTopPage = value;
			if (Application.platform == RuntimePlatform.Android)
			{
				if (mPayCls == null)
				{
					mPayCls = new AndroidJavaClass("com.dorteza.PaymentSdkV2.PaymentJoy");
				}
				// Each set schedules its own call, and every call reads the latest field value.
				Invoke("SetMapId", 0.1f);
			}
		}
	}

	private void SetMapId()
	{
		if (mPayCls != null)
		{
			mPayCls.CallStatic("setMapid", _curTopPage);
		}
	}

	public int TopPageId
	{
		get
		{
			return curTopPage;
		}
	}

	public static LogPageManager Instance
	{
		get
		{
			// An instance is found or created only on Android and iPhone; elsewhere this stays
			// null unless Awake ran.
			if (_instance == null)
			{
				if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
				{
					_instance = UnityEngine.Object.FindObjectOfType<LogPageManager>();
					if (_instance == null)
					{
						_instance = new GameObject("LogPageManager").AddComponent<LogPageManager>();
					}
				}
				else
				{
					Debug.LogError("你没有挂载LogPageManager对象");
				}
			}
			return _instance;
		}
	}

	private void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
		// A later Awake replaces the earlier instance.
		_instance = this;
	}

	public void Add(int pageId)
	{
		lock (pages)
		{
			if (!caching.ContainsKey(pageId))
			{
				caching[pageId] = 0;
			}
			// Adding page 5 twice gives caching[5] = 2.
			caching[pageId] = caching[pageId] + 1;
			pages.Add(pageId);
			curTopPage = pageId;
		}
	}

	public void Remove(int pageId)
	{
		lock (pages)
		{
			// List.Remove drops only the first match, so a page added twice stays listed once.
			pages.Remove(pageId);
			if (pages.Count > 0)
			{
				curTopPage = pages[pages.Count - 1];
			}
			else
			{
				curTopPage = 0;
			}
		}
	}

	public void Flush()
	{
		SendPageShownLog();
	}

	private void SendPageShownLog()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			// Offline, the counts are kept for a later flush.
			return;
		}
		lock (pages)
		{
			if (mLogCls == null)
			{
				if (Application.platform == RuntimePlatform.Android)
				{
					mLogCls = new AndroidJavaClass("com.dorteza.gamecenter.sdk.offline.api.LogAPI");
				}
			}
			int logId = 10;
			if (caching == null || caching.Count == 0)
			{
				return;
			}
			Dictionary<string, object> pageLog = new Dictionary<string, object>();
			Dictionary<int, int>.KeyCollection.Enumerator enumerator = caching.Keys.GetEnumerator();
			string data = "";
			while (enumerator.MoveNext())
			{
				// For counts {3:2, 7:1} this builds "3_2,7_1," and the Substring drops the
				// trailing comma.
				data = data + enumerator.Current + "_" + caching[enumerator.Current] + ",";
			}
			data = data.Substring(0, data.Length - 1);
			pageLog["logid"] = logId;
			pageLog["data"] = data;
			string json = Json.Serialize(pageLog);
			if (mLogCls != null)
			{
				Debug.Log("界面展示日志:" + json);
				mLogCls.CallStatic("sendPageLogT", logId, json, "");
			}
			// Counts are cleared even when no Java class was loaded, so they are not sent.
			caching.Clear();
		}
	}

	public void OnApplicationPause(bool pause)
	{
		if (pause)
		{
			Flush();
		}
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 计费管理器
/// </summary>
[RequireComponent(typeof(PaymentSDK))]
public class PaymentManager : MonoBehaviour, OnConfirmPaymentListener {
	public PaymentSDK paymentSdk;

	public static PaymentManager instance;

	public PublicData publicData;

	public event OnPayResult onPayResult {
		add {
			this.OnPayResult += value;
		}
		remove {
			this.OnPayResult -= value;
		}
	}

	private string FILE_NAME = "_PAY_FILE";
	private Dictionary<int, PayItem> mPayItems = new Dictionary<int, PayItem>();
	private Dictionary<int, PayItem> mPayCurDayItems = new Dictionary<int, PayItem>();
	private Dictionary<int, PayItem> mPayCurGameItems = new Dictionary<int, PayItem>();

	private Dictionary<int, ChargeItem> chargeIdToInfoMap = new Dictionary<int, ChargeItem>();
	/**
	 * key：type
	 * value : chargineId的list集合
	 */
	private Dictionary<int, List<int>> chargeTypeToChageIdMap = new Dictionary<int, List<int>>();
	private Dictionary<string, ChargeItem> tagToChargeItemMap = new Dictionary<string, ChargeItem>();

	private Dictionary<int, chargeConfig> configs = new Dictionary<int, chargeConfig>();

	private PayInfo mPayInfo;

	private LastPaymentRecord mLastRecord = new LastPaymentRecord();

    private string chargesFileName = "chargeItems";
    public string chargesForItemFileName = "item_charge";

    private OnPayResult OnPayResult;

	public static OnLoadResult onResult;
	public static OnPayEvent OnPayEvent;
	private OnPaymentCallBack mPaymentCallBack;
	//侧入扣费的相关实例消息
	private OnCostCurrencyListener mCostCurrencyCallback;

	public IOSInf mIOSCallback;

	private CallBack_Void_BII payCallback;
	private int requestCode;
	private ChargeItem curItem;
	private ChargeItemContent curInfo;
	private int currentRequestCode;

	public void Initialize ()
	{
        string v = GameDataManager.getValstr(G_DataType.ScriptDefineSymbol);
        Debug.LogError("ScriptDefineSymbol => " + v);
        string name = chargesFileName + "-v" + v;
        if (FileUtil.HasCfg(name))
        {
            chargesFileName = name;
        }

        name = chargesForItemFileName + "-v" + v;
        if (FileUtil.HasCfg(name))
        {
            chargesForItemFileName = name;
        }

		ChargesForItemsConfigLoadResult ();
 	    ChagesConfigLoadResult();
	}

	void Awake ()
	{
		if (DevieceLogManager.instance != null) {
			DevieceLogManager.instance.sendStepLog (4);
		}
		instance = this;
		FILE_NAME = MD5Code.Encode (FILE_NAME);
		paymentSdk = GetComponent<PaymentSDK> ();
		if (paymentSdk != null) {
			paymentSdk.initPaymentSDK ();
		} else {
			Log.e ("paymentSDK Empty");	
		}

        if (DevieceLogManager.instance != null)
        {
            DevieceLogManager.instance.sendStepLog(5);
        }
	}

	public void RegisterCallBack (OnPaymentCallBack OnConfirmPaymentCallBack)
	{
		mPaymentCallBack = OnConfirmPaymentCallBack;
	}

	public void RegisterIOSCallback (IOSInf inf)
	{
		mIOSCallback = inf;
	}

	public void RegisterCostCurrencyCallback (OnCostCurrencyListener callback)
	{
		mCostCurrencyCallback = callback;
	}

	void Start ()
	{
		Initialize ();

		LoadPayLog ();

		JavaInterface.self.OnPayResultHandle += OnPayHandleResult;	
	}

	void OnDestroy ()
	{
		JavaInterface.self.OnPayResultHandle -= OnPayHandleResult;

		LTool.SerializeInfo (mPayInfo, PathConfig.getFilePath (ConfigType.Account, FILE_NAME, true), false);
	}
	
	/// <summary>
	/// 初始化计费矩阵
	/// </summary>
	private void ChagesConfigLoadResult ()
	{
		List<chargeConfig> confs = new List<chargeConfig> ();
		FileUtil.loadConfig<List<chargeConfig>> (chargesFileName, ref confs, OnCfgUpgrade);
		if (confs != null && confs.Count > 0) {
			configs.Clear ();
			int count = confs.Count;
			for (int i = 0; i < count; i++) {
				chargeConfig info = confs [i];
				info.Init ();
				configs.Add (info.chargeId, info);
			}
		} else {
			Log.e ("加载 " + chargesFileName + "__出错，请修正");
		}
	}

	private void OnCfgUpgrade (string cfgName)
	{
		if (cfgName == chargesFileName) {
			//重新加载矩阵
			ChagesConfigLoadResult ();
		} else if (cfgName == chargesForItemFileName) {
			ChargesForItemsConfigLoadResult ();
		}
	}

    /// <summary>
    /// 初始化物品计费配置表
    /// </summary>
    public void ChargesForItemsConfigLoadResult()
    {
        List<ChargeItemTmp> confs= new List<ChargeItemTmp>();
        FileUtil.loadConfig<List<ChargeItemTmp>>(
            chargesForItemFileName, ref confs,
            OnCfgUpgrade);
		if (confs != null && confs.Count > 0) {
			int count = confs.Count;
			chargeIdToInfoMap.Clear ();
			chargeTypeToChageIdMap.Clear ();
			tagToChargeItemMap.Clear ();
			for (int i = 0; i < count; i++) {
				ChargeItemTmp tmp = confs [i];
				if (tmp != null) {
					ChargeItem info = tmp.Parse ();
					if (!chargeTypeToChageIdMap.ContainsKey (info.type)) {
						chargeTypeToChageIdMap.Add (info.type, new List<int> ());
					}
					if (!chargeTypeToChageIdMap.ContainsKey ((int)ChargeType.ALL)) {
						chargeTypeToChageIdMap.Add ((int)ChargeType.ALL, new List<int> ());
					}
					if (!tagToChargeItemMap.ContainsKey (info.tag)) {
						tagToChargeItemMap.Add (info.tag, info);
					}
					chargeIdToInfoMap.Add (info.id, info);
					chargeTypeToChageIdMap[info.type].Add (info.id);
					chargeTypeToChageIdMap[(int)ChargeType.ALL].Add (info.id);
				}
			}
		} else {
			Log.e ("加载 " + chargesForItemFileName + "__出错，请修正");
		}

	}

	private float lastPayTime = -1;
	private bool isStartPaying = false;

	
	internal bool CheckCanPay ()
	{
		if (isStartPaying)
			return false;
		return true;
	}

	public bool StartBuyItem (int requestCode, ItemID itemId, int nums)
	{
		StartBuyItem (requestCode,(int) itemId, nums, null);
		return true;
	}

	public bool StartUpgrade (int requestCode, int toLv, int id)
	{
		return StartUpgrade (requestCode, toLv, id, null);
	}

	public bool StartUpgrade (int requestCode, int toLv, int id, CallBack_Void_BII callback)
	{
		if (!CheckCanPay ())
			return false;
		payCallback = callback;
		return StartPay (requestCode, (ItemID)id, toLv, ChargeType.UPGRADE);
	}

	public bool StartOneUpgrade (int requestCode, int itemId)
	{
		return StartOneUpgrade (requestCode, itemId, null);
	}

	public bool StartOneUpgrade (int requestCode, int itemId, CallBack_Void_BII callback)
	{
		if (!CheckCanPay ())
			return false;
		payCallback = callback;
		return StartPay (requestCode, (ItemID)itemId, 1, ChargeType.ONEKEY_UPGRADE);
	}

	public bool StartPayByTag (int requestCode, string tag, int nums)
	{
		return StartPayByTag (requestCode, tag, nums, null);
	}

	public bool StartPayByTag (int requestCode, string tag, int nums, CallBack_Void_BII callback)
	{
		if (!CheckCanPay ())
			return false;
		payCallback = callback;
		ChargeItem item;
		tagToChargeItemMap.TryGetValue (tag, out item);
		if (item == null) {
			return false;
		} else {
			int count = item.content.Count;
			for (int i = 0; i < count; i++) {
				if (item.content [i].nums >= nums) {
					curInfo = item.content [i];
				}
			}
			curItem = item;
			StartPayment (item.content [0].chargeId, requestCode, false, true);
			return true;
		}
	}

	public bool StartPay (int requestCode, ItemID itemId, int nums, ChargeType type)
	{
		curItem = null;
		curInfo = null;
		ChargeItem item = findNearestChargeItem ((int)itemId, nums, type);
		if (item == null) {
			#if UNITY_EDITOR
			Log.d ("StartPay-----Error : No Match item for id" + itemId + " price" + nums + ", type : " + type);	
			#endif
			return false;
		}
		curItem = item;
		if (curInfo != null) {
			Log.d ("StartPay : " + itemId + "__" + nums + "_花费_" + configs [curInfo.chargeId].money + "_元_");
		} else {
			Log.d ("StartPay : " + type);
		}
		if (type == ChargeType.ITEM && (itemId == ItemID.Diamond || itemId == ItemID.Gold)) {
			if (GameDataManager.getVali (G_DataType.CostCurrency) == 0) {
				Debug.Log ("服务器控制不显示二次确认框");
			}
			if (requestCode == -999) {
				Debug.Log ("请求吗为-999不显示二次确认框");
			}
			if (mCostCurrencyCallback == null) {
				Debug.Log ("没有注册二次确认框回调");
			}
		}
		if (GameDataManager.getVali (G_DataType.CostCurrency) == 1 && requestCode != -999 && type == ChargeType.ITEM && (itemId == ItemID.Gold || itemId == ItemID.Diamond)) {
			if (mCostCurrencyCallback != null) {
				Item itme = ItemManager.instance.GetItem (itemId);
				string content = itme.name + "不足，是否花费" + configs [curInfo.chargeId].money + "元购买" + configs [curInfo.chargeId].count + itme.name;
				// A refusal cancels this request, so its code is the one reported.
				this.requestCode = requestCode;
				mCostCurrencyCallback.OnCost (requestCode, itemId, nums, content, delegate(bool result) {
					if (result) {
						if (CheckCanPay ())
							StartPayment (curInfo.chargeId, requestCode, false, true);
					} else {
						OnCancel ();
					}
				});
				return false;
			}
		}
		StartPayment (curInfo.chargeId, requestCode, false, true);	
		return true;
	}

	public void StartBuyItem (int request, int itemId, int nums, CallBack_Void_BII callback)
	{
		if (!CheckCanPay ())
			return;
		payCallback = callback;
		StartPay (request, (ItemID)itemId, nums, ChargeType.ITEM);
	}

	public ChargeItem getNearChargeItem ()
	{
		return curItem;
	}

	public ChargeItemContent getNearChargeItemContent ()
	{
		return curInfo;
	}

	private ChargeItem findNearestChargeItem (int itemId, int nums, ChargeType type)
	{
		List<int> chargeIds = chargeTypeToChageIdMap [(int)type];
		ChargeItem iInfo = null;
		int chargeId = -1;
		int chargeCount = 0;

		if (chargeIds == null || chargeIds.Count == 0) {
			return iInfo;
		} else if (type == ChargeType.MULTIPLE) {
			iInfo = chargeIdToInfoMap [chargeTypeToChageIdMap [(int)type] [0]];
			curInfo = iInfo.content [0];
			return iInfo;
		} else {
			if (type == ChargeType.ONEKEY_UPGRADE) {
				iInfo = chargeIdToInfoMap [chargeTypeToChageIdMap [(int)type] [0]];
				iInfo.itemId = itemId;
			} else if (type == ChargeType.UPGRADE) {
				iInfo = chargeIdToInfoMap [chargeTypeToChageIdMap [(int)type] [0]];
				iInfo.itemId = itemId;
			} else {
				chargeCount = chargeIds.Count;
				if (chargeCount > 1) {
					for (int i = 0; i < chargeCount; i++) {
						chargeId = chargeIds [i];
						iInfo = chargeIdToInfoMap [chargeId];
						if (iInfo.itemId == itemId) {
							break;
						}
					}
				} else {
					chargeId = chargeIds [0];
					iInfo = chargeIdToInfoMap [chargeId];
				}
			}
			chargeCount = iInfo.content.Count;
			ChargeItemContent content = null;
			bool find = false;
			for (int i = 0; i < chargeCount; i++) {
				content = iInfo.content [i];
				if (type == ChargeType.ITEM) {
					curInfo = content;
					if (content.nums >= nums) {
						find = true;
						break;
					}
				} else {
					if (content.itemId == itemId && content.nums >= nums) {
						find = true;
						curInfo = content;
						break;
					}
				}
			}
			if (!find) {
				Log.d ("没有找到匹配的计费点，将选择最合适的一个值(最大值)");
			}
			return iInfo;
		}
	}

	public ChargeItem FindChargeItemByTag (string tag)
	{

		if (tagToChargeItemMap.ContainsKey (tag)) {
			return tagToChargeItemMap [tag];
		}
		return null;
	}

	public void ClearRecord ()
	{
	}

	private void StartPayment (int chargeId, int requestCode, bool force,bool flag=false)
	{
		Log.d ("StartPayment__" + force);
		if (!force) {
			if (OnPayEvent != null) {
				OnPayEvent (true);
			}
		}
		if (!flag) {
			curItem = null;
			curInfo = new ChargeItemContent ();
			curInfo.chargeId = chargeId;
		}
		this.requestCode = requestCode;
		isStartPaying = true;
		if (!force && mPaymentCallBack != null && !ShowPriceInfoInPayConfirm ()) {
			mLastRecord.chargeId = chargeId;
			mLastRecord.requestCode = requestCode;
			mLastRecord.flag = flag;
			mPaymentCallBack (this);
			return;
		}
		paymentSdk.startPayment (chargeId);
	}

	/// <summary>
    /// 是否在支付界面显示价格
	/// </summary>
    /// <returns>true, 在支付界面显示价格. false, 在自己的二次确认界面显示支付价格</returns>
	private bool ShowPriceInfoInPayConfirm ()
	{
		string v = GameDataManager.getValstr(G_DataType.ChannelId);
		if (v == "0001582" || v == "0002160" || v == "3000000" || v == "1000000" || v == "2000000" || v =="0000700" || v == "0002150"
		    || v == "4000000" || v == "0002351" || v == "0001214")
			return true;
		return false;
	}

	public void StartPayment (int chargeId, int requestCode)
	{
		StartPayment (chargeId, requestCode, null);
	}

	public void StartPayment (int chargeId, int requestCode, CallBack_Void_BII callback)
	{
		if (!CheckCanPay ())
			return;
		payCallback = callback;
		curInfo = null;
		curItem = null;
		StartPayment (chargeId, requestCode, false);
	}

	public ChargeItem getChargeItemInfo (int itemId, int nums)
	{
		return findNearestChargeItem (itemId, nums, ChargeType.ALL);
	}

	public chargeConfig getChargeConfig (ChargeType type, int itemId, int nums)
	{

		List<int> chargeIds = chargeTypeToChageIdMap [(int)type];
		ChargeItem iInfo = null;
		int chargeId = -1;
		int chargeCount = 0;
		if (chargeIds == null || chargeIds.Count == 0) {
			return null;
		} else {
			if (type == ChargeType.ONEKEY_UPGRADE) {
				iInfo = chargeIdToInfoMap [chargeTypeToChageIdMap [(int)type] [0]];
				iInfo.itemId = itemId;
			} else if (type == ChargeType.UPGRADE) {
				iInfo = chargeIdToInfoMap [chargeTypeToChageIdMap [(int)type] [0]];
				iInfo.itemId = itemId;
			} else if (type == ChargeType.ITEM) {
				chargeCount = chargeIds.Count;
				if (chargeCount > 1) {
					for (int i = 0; i < chargeCount; i++) {
						chargeId = chargeIds [i];
						iInfo = chargeIdToInfoMap [chargeId];
						if (iInfo.itemId == itemId) {
							break;
						}
					}
				} else {
					chargeId = chargeIds [0];
					iInfo = chargeIdToInfoMap [chargeId];
				}
			}
			
			ChargeItemContent content = null;
			if (iInfo != null && iInfo.content != null) {
				chargeCount = iInfo.content.Count;
				for (int i = 0; i < chargeCount; i++) {
					ChargeItemContent subContent = iInfo.content [i];
					if (type == ChargeType.ITEM) {
						if (subContent.nums >= nums) {
							content = subContent;
							break;
						}
					} else {
						if (subContent.itemId == itemId && subContent.nums >= nums) {
							content = subContent;
							break;
						}
					}
				}
				if (content != null) {
					if (configs != null && configs.ContainsKey (content.chargeId)) {
						return configs [content.chargeId];
					}
				}
			}
			return null;
		}
    }

	#region perday
	private int susuivalCount = 0;

	private void addSusuivalCount ()
	{
		susuivalCount++;
		PlayerPrefs.SetString ("susuivalCount", MD5Code.Encode (DateTime.Now.Day + "_" + susuivalCount));
    }

	private bool checkIsSusuivalFree ()
	{
		//送花的免费次数
		string recordSig = MD5Code.Decode (PlayerPrefs.GetString ("susuivalCount", MD5Code.Encode ("-1_0")));
		string[] nowDayCountListStr = recordSig.Split ("_" [0]);
		if (int.Parse (nowDayCountListStr [0] ?? "") != DateTime.Now.Day)
			susuivalCount = 0; else
			susuivalCount = int.Parse (nowDayCountListStr [1] ?? "");
		Log.d (nowDayCountListStr [0] + "," + susuivalCount);
		if (susuivalCount >= 15)
			return true;
		return false;
	}
    #endregion
	#region config about
	/// <summary>
	/// 创建计费点配置
	/// </summary>
	[ContextMenu("创建计费点配置文件模板")]
	public static void CreateDefaultChargeItemsCfg ()
	{
		List<chargeConfig> confs = new List<chargeConfig> ();
		FileUtil.writeConfigToFile<List<chargeConfig>> ("chargeItems", confs, false);
    }

	/// <summary>
	/// 创建道具计费的配置文件
	/// </summary>
	[ContextMenu("创建物品计费配置文件模板")]
	public static void CreateDefaultItemChargeCfg ()
	{
		List<ChargeItemTmp> confs = new List<ChargeItemTmp> ();
		FileUtil.writeConfigToFile<List<ChargeItemTmp>> ("item_charge", confs, false);
	}
	#endregion

	#region  获取记录的信息

	/// <summary>
	/// 获取今天支付累计价格
	/// </summary>
	public float getChargePriceCountForToday ()
	{
		float count = 0;
		int len = mPayInfo.curDayItems.Count;
		for (int i = 0; i < len; i++) {
			PayItem item = mPayInfo.curDayItems [i];
			count += item.priceCount;
		}
		return count;
	}

	/// <summary>
	/// 获取游戏时间内的累计计费价格
	/// </summary>
	public float getChargeCountForGame ()
	{
		float count = 0;
		int len = mPayInfo.curGameItems.Count;
		for (int i = 0; i < len; i++) {
			PayItem item = mPayInfo.curGameItems [i];
			count += item.priceCount;
		}
		return count;
	}

	/// <summary>
	/// 获取累计支付额度
	/// </summary>
	public float getChargeCount ()
	{
		return mPayInfo.priceCount;
	}
	#endregion
	/// <summary>
	/// 判断计费点是否存在
	/// </summary>
	/// <returns>true, 存在</returns>
	public bool HasChargeForTag (string tag)
	{
		return tagToChargeItemMap.ContainsKey (tag);
	}

	public bool HasChargeInfo (ChargeType type, ItemID itemId, int count)
	{
		ChargeItem chargeInfo = findNearestChargeItem ((int)itemId, count, type);
		if (chargeInfo != null) {
			switch (type) {
			case ChargeType.ITEM:
				if (chargeInfo.itemId == (int)itemId) {
					int cLen = chargeInfo.content.Count;
					for (int i = 0; i < cLen; i++) {
						if (chargeInfo.content [i].nums == count) {
							return true;
						}
					}
				}
				break;
			case ChargeType.NONE:
			case ChargeType.MULTIPLE:
				break;
			case ChargeType.UPGRADE:
			case ChargeType.ONEKEY_UPGRADE:
				int len = chargeInfo.content.Count;
				for (int i = 0; i < len; i++) {
					if ((chargeInfo.content [i].itemId == (int)itemId && chargeInfo.content [i].nums == count)) {
						return true;
					}
				}
				break;
			}
		}
		return false;
	}

	public chargeConfig getChargeItem (int chargeId)
	{
		if (configs.ContainsKey (chargeId)) {
			return configs [chargeId];
		}
		return null;
	}

	#region 计费成功后进行记录 以及本次游戏内进行的计费信息
	private void SetPaySuccessTimes (int chargeId)
	{
		int count = GetPaySuccessTimes (chargeId);
		count += 1;
		PlayerUtils.Save ("pay_success_times_" + chargeId, count);
	}

	public int GetPaySuccessTimes (int chargeId)
	{
		return PlayerUtils.GetInt ("pay_success_times_" + chargeId, 0);
	}
	#endregion

	private chargeConfig FindChargeConfig (ChargeType type, int itemId, int nums, string tag = "")
	{
		ChargeItemContent itemContent = null;
		switch (type) {
		case ChargeType.ITEM:
			break;
		case ChargeType.MULTIPLE:
			if (tagToChargeItemMap.ContainsKey (tag)) {
				itemContent = tagToChargeItemMap [tag].content [0];
			}
			break;
		case ChargeType.ONEKEY_UPGRADE:
			break;
		case ChargeType.UPGRADE:
			break;

		}
		if (itemContent != null) {
			if (configs.ContainsKey (itemContent.chargeId)) {
				return configs [itemContent.chargeId];
			}
		}
		return null;
	}

	#region charge record

		public PayInfo getChargeInfo() {
			return mPayInfo;
		}

	public void LoadPayLog ()
	{
		bool temp = FileUtil.loadConfig<PayInfo> (FILE_NAME, ref mPayInfo);
		Log.d ("onLoadPayLogResult");
		if (temp || mPayInfo == null || mPayInfo.items == null) {
			mPayInfo = new PayInfo ();
			FileUtil.writeConfigToFile<PayInfo> (FILE_NAME, mPayInfo, true);
		}
	
		PayItem item = null;
		int len = mPayInfo.items.Count;
		for (int i = 0; i < len; i++) {
			item = mPayInfo.items [i];
			mPayItems.Add (item.chargeId, item);
		}
	
		checkCurDay ();
	
		len = mPayInfo.curDayItems.Count;
		for (int i = 0; i < len; i++) {
			item = mPayInfo.curDayItems [i];
			mPayCurDayItems.Add (item.chargeId, item);
		}
		mPayInfo.curGameItems.Clear ();
		if (onResult != null) {
			onResult ();
		}
	}

	public void OnPayHandleResult (int resultCode, int cid1, int _price)
    {
		Log.d ("OnPayHandleResult___" + resultCode + "__" + requestCode + "__" + cid1);
        int id = -1;
        float m = -1f;
	
		if (OnPayEvent != null) {
			OnPayEvent (false);
		}
		if (resultCode == 1) {
			//支付成功
			int charId = curInfo == null ? -1 : curInfo.chargeId;
			SetPaySuccessTimes (charId);
		}
	
		bool showMsg = false;
		try {
			id = curInfo.chargeId;
			m = configs [curInfo.chargeId].money;
			if (resultCode != -9) {
				showMsg = SavePayRecord (id, m, resultCode == 1);
			}
		} catch {
		
		} finally {
	    	if (this.OnPayResult != null) {
					this.OnPayResult (requestCode, resultCode, id, showMsg);
	    	}
			Log.d (payCallback + " , " + curInfo + " , " + requestCode);
			if (payCallback != null) {
				CallBack_Void_BII temp = payCallback;
				payCallback = null;
				if (curInfo == null) {
					temp (resultCode == 1, -1, -1);
				} else {
					temp (resultCode == 1, curInfo.chargeId, curInfo.nums);
				}
				
			}

			isStartPaying = false;
		}
	}
        
        
	private bool SavePayRecord (int charId, float price, bool isSuccess)
	{
		bool itemAdd = false;
		PayItem item = null, curDayItem = null, curGameItem = null;
		if (!mPayItems.ContainsKey (charId)) {
			item = new PayItem ();
			item.chargeId = charId;
			mPayInfo.items.Add (item);
			mPayItems.Add (item.chargeId, item);
		} else {
			item = mPayItems [charId];
		}
	
		if (checkCurDay () && !mPayCurDayItems.ContainsKey (charId)) {
			curDayItem = new PayItem ();
			curDayItem.chargeId = charId;
			mPayCurDayItems.Add (curDayItem.chargeId, curDayItem);
			mPayInfo.curDayItems.Add (curDayItem);
		} else {
			curDayItem = mPayCurDayItems [charId];
		}
	
		if (!mPayCurGameItems.ContainsKey (charId)) {
			curGameItem = new PayItem ();
			curGameItem.chargeId = charId;
			mPayCurGameItems.Add (curGameItem.chargeId, curGameItem);
			mPayInfo.curGameItems.Add (curGameItem);
		} else {
			curGameItem = mPayCurGameItems [charId];
		}
        
		mPayInfo.chargeCount++;
		if (isSuccess) {
			item.successCount++;
			item.priceCount += price;
			curDayItem.successCount++;
			curDayItem.priceCount += price;
		
			curGameItem.successCount++;
			curGameItem.priceCount += price;
		
			mPayInfo.priceCount += price;
        
			if (curItem != null) {
				if (curItem.type == (int)ChargeType.ITEM) {
					ItemManager.instance.AddItem (curItem.itemId, curInfo.nums);
					itemAdd = true;
				} else if (curItem.type == (int)ChargeType.MULTIPLE) {
					List<ChargeItemContent> contents = curItem.content;
					int len = contents.Count;
					for (int i = 0; i < len; i++) {
						ItemManager.instance.AddItem (curItem.content [i].itemId, curItem.content [i].nums);
					}
					itemAdd = true;
				}
			}
		} else {
			item.failedCount++;
			curDayItem.failedCount++;
			curGameItem.failedCount++;
			mPayInfo.failedCount++;
		}
		FileUtil.writeConfigToFile<PayInfo> (FILE_NAME, mPayInfo, true);

		return itemAdd;
	}

	private bool checkCurDay ()
	{
		bool result = false;

		DateTime d = DateTime.Now;
		string curDate = d.Year + "_" + d.Month + "_" + d.Day;
		result = "".Equals (mPayInfo.curDateStr) || curDate.Equals (mPayInfo.curDateStr);
		if (!result) {
			mPayInfo.curDayItems.Clear ();
		}
		mPayInfo.curDateStr = curDate;
		return result;
	}

	#endregion

	public void OnCancel ()
	{
		Log.d ("cancel payment");
		OnPayHandleResult (-9, -1, -1);
	}

	public void OnConfirm ()
	{
		StartPayment (mLastRecord.chargeId, mLastRecord.requestCode, true, mLastRecord.flag);
	}

	public static float FindItemBuyMoney (int itemId, int count)
	{
		chargeConfig chargeItem = instance.getChargeConfig (ChargeType.ITEM, itemId, count);
		if (chargeItem != null) {
			return chargeItem.money;
		}
		return -1;
	}

	public static float FindItemUpgradeMoney (int itemId, int count)
	{
		chargeConfig chargeItem = instance.getChargeConfig (ChargeType.UPGRADE, itemId, count);
		if (chargeItem != null) {
			return chargeItem.money;
		}
		return -1;
	}

	public static float FindItemQuickUpgradeMoney (int itemId)
	{
		chargeConfig chargeItem = instance.getChargeConfig (ChargeType.ONEKEY_UPGRADE, itemId, 1);
		if (chargeItem != null) {
			return chargeItem.money;
		}
		return -1;
	}

	public static float FindGiftMoney (string giftTag)
	{
		try {
			if (instance != null) {
				ChargeItem chargeItem = instance.FindChargeItemByTag (giftTag);
				if (chargeItem != null && chargeItem.content != null && chargeItem.content.Count > 0) {
					int chargeId = chargeItem.content [0].chargeId;
					chargeConfig chargeConfig = instance.getChargeItem (chargeId);
					return chargeConfig.money;
				}
			}
		} catch (Exception) {
		}
		return -1;
	}
	#region 大额支付  10000人民币计费需求 计费点单独进行配置
	/// <summary>
	/// 大额支付切换计费点Id为大额支付专用计费点ID
	/// </summary>
	/// <param name="chargeId">大额支付计费ID</param>
	public void StartLargePayment (int chargeId,CallBack_Void_BII _onPayResult,string channel = "CHANNEL")
	{
		if (!CheckCanPay ())
			return;
		curItem = null;
		curInfo = new ChargeItemContent ();
		curInfo.chargeId = chargeId;
		payCallback = _onPayResult;
		paymentSdk.StartLargePayment (curInfo.chargeId,channel);
	}

	public void StartLargePayment (string tag, CallBack_Void_BII _onPayResult,string channel = "CHANNEL")
	{
		if (!CheckCanPay ())
			return;
		curItem = tagToChargeItemMap [tag];
		curInfo = new ChargeItemContent ();
		if (curItem.content == null || curItem.content.Count == 0) {
			Debug.LogError ("计费表里面没有配置大额计费点信息！");
		} else {
			curInfo.chargeId = curItem.content [0].chargeId;
			payCallback = _onPayResult;
			paymentSdk.StartLargePayment (curInfo.chargeId, channel);
		}
	}

	public bool HasLargeCharge(string tag){
		if(!string.IsNullOrEmpty(tag)){
			ChargeItem item;
			tagToChargeItemMap.TryGetValue (tag, out item);
			if(item==null || item.content==null || item.content.Count==0){
				return false;
			}else{
				chargeConfig config = getChargeItem (item.content[0].chargeId);
				if(config==null){
					return false;
				}
			}
		}
		return paymentSdk.HasLargeCharge();
	}
	#endregion
}

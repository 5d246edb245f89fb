using System;

/// <summary>
/// 侧入扣费: asks the player before gold or diamonds are bought; the callback says whether to pay.
/// </summary>
public interface OnCostCurrencyListener
{
	void OnCost (int requestCode, ItemID itemId, int nums, string content, Action<bool> callback);
}

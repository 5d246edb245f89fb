/*
 * Serializable pay log: per-charge records overall, for the current day and current game, plus
 * running totals.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 支付记录: the pay log.
/// </summary>
[Serializable]
public class PayInfo
{
	public List<PayItem> items = new List<PayItem> ();
	public List<PayItem> curDayItems = new List<PayItem> ();
	public List<PayItem> curGameItems = new List<PayItem> ();
	public float priceCount;
	public int chargeCount;
	public int failedCount;
	public string curDateStr = "";
}

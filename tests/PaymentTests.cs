/*
 * Drives the payment manager through whole purchases against a stubbed Java side. Each test checks
 * the charge ids it prints, the results and callbacks it reports, item counts and the saved
 * payment record. A payment stays pending until AndroidJavaObject.AnswerPay supplies a code or a
 * frame passes, which reports it as failed with -1. Code 1 counts as paid and -9 as cancelled;
 * paid and failed attempts are recorded, while cancels are only reported. While one payment is
 * pending, other starts are refused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class PaymentTests : Scene
	{
		/// <summary>
		/// Prefix of the calls the stubbed Java payment SDK prints; tests append a method call to
		/// it.
		/// </summary>
		const string Joy = "[Java] com.dorteza.PaymentSdkV2.PaymentJoy.";
		/// <summary>
		/// results holds onPayResult reports as request, code, charge id and whether items were
		/// added; calls holds purchase callbacks as success, charge id and count.
		/// </summary>
		readonly List<string> results = new List<string>(), calls = new List<string>();
		PaymentManager pm;

		PayInfo Pays => pm.getChargeInfo();
		static int Count(ItemID id) => ItemManager.instance.GetItem(id).count;
		/// <summary>
		/// Charge ids passed to PaymentJoy.pay, in print order; large payments print largePay
		/// instead and never show up here.
		/// </summary>
		string Paid => string.Join(",", Regex.Matches(Printed, @"PaymentJoy\.pay\((\d+)\)").Select(m => m.Groups[1].Value));
		void Cb(bool ok, int id, int nums) => calls.Add(ok + "," + id + "," + nums);

		void Boot()
		{
			Add<JavaInterface>("JavaInterface");
			pm = Add<PaymentManager>("PaymentManager");
			Run(0.02f);
			pm.onPayResult += (req, code, id, added) => results.Add(req + "," + code + "," + id + "," + added);
		}

		[Fact]
		public void StartUpUsesTheVariantTablesOfTheSavedSymbol()
		{
			// The saved symbol makes startup read the -v7 tables from the Account save folder
			// instead of the shipped ones: its price of 300 is read back as 3, and only the
			// variant's gold7 tag exists.
			PlayerUtils.Save("ScriptDefineSymbol", "7");
			string dir = Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "Account")).FullName;
			File.WriteAllText(Path.Combine(dir, "chargeItems-v7.json"), "[{\"chargeId\":101,\"price\":300,\"count\":200}]");
			File.WriteAllText(Path.Combine(dir, "item_charge-v7.json"), "[{\"id\":1,\"type\":1,\"tag\":\"gold7\",\"itemId\":1,\"content\":\"101_200_1\"}]");
			Boot();
			Assert.Equal(3f, PaymentManager.FindItemBuyMoney(1, 200));
			Assert.True(pm.HasChargeForTag("gold7"));
			Assert.False(pm.HasChargeForTag("gold"));
		}

		[Fact]
		public void BuyingGoldFailsUnpaidAndAddsTheGoldWhenPaid()
		{
			Boot();
			// No answer comes before the frame ends, so this attempt fails with -1: the record and
			// its item entry each count one failure, but the charged total stays 0.
			pm.StartBuyItem(5, (int)ItemID.Gold, 200, Cb);
			Run(0.02f);
			Assert.Equal((1, 1, 0f), (Pays.failedCount, Pays.items[0].failedCount, pm.getChargeCount()));
			int gold = Count(ItemID.Gold);
			pm.StartBuyItem(6, (int)ItemID.Gold, 200, Cb);
			// Paid: 200 gold are added, the result reports added as True, and the total grows by
			// this charge's price of 2.
			AndroidJavaObject.AnswerPay(1);
			Assert.Equal(gold + 200, Count(ItemID.Gold));
			Assert.Equal("101,101", Paid);
			Assert.Equal(new[] { "5,-1,101,False", "6,1,101,True" }, results);
			Assert.Equal(new[] { "False,101,200", "True,101,200" }, calls);
			// chargeCount counts both attempts, while getChargeCount sums only the paid price.
			Assert.Equal((2f, 1, 2), (pm.getChargeCount(), pm.GetPaySuccessTimes(101), Pays.chargeCount));
		}

		[Fact]
		public void UpgradesAreChargedAndRecordedWithoutItems()
		{
			Boot();
			int gold = Count(ItemID.Gold);
			// Upgrades charge 201 and one-key upgrades 202; neither adds items, and the callback's
			// count is the second argument, 5, or 1 for a one-key upgrade.
			Assert.True(pm.StartUpgrade(1, 5, 12, Cb));
			AndroidJavaObject.AnswerPay(1);
			Assert.True(pm.StartOneUpgrade(2, 11, Cb));
			Run(0.02f);
			Assert.Equal("201,202", Paid);
			Assert.Equal(new[] { "1,1,201,False", "2,-1,202,False" }, results);
			Assert.Equal(new[] { "True,201,5", "False,202,1" }, calls);
			// 4 is the price of the paid upgrade alone; the failed one only adds a failure.
			Assert.Equal((4f, 1, gold), (pm.getChargeCount(), Pays.failedCount, Count(ItemID.Gold)));
		}

		[Fact]
		public void GiftByTagGivesEveryItemOfTheGift()
		{
			Boot();
			int gold = Count(ItemID.Gold), diamonds = Count(ItemID.Diamond);
			// The newbie_gift tag pays charge 301 and hands out every item it lists, 500 gold and
			// 50 diamonds, for a total of 10.
			Assert.True(pm.StartPayByTag(3, "newbie_gift", 1, Cb));
			AndroidJavaObject.AnswerPay(1);
			Assert.Equal((gold + 500, diamonds + 50), (Count(ItemID.Gold), Count(ItemID.Diamond)));
			Assert.Equal("3,1,301,True", results.Single());
			Assert.StartsWith("True,301,", calls.Single());
			Assert.Equal(10f, pm.getChargeCount());
			Assert.False(pm.StartPayByTag(4, "none", 1));
		}

		[Fact]
		public void ChargeIdAndLargePaymentsAreRecordedWithoutItems()
		{
			Boot();
			int gold = Count(ItemID.Gold);
			// Paying by charge id adds no items, so the callback count is 0.
			pm.StartPayment(102, 7, Cb);
			AndroidJavaObject.AnswerPay(1);
			// Large payments go through largePay on the CHANNEL channel unless one is given; this
			// first one fails after a frame.
			pm.StartLargePayment(401, Cb);
			Run(0.02f);
			pm.StartLargePayment("large", Cb, "VIP");
			AndroidJavaObject.AnswerPay(1);
			Assert.Equal("102", Paid);
			Assert.Contains(Joy + "largePay(401, CHANNEL)", Printed);
			Assert.Contains(Joy + "largePay(401, VIP)", Printed);
			Assert.Equal(new[] { "1", "-1", "1" }, results.Select(r => r.Split(',')[1]));
			Assert.Equal(new[] { "True,102,0", "False,401,0", "True,401,0" }, calls);
			// 10006 is charge 102's price of 6 plus the 10000 of charge 401.
			Assert.Equal((10006f, 1, gold), (pm.getChargeCount(), Pays.failedCount, Count(ItemID.Gold)));
		}

		/// <summary>
		/// Stub listener that records what it was asked and answers with the preset value.
		/// </summary>
		class Cost : OnCostCurrencyListener
		{
			public bool answer;
			public string asked;
			public void OnCost(int req, ItemID id, int nums, string text, Action<bool> cb) { asked = req + "," + id + "," + nums + "," + text; cb(answer); }
		}

		[Fact]
		public void CostListenerIsAskedFirstAndItsRefusalCancels()
		{
			// The saved flag turns on the cost question for item purchases.
			PlayerUtils.Save("CostCurrency", 1);
			Boot();
			Cost cost = new Cost();
			pm.RegisterCostCurrencyCallback(cost);
			pm.StartBuyItem(8, (int)ItemID.Gold, 200, Cb);
			Assert.Equal("8,Gold,200,金币不足，是否花费2元购买200金币", cost.asked);
			// A refusal reports -9 and skips both the payment and the record.
			Assert.Equal("8,-9,101,False", results.Single());
			Assert.Equal(("", "False,101,200", 0), (Paid, calls.Single(), Pays.chargeCount));
			cost.answer = true;
			pm.StartBuyItem(9, ItemID.Gold, 200);
			Assert.Equal("101", Paid);
			// The frame fails request 9's unanswered payment, so the next start is accepted.
			Run(0.02f);
			cost.asked = null;
			// Request -999 bypasses the listener and pays directly.
			pm.StartBuyItem(-999, ItemID.Gold, 200);
			Assert.Null(cost.asked);
			Assert.Equal("101,101", Paid);
		}

		[Fact]
		public void ARegisteredConfirmationIsShownFirstAndPaysOnlyWhenConfirmed()
		{
			Boot();
			OnConfirmPaymentListener dialog = null;
			pm.RegisterCallBack(l => dialog = l);
			// The manager hands itself over as the confirmation dialog and pays nothing until
			// OnConfirm.
			pm.StartPayment(103, 21, Cb);
			Assert.Same(pm, dialog);
			Assert.Equal("", Paid);
			// A second start while the dialog is open is dropped: confirming pays 103, and request
			// 20 never reports.
			pm.StartPayment(104, 20, Cb);
			dialog.OnConfirm();
			Run(0.02f);
			Assert.Equal("103", Paid);
			Assert.Equal("21,-1,103,False", results.Single());
			dialog = null;
			pm.StartPayment(104, 22);
			dialog.OnCancel();
			Assert.Equal(("103", "22,-9,104,False", 1), (Paid, results.Last(), Pays.chargeCount));
			// With this saved channel id the confirmation is skipped and the charge is paid at
			// once.
			PlayerUtils.Save("ChannelId", "0001582");
			dialog = null;
			pm.StartPayment(105, 23);
			Assert.Null(dialog);
			Assert.Equal("103,105", Paid);
		}

		[Fact]
		public void PriceLookUpsAnswerFromTheShippedTables()
		{
			Boot();
			// Purchase prices come from the smallest charge point covering the count (201 gold
			// costs 6), or -1 when none covers it; upgrade prices need the exact level.
			Assert.Equal(new[] { 2f, 6f, -1f, 4f, -1f, 8f, 10f, -1f }, new[] {
				PaymentManager.FindItemBuyMoney(1, 200), PaymentManager.FindItemBuyMoney(1, 201), PaymentManager.FindItemBuyMoney(1, 5000),
				PaymentManager.FindItemUpgradeMoney(12, 5), PaymentManager.FindItemUpgradeMoney(12, 6),
				PaymentManager.FindItemQuickUpgradeMoney(11), PaymentManager.FindGiftMoney("newbie_gift"), PaymentManager.FindGiftMoney("none") });
			Assert.Equal(104, pm.getChargeConfig(ChargeType.ITEM, 2, 61).chargeId);
			Assert.Equal(10000f, pm.getChargeItem(401).money);
			Assert.Null(pm.getChargeItem(999));
			// HasChargeInfo needs an exact count, unlike the purchase look-ups.
			Assert.Equal(new[] { true, false, false, true, true, false }, new[] {
				pm.HasChargeInfo(ChargeType.ITEM, ItemID.Gold, 1000), pm.HasChargeInfo(ChargeType.ITEM, ItemID.Gold, 300),
				pm.HasChargeInfo(ChargeType.ITEM, (ItemID)9, 60), pm.HasChargeInfo(ChargeType.ONEKEY_UPGRADE, (ItemID)12, 1),
				pm.HasChargeForTag("large"), pm.HasChargeForTag("none") });
			// An unknown tag answers false without asking Java; a known tag asks the SDK, whose
			// stub says no.
			Assert.False(pm.HasLargeCharge("none"));
			Assert.DoesNotContain("hasLargeCharge", Printed);
			Assert.False(pm.HasLargeCharge("large"));
			Assert.Contains(Joy + "hasLargeCharge()", Printed);
		}

		[Fact]
		public void RecordsSurviveARestartAndANewDayStartsTheDayAfresh()
		{
			Boot();
			pm.StartBuyItem(1, (int)ItemID.Gold, 1000, null);
			AndroidJavaObject.AnswerPay(1);
			pm.StartPayment(101, 2);
			Run(0.02f);
			// The 6 for 1000 gold is the only paid charge; the failed one adds nothing to the
			// three totals.
			Assert.Equal((6f, 6f, 6f), (pm.getChargeCount(), pm.getChargePriceCountForToday(), pm.getChargeCountForGame()));
			Engine.Reset();
			Boot();
			// After a restart the per-game total starts at 0, while the other totals, success
			// counts and attempts load from the save file.
			Assert.Equal((6f, 6f, 0f, 1, 2), (pm.getChargeCount(), pm.getChargePriceCountForToday(), pm.getChargeCountForGame(), pm.GetPaySuccessTimes(102), Pays.chargeCount));
			Engine.Reset();
			string file = Directory.GetFiles(Path.Combine(Application.persistentDataPath, "Account")).Single();
			// Moving the saved day into the past clears today's total on the next boot but keeps
			// the overall one.
			File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "\"curDateStr\":\"[^\"]*\"", "\"curDateStr\":\"2000_1_1\""));
			Boot();
			Assert.Equal((6f, 0f), (pm.getChargeCount(), pm.getChargePriceCountForToday()));
			pm.StartBuyItem(3, (int)ItemID.Gold, 200, null);
			AndroidJavaObject.AnswerPay(1);
			Assert.Equal((8f, 2f), (pm.getChargeCount(), pm.getChargePriceCountForToday()));
		}

		[Fact]
		public void EditorMenuWritesEmptyTemplatesOfBothTables()
		{
			Boot();
			// The shipped tables are kept so that finally restores them for later tests.
			string[] paths = new[] { "chargeItems", "item_charge" }.Select(n => Path.Combine(Application.streamingAssetsPath, n + ".json")).ToArray();
			string[] shipped = paths.Select(File.ReadAllText).ToArray();
			try
			{
				PaymentManager.CreateDefaultChargeItemsCfg();
				PaymentManager.CreateDefaultItemChargeCfg();
				Assert.Equal(new[] { "[]", "[]" }, paths.Select(File.ReadAllText));
				Assert.Contains("加载 chargeItems__出错", Printed);
				Assert.Contains("加载 item_charge__出错", Printed);
			}
			finally
			{
				for (int i = 0; i < 2; i++) File.WriteAllText(paths[i], shipped[i]);
			}
		}

		[Fact]
		public void NearestChargePointIsTheSmallestThatCoversElseTheLargest()
		{
			Boot();
			// 1 and 200 gold use point 101, 201 uses 102, 5000 falls back to the largest point,
			// 102, and 61 diamonds use 104. Each frame fails the unanswered payment so the next
			// one can start.
			foreach (var (id, n) in new[] { (ItemID.Gold, 1), (ItemID.Gold, 200), (ItemID.Gold, 201), (ItemID.Gold, 5000), (ItemID.Diamond, 61) })
			{
				pm.StartBuyItem(0, (int)id, n, null);
				Run(0.02f);
			}
			Assert.Equal("101,101,102,102,104", Paid);
		}

		[Fact]
		public void StartsAreRefusedUntilTheAnswerComes()
		{
			Boot();
			// Only the first start reaches pay; the rest are refused, the bool ones return false,
			// and none calls back or prints largePay.
			pm.StartBuyItem(1, (int)ItemID.Gold, 200, Cb);
			pm.StartBuyItem(2, (int)ItemID.Diamond, 60, Cb);
			Assert.False(pm.StartUpgrade(2, 5, 11, Cb));
			Assert.False(pm.StartOneUpgrade(2, 11, Cb));
			Assert.False(pm.StartPayByTag(2, "newbie_gift", 1, Cb));
			pm.StartPayment(103, 2, Cb);
			pm.StartLargePayment(401, Cb);
			pm.StartLargePayment("large", Cb);
			Assert.Equal("101", Paid);
			Assert.DoesNotContain("largePay", Printed);
			Run(0.02f);
			Assert.Equal("False,101,200", calls.Single());
			Assert.True(pm.StartUpgrade(3, 5, 11));
			Assert.Equal("101,201", Paid);
		}

		[Fact]
		public void ACancelIsReportedButNotRecorded()
		{
			Boot();
			pm.StartBuyItem(4, (int)ItemID.Gold, 200, Cb);
			// A cancel reaches the result and the callback, leaves the record empty and frees the
			// manager for the next start.
			AndroidJavaObject.AnswerPay(-9);
			Assert.Equal(("4,-9,101,False", "False,101,200"), (results.Single(), calls.Single()));
			Assert.Equal((0, 0, 0), (Pays.chargeCount, Pays.failedCount, Pays.items.Count));
			Assert.True(pm.StartUpgrade(5, 5, 11));
		}
	}
}

/*
 * Checks logging and SDK wrapper classes through the calls their Java stubs print: device step
 * logs, page tracking, and the login, rank and exit calls of the SDK instances. The top page is
 * the latest one open, and it is sent to the billing SDK after a short delay. Page openings are
 * counted until a flush or a pause sends and clears them.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SdkLogTests : Scene
	{
		const string MapId = "[Java] com.dorteza.PaymentSdkV2.PaymentJoy.setMapid(";
		const string PageLog = "[Java] com.dorteza.gamecenter.sdk.offline.api.LogAPI.sendPageLogT(10, ";
		const string Rank = "[Java] com.dorteza.aldenia.AldeniaSDK.";

		[Fact]
		public void UserInfoLogsItsFields()
		{
			new AldeniaUserInfo { nickName = "Ann", userId = "u1", rank = 3, score = "90" }.LogShow();
			Assert.Contains("nickName:Ann userId:u1 rank:3 score:90", Printed);
		}

		[Fact]
		public void StepsReachTheLogSdkAndTheStartStepIsNeededOncePerSavedFlag()
		{
			// NeedSendStep follows the saved appLog value: true for a value not yet handled, false
			// once the steps are sent, true again after the value changes.
			PlayerUtils.Save("appLog", "2");
			// The payment manager wakes first, as in the boot scene, and still sends its steps.
			Add<PaymentManager>("PaymentManager");
			DevieceLogManager log = Add<DevieceLogManager>("DevieceLogManager");
			Assert.True(log.NeedSendStep());
			log.SendEnterGameStep();
			log.SendLoadingStart();
			log.SendLoadingFinish();
			log.SendLoadingGameStep();
			log.SendStartGameStep();
			log.SendFinish();
			// The codes are matched in print order, so the order of the steps is checked too.
			Assert.Equal("4,5,1,2,3,14,15,13", string.Join(",", Regex.Matches(Printed, @"LogAPI\.sendStepLog\(226, (\d+)\)").Select(m => m.Groups[1].Value)));
			Assert.False(log.NeedSendStep());
			PlayerUtils.Save("appLog", "3");
			Assert.True(log.NeedSendStep());
			// Off Android the finish step is not sent, so the count stays at eight.
			Application.platform = RuntimePlatform.WindowsEditor;
			log.SendFinish();
			Assert.Equal(8, Regex.Matches(Printed, "sendStepLog").Count);
		}

		[Fact]
		public void TopPageIsTheLatestOpenAndReachesTheBillingSdkAMomentLater()
		{
			LogPageManager pages = Add<LogPageManager>("LogPageManager");
			LogPage shop = Add<LogPage>("Shop", p => p.pageId = 3);
			LogPage bag = Add<LogPage>("Bag", p => p.pageId = 7);
			// A non-positive id gets a printed warning and never becomes the top page.
			Add<LogPage>("Bad", p => p.pageId = 0);
			Assert.Contains("Bad 的界面ID设置为非正数", Printed);
			Assert.Equal(7, pages.TopPageId);
			// setMapid is not sent within 0.08 s but is by 0.12 s, and only for the top page at
			// that time.
			Run(0.08f);
			Assert.DoesNotContain("setMapid", Printed);
			Run(0.04f);
			Assert.Contains(MapId + "7)", Printed);
			Assert.DoesNotContain(MapId + "3)", Printed);
			// Closing pages falls back to the next open one, and to 0 when none is open.
			bag.gameObject.SetActive(false);
			Assert.Equal(3, pages.TopPageId);
			shop.gameObject.SetActive(false);
			Assert.Equal(0, pages.TopPageId);
			Run(0.12f);
			Assert.Contains(MapId + "0)", Printed);
		}

		[Fact]
		public void FlushAndPauseSendPageCountsAndClearThem()
		{
			LogPageManager pages = Add<LogPageManager>("LogPageManager");
			LogPage shop = Add<LogPage>("Shop", p => p.pageId = 3);
			// Reopening counts again, so the shop reports 3_2; the page with id -1 is not counted.
			shop.gameObject.SetActive(false);
			shop.gameObject.SetActive(true);
			Add<LogPage>("Bag", p => p.pageId = 7);
			Add<LogPage>("Bad", p => p.pageId = -1);
			pages.Flush();
			Assert.Contains(PageLog + "{\"logid\":10,\"data\":\"3_2,7_1\"}, )", Printed);
			// The counts were cleared, so this flush sends nothing.
			pages.Flush();
			Add<LogPage>("Map", p => p.pageId = 5);
			// Resuming sends nothing and pausing sends the new count, for two sends in all.
			pages.OnApplicationPause(false);
			pages.gameObject.SendMessage("OnApplicationPause", true);
			Assert.EndsWith(PageLog + "{\"logid\":10,\"data\":\"5_1\"}, )", Printed.Trim());
			Assert.Equal(2, Printed.Split("sendPageLogT").Length - 1);
		}

		[Fact]
		public void PpsLogsInToTheOldRankOnceInitAndSubmitsScores()
		{
			Add<AldeniaManager>("AldeniaManager");
			SDKInstance pps = new PPSSDKInstance();
			// Login before Init does not open the old rank.
			pps.Login();
			Assert.DoesNotContain("openOldRank", Printed);
			pps.Init();
			pps.Login();
			pps.SubmitScore(120);
			Assert.Contains(Rank + "openOldRank(, role)", Printed);
			Assert.Contains(Rank + "addRankData(120)", Printed);
		}

		[Fact]
		public void QihooInitsItsSdkOnAndroidOnlyAndLogsInByOrientation()
		{
			Add<AldeniaManager>("AldeniaManager", a => a.isLandscape = false);
			SDKInstance qihoo = new QihooSDKInstance();
			// Off Android neither call reaches Java; on Android, login passes the AldeniaManager's
			// isLandscape value.
			Application.platform = RuntimePlatform.WindowsEditor;
			qihoo.Init();
			qihoo.Login();
			Assert.DoesNotContain("[Java]", Printed);
			Application.platform = RuntimePlatform.Android;
			qihoo.Init();
			qihoo.Login();
			Assert.Contains("[Java] com.dorteza.sdk360.api.SDK360API.init(null)", Printed);
			Assert.Contains("[Java] com.dorteza.sdk360.api.SDK360API.isLandScapeLogin(False)", Printed);
		}

		[Fact]
		public void QQInitsItsAdSdkAndLoginAsksForTheAward()
		{
			SDKInstance qq = new QQSDKInstance();
			qq.Init();
			Assert.NotNull(qq.mJavaClass);
			qq.Login();
			Assert.Contains("[Java] com.dorteza.xiongdakuaipao.api.TencentApi.getAward(null)", Printed);
			Assert.False(qq.ShowAD());
		}

		[Fact]
		public void ExitGameFlushesPageLogsThenExitsThroughThePaymentSdk()
		{
			Add<JavaInterface>("JavaInterface");
			Add<PaymentManager>("PaymentManager");
			Add<LogPageManager>("LogPageManager");
			Add<LogPage>("Shop", p => p.pageId = 3);
			new SDKInstance().ExitGame();
			// The page counts must be sent before the payment SDK's exitGame, which the index
			// range checks.
			int sent = Printed.IndexOf(PageLog + "{\"logid\":10,\"data\":\"3_1\"}");
			Assert.InRange(sent, 0, Printed.IndexOf("[Java] com.dorteza.PaymentSdkV2.PaymentJoy.exitGame()"));
		}
	}
}

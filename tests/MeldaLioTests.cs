using System;
using System.IO;
using east.javelin;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test calls MeldaLio as the game does and reads what reached the Java-side stand-ins. The
/// handles and the record are static, so all tests stay in this one class and never run at once.
/// </summary>
public class MeldaLioTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this runs before every test. Clearing Lines
    /// here keeps one test's calls out of the next test's expected list.
    /// </summary>
    public MeldaLioTests()
    {
        Application.platform = RuntimePlatform.Android;
        CallLog.Lines.Clear();
    }

    [Fact]
    public void InitSdkStartsTheAdLayerThenThePaymentLayer()
    {
        MeldaLio.initSdk();
        // Assert.Equal compares the two sequences element by element, so this also checks that the
        // ad layer is set up before the payment layer.
        Assert.Equal(new[] { "AdvApi.init(activity)", "AdvApi.setHandleName(activity, AdVedioCallBack)",
            "BuyApi.onCreate(activity)", "BuyApi.setHandleName(PayCallback)" }, CallLog.Lines);
    }

    [Fact]
    public void RewardedVideo()
    {
        MeldaLio.ShowAd(3);
        MeldaLio.newShowAd(4, 5);
        Assert.Equal(new[] { "AdvApi.showAd(3)", "AdvApi.newShowAd(4, 5)" }, CallLog.Lines);
    }

    [Fact]
    public void NativeAdIsShownAndClosedAndBannerClosed()
    {
        MeldaLio.showNativeAd("pause", 1, 2, 3, 4);
        MeldaLio.closeNativeAd();
        MeldaLio.closeBannerAd();
        Assert.Equal(new[] { "AdvApi.showNativeAd(pause, 1, 2, 3, 4)", "AdvApi.closeNativeAd()",
            "AdvApi.closeBannerAd()" }, CallLog.Lines);
    }

    [Fact]
    public void ExitDialog()
    {
        MeldaLio.showExitDialog();
        Assert.Equal(new[] { "AdvApi.showExitDialog()" }, CallLog.Lines);
    }

    /// <summary>
    /// The three doCharge overloads resolve to different Java calls: an int, an int with a string,
    /// and a lone string. The lone string lands on doChargeForString rather than doCharge.
    /// </summary>
    [Fact]
    public void PurchasesPickTheJavaMethodByArguments()
    {
        MeldaLio.doCharge(7);
        MeldaLio.doCharge(8, "coins");
        MeldaLio.doCharge("vip");
        MeldaLio.newDoCharge("vip", 2, 9);
        Assert.Equal(new[] { "BuyApi.doCharge(7)", "BuyApi.doCharge(8, coins)", "BuyApi.doChargeForString(vip)",
            "BuyApi.newDoCharge(vip, 2, 9)" }, CallLog.Lines);
    }

    [Fact]
    public void RestoreReachesThePaymentLayer()
    {
        MeldaLio.doRestore();
        Assert.Equal(new[] { "BuyApi.doRestore()" }, CallLog.Lines);
    }

    [Fact]
    public void EventReportsForwardTheirArgumentsInOrder()
    {
        MeldaLio.sendGameLoadCallBack();
        MeldaLio.enterGameLevels("car1", 2, 3);
        MeldaLio.enter_Lever2();
        MeldaLio.gotoGameLevels("car1", 100, 4, 2);
        MeldaLio.quitGameLevels("car1", 1, 2, 5, 6, 3);
        MeldaLio.getGoods("coin", 50, 7, 2);
        MeldaLio.consumeGoods("n2o", 1, 8, 2);
        MeldaLio.consume("car1", 9, 2);
        MeldaLio.buttonClick("shop", 10);
        MeldaLio.userCar("car1:lv3", 2);
        MeldaLio.userCarInfos("car1,car2");
        MeldaLio.userControl(2, "60%", "40%");
        MeldaLio.commonLog("open", "from=menu");
        // CallLog joins arguments with ", ", so the single argument "car1,car2" keeps its unspaced
        // comma and reads differently from two separate arguments.
        Assert.Equal(new[] { "AdvApi.sendGameLoadCallBack()", "AdvApi.enterGameLevels(car1, 2, 3)",
            "AdvApi.enter_Lever2()", "AdvApi.gotoGameLevels(car1, 100, 4, 2)",
            "AdvApi.quitGameLevels(car1, 1, 2, 5, 6, 3)", "AdvApi.getGoods(coin, 50, 7, 2)",
            "AdvApi.consumeGoods(n2o, 1, 8, 2)", "AdvApi.consume(car1, 9, 2)", "AdvApi.buttonClick(shop, 10)",
            "AdvApi.userCar(car1:lv3, 2)", "AdvApi.userCarInfos(car1,car2)", "AdvApi.userControl(2, 60%, 40%)",
            "AdvApi.commonLog(open, from=menu)" }, CallLog.Lines);
    }

    [Fact]
    public void OffAndroidACallOnlyLogs()
    {
        // This overrides the Android platform that the constructor set, for this test only.
        Application.platform = RuntimePlatform.LinuxPlayer;
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            MeldaLio.doCharge(7);
        }
        finally
        {
            // Restored in finally so that a throwing call does not leave later tests writing into
            // this StringWriter.
            Console.SetOut(console);
        }
        Assert.Equal("doCharge()7" + Environment.NewLine, output.ToString());
        Assert.Empty(CallLog.Lines);
    }
}

// Stand-ins for the Java classes that the Android build packages: Unity's player class and the ad
// and payment SDK's two layers, which are not rebuilt here. Each method records the call that it
// received as one console line and keeps it in CallLog; no ad is shown and nothing is ever sold.
using System;
using System.Collections.Generic;
using android.app;

namespace android.app
{
    public class Activity
    {
        public override string ToString()
        {
            return "activity";
        }
    }
}

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        /// <summary>
        /// This stub creates one Activity when the class loads and never replaces it. In Unity's
        /// Android player, this field gives the activity that is running the player.
        /// </summary>
        public static Activity currentActivity = new Activity();
    }
}

namespace east.javelin
{
    public static class CallLog
    {
        public static readonly List<string> Lines = new List<string>();

        public static void Add(string call, params object[] args)
        {
            string line = call + "(" + string.Join(", ", args) + ")";
            Console.WriteLine(line);
            Lines.Add(line);
        }
    }

    public class AdvApi
    {
        public static void init(Activity activity) => CallLog.Add("AdvApi.init", activity);
        public static void setHandleName(Activity activity, string name) => CallLog.Add("AdvApi.setHandleName", activity, name);
        public static void showAd(int position) => CallLog.Add("AdvApi.showAd", position);
        public static void showNativeAd(string position, int x, int y, int width, int height) => CallLog.Add("AdvApi.showNativeAd", position, x, y, width, height);
        public static void closeNativeAd() => CallLog.Add("AdvApi.closeNativeAd");
        public static void closeBannerAd() => CallLog.Add("AdvApi.closeBannerAd");
        public static void sendGameLoadCallBack() => CallLog.Add("AdvApi.sendGameLoadCallBack");
        public static void enterGameLevels(string carid, int level, int challengeTimes) => CallLog.Add("AdvApi.enterGameLevels", carid, level, challengeTimes);
        public static void enter_Lever2() => CallLog.Add("AdvApi.enter_Lever2");
        public static void showExitDialog() => CallLog.Add("AdvApi.showExitDialog");
        public static void newShowAd(int position, int level) => CallLog.Add("AdvApi.newShowAd", position, level);
        public static void gotoGameLevels(string carId, int point, int n2o, int level) => CallLog.Add("AdvApi.gotoGameLevels", carId, point, n2o, level);
        public static void getGoods(string name, int amount, int position, int level) => CallLog.Add("AdvApi.getGoods", name, amount, position, level);
        public static void consumeGoods(string name, int amount, int position, int level) => CallLog.Add("AdvApi.consumeGoods", name, amount, position, level);
        public static void buttonClick(string name, int position) => CallLog.Add("AdvApi.buttonClick", name, position);
        public static void userCar(string carInfo, int userLevel) => CallLog.Add("AdvApi.userCar", carInfo, userLevel);
        public static void userControl(int level, string gravite_percent, string gesture_percent) => CallLog.Add("AdvApi.userControl", level, gravite_percent, gesture_percent);
        public static void userCarInfos(string infos) => CallLog.Add("AdvApi.userCarInfos", infos);
        public static void consume(string car_id, int position, int level) => CallLog.Add("AdvApi.consume", car_id, position, level);
        public static void quitGameLevels(string carId, int result, int level, int coinTimes, int videoTimes, int challengeTimes) => CallLog.Add("AdvApi.quitGameLevels", carId, result, level, coinTimes, videoTimes, challengeTimes);
        public static void commonLog(string logName, string logParams) => CallLog.Add("AdvApi.commonLog", logName, logParams);
    }

    /// <summary>
    /// Sells nothing: every charge is only recorded and stays unpaid, and there is nothing to
    /// restore.
    /// </summary>
    public class BuyApi
    {
        public static void onCreate(Activity activity) => CallLog.Add("BuyApi.onCreate", activity);
        public static void setHandleName(string name) => CallLog.Add("BuyApi.setHandleName", name);
        public static void doCharge(int productId) => CallLog.Add("BuyApi.doCharge", productId);
        public static void doCharge(int productId, string payStr) => CallLog.Add("BuyApi.doCharge", productId, payStr);
        public static void doChargeForString(string productId) => CallLog.Add("BuyApi.doChargeForString", productId);
        public static void newDoCharge(string productId, int position, int level) => CallLog.Add("BuyApi.newDoCharge", productId, position, level);
        public static void doRestore() => CallLog.Add("BuyApi.doRestore");
    }
}

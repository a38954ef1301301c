/*
 * Forwards game calls to two Java classes on Android through Unity's JNI bridge: the class named
 * in classPath handles ads and event reports, and the class named in payPath handles purchases.
 * Both handles live in static fields shared by every method and are created lazily. Any method can
 * therefore run before initSdk, but only initSdk passes the current activity and the handler names
 * to the Java side. Each method logs its name first and then, only in an Android player, passes
 * its arguments unchanged to a Java static method of the same or a similar name. The count and
 * types of those arguments decide which Java method signature is looked up.
 */
using UnityEngine;

public class MeldaLio : MonoBehaviour
{
	/// <summary>
	/// Cached handle for the class named by classPath. It stays null until first use and is then
	/// reused by every ad and report method.
	/// </summary>
	private static AndroidJavaClass mAdClass = null;
	private static AndroidJavaClass mPayClass = null;

	/// <summary>
	/// Fully qualified Java class names. A change here only affects handles created afterwards,
	/// because an existing handle is never replaced.
	/// </summary>
	private static string classPath = "east.javelin.AdvApi";
	private static string payPath = "east.javelin.BuyApi";

    //初始化
    public static void initSdk()
    {
        Debug.LogError("initSdk()");
        // Application.platform reports the running player, so in the Editor this test fails and
        // nothing is initialized.
        if (Application.platform == RuntimePlatform.Android)
        {
            // The null checks keep a handle that an earlier lazy call already created, instead of
            // replacing it.
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mPayClass == null)
            {
                mPayClass = new AndroidJavaClass(payPath);
            }
            // currentActivity is the activity hosting the game. The using blocks release the C#
            // wrappers for UnityPlayer and the activity when the block ends, after both init calls
            // have received the activity.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject curActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                if (mAdClass != null)
                {
                    Debug.LogError("init ad");
                    // init runs before setHandleName, and both receive the activity. setHandleName
                    // also gets the fixed name AdVedioCallBack.
                    mAdClass.CallStatic("init", curActivity);
                    Debug.LogError("init ad curActivity");
                    mAdClass.CallStatic("setHandleName", curActivity, "AdVedioCallBack");
                    Debug.LogError("init ad setHandleName");
                }

                if (mPayClass != null)
                {
                    Debug.LogError("init pay");
                    // The pay class is started through onCreate with the same activity, after the
                    // ad class has finished its setup.
                    mPayClass.CallStatic("onCreate", curActivity);
                    Debug.LogError("init pay curActivity");
                    // Unlike the ad call, this setHandleName receives only the name string. The
                    // Java method must therefore take a single String, and a mismatch would only
                    // appear at run time.
                    mPayClass.CallStatic("setHandleName", "PayCallback");
                    Debug.LogError("init pay setHandleName");
                }
            }
        }
    }

    //激励视频
    public static void ShowAd(int position)
    {
        // The other methods follow this pattern: log first, then act only on Android.
        Debug.LogError("showAd()" + position);
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                // This lazy creation lets calls made before initSdk still reach Java, but in that
                // case the Java init and setHandleName steps have not run.
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // The one-element object array is taken as CallStatic's params array, so Java
                // receives one int, not an array.
                mAdClass.CallStatic("showAd", new object[] { position });
            }
        }
    }

    //原生插屏
    public static void showNativeAd(string position, int x, int y, int width, int height)
    {
        Debug.LogError("showNativeAd()" + position);
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // For example, showNativeAd("a", 0, 100, 720, 200) looks up a Java
                // showNativeAd(String, int, int, int, int) and passes these values unscaled.
                mAdClass.CallStatic("showNativeAd", position, x, y, width, height);
            }
        }
    }

    //关闭原生插屏
    public static void closeNativeAd()
    {
        Debug.LogError("closeNative()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Takes no arguments, so it resolves to a parameterless Java method.
                mAdClass.CallStatic("closeNativeAd");
            }
        }
    }

    //关闭banner  横幅
    public static void closeBannerAd()
    {
        Debug.LogError("closeBannerAd()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Only a close call for the banner exists here; this class has no method that
                // shows one.
                mAdClass.CallStatic("closeBannerAd");
            }
        }
    }

    //加载数据上传
    public static void sendGameLoadCallBack()
    {
        Debug.LogError("sendGameLoadCallBack()");
        if(Application.platform == RuntimePlatform.Android)
        {
            if(mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if(mAdClass != null)
            {
                // A parameterless report call on the ad class, the same class that serves the ad
                // calls.
                mAdClass.CallStatic("sendGameLoadCallBack");
            }
        }
    } 

    //关卡进入数据上传
    public static void enterGameLevels(string carid, int level, int challengeTimes)
    {
        Debug.LogError("enterGameLevels()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // The arguments reach Java in the order String, int, int. Reordering them in C#
                // would change which values the Java side reads.
                mAdClass.CallStatic("enterGameLevels", carid, level, challengeTimes);
            }
        }
    } 

    public static void enter_Lever2()
    {
        Debug.LogError("enter_Lever2()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // The method name is passed exactly as written, so it must match the Java
                // spelling.
                mAdClass.CallStatic("enter_Lever2");
            }
        }
    } 

    public static void showExitDialog()
    {
        Debug.LogError("showExitDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Another parameterless call on the ad class.
                mAdClass.CallStatic("showExitDialog");
            }
        }
    }

    public static void doCharge(int productId)
    {
        Debug.LogError("doCharge()" + productId);
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mPayClass == null)
            {
                mPayClass = new AndroidJavaClass(payPath);
            }
            if (mPayClass != null)
            {
                // An int product id is sent to Java doCharge(int).
                mPayClass.CallStatic("doCharge", new object[] { productId });
            }
        }
    }

    public static void doCharge(int productId, string payStr)
    {
        Debug.LogError("doCharge()" + productId);
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mPayClass == null)
            {
                mPayClass = new AndroidJavaClass(payPath);
            }
            if (mPayClass != null)
            {
                // For example, doCharge(3, "x") looks up Java doCharge(int, String) and passes 3
                // and "x".
                mPayClass.CallStatic("doCharge", new object[] { productId, payStr });
            }
        }
    }

    public static void doCharge(string productId)
    {
        Debug.LogError("doCharge()" + productId);
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mPayClass == null)
            {
                mPayClass = new AndroidJavaClass(payPath);
            }
            if (mPayClass != null)
            {
                // A string product id goes to a separately named Java method, doChargeForString.
                // As a result, the int and string overloads in C# reach different Java entry
                // points.
                mPayClass.CallStatic("doChargeForString", new object[] { productId });
            }
        }
    }

    //恢复内购
    public static void doRestore()
    {
        Debug.LogError("doRestore()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mPayClass == null)
            {
                mPayClass = new AndroidJavaClass(payPath);
            }
            if (mPayClass != null)
            {
                // Takes no arguments and goes to the pay class, like the other purchase calls.
                mPayClass.CallStatic("doRestore");
            }
        }
    }
    
    //支付上传接口
    public static void newDoCharge(string productId, int position, int level)
    {
        Debug.LogError("doCharge()" + productId);
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mPayClass == null)
            {
                mPayClass = new AndroidJavaClass(payPath);
            }
            if (mPayClass != null)
            {
                // Sends (String, int, int) to newDoCharge on the pay class, adding position and
                // level to the product id.
                mPayClass.CallStatic("newDoCharge", new object[] { productId, position, level });
            }
        }
    }

    //激励视频上传接口
    public static void newShowAd(int position, int level)
    {
        Debug.LogError("showAd()" + position);
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Unlike ShowAd, the two ints are passed directly as params arguments rather than
                // through an explicit array; the effect is the same.
                mAdClass.CallStatic("newShowAd", position, level);
            }
        }
    }

    public static void gotoGameLevels(string carId, int point, int n2o, int level)
    {
        Debug.LogError("showLevelDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Sends carId, point, n2o and level in that order as (String, int, int, int) to
                // the ad class.
                mAdClass.CallStatic("gotoGameLevels",carId,point,n2o,level);
            }
        }
    }

    public static void getGoods(string name,int amount, int position, int level)
    {
        Debug.LogError("showGetGoodsDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Goes to the ad class, not the pay class, with a (String, int, int, int) shape.
                mAdClass.CallStatic("getGoods",name,amount,position,level);
            }
        }
    }

    public static void consumeGoods(string name, int amount, int position, int level)
    {
        Debug.LogError("showConsumeGoodsDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Same shape and class as getGoods, but a different Java method.
                mAdClass.CallStatic("consumeGoods",name,amount,position,level);
            }
        }
    }

    public static void buttonClick(string name, int position)
    {
        Debug.LogError("showButtonClickDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Sends a name and a position as (String, int).
                mAdClass.CallStatic("buttonClick",name,position);
            }
        }
    }

    public static void userCar(string carInfo, int userLevel)
    {
        Debug.LogError("showUserCarDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // carInfo is forwarded as one string; this wrapper does not format it.
                mAdClass.CallStatic("userCar",carInfo, userLevel);
            }
        }
    }

    public static void userControl(int level, string gravite_percent, string gesture_percent)
    {
        Debug.LogError("showUserControlDialog()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Both percent values are already strings when they arrive here and are passed on
                // without conversion, after the int level.
                mAdClass.CallStatic("userControl",level,gravite_percent,gesture_percent);
            }
        }
    }

    public static void userCarInfos(string infos)
    {
        Debug.LogError("userCarInfos()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Forwards a single string, unchanged.
                mAdClass.CallStatic("userCarInfos",infos);
            }
        }
    }

    public static void consume(string car_id,int position, int level)
    {
        Debug.LogError("consume()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // A separate Java method from consumeGoods, taking (String, int, int) with no
                // amount.
                mAdClass.CallStatic("consume",car_id,position,level);
            }
        }
    }

    public static void quitGameLevels (string carId, int result, int level, int coinTimes, int videoTimes, int challengeTimes)
    {
        Debug.LogError("quitGameLevels()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Passes six values in signature order: one String followed by five ints.
                mAdClass.CallStatic("quitGameLevels",carId,result,level,coinTimes,videoTimes,challengeTimes);
            }
        }
    }

    public static void commonLog(string logName, string logParams)
    {
        Debug.LogError("commonLog()");
        if (Application.platform == RuntimePlatform.Android)
        {
            if (mAdClass == null)
            {
                mAdClass = new AndroidJavaClass(classPath);
            }
            if (mAdClass != null)
            {
                // Both the event name and its parameters are plain strings, so the Java side
                // receives any structure inside logParams as text.
                mAdClass.CallStatic("commonLog", logName, logParams);
            }
        }
    }
}

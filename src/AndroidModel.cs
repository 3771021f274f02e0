/*
 * A static bridge from Unity to Android Java code that shows toasts, writes to logcat, asks a
 * native ad class whether a video is ready and starts video ads. The main path is
 * AdInjectInsertAds. On its first call it reads a button list from StreamingAssets, XOR-decodes it
 * and splits it into names. After that it plays a video ad whenever the name of the selected UI
 * object matches an entry. The decoded text and the list are cached in static fields, so the file
 * is read only once per process.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using System.Text;

public class AndroidModel
{
    public static bool isInit = false;
    public static string encodeStr;
    private static bool isBtnInit = false;

    private static string[] mBtns;

    public static void AdShowToast(string msg)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        var context = jo.Call<AndroidJavaObject>("getApplicationContext");

        // Toasts must be created on Android's UI thread, so the work is posted to the current
        // activity, and the lambda captures the context fetched above.
        jo.Call("runOnUiThread", new AndroidJavaRunnable(() =>
        {
            AndroidJavaClass jclass = new AndroidJavaClass("android.widget.Toast");
            // The final 0 is Toast.LENGTH_SHORT.
            jclass.CallStatic<AndroidJavaObject>("makeText", context, msg, 0).Call("show");
        }));

        Debug.Log("xxz " + msg);
    }

    public static void AdShowFailed()
    {
         AndroidJavaObject sdkAssist = new AndroidJavaObject("com.kuaiyouxi.gamepad.sdk.shell.assist.SDKAssist");
         sdkAssist.CallStatic("showLog");
    }

    public static void AdShowVideoAd()
    {
        AndroidJavaObject sdkAssist = new AndroidJavaObject("com.kuaiyouxi.gamepad.sdk.shell.assist.SDKAssist");
        sdkAssist.CallStatic("showVideoAd");
    }

    public static void AdShowLog(string type)
    {
        AndroidJavaObject log = new AndroidJavaObject("android.util.Log");
        log.CallStatic<int>("e", "xxz", type);
    }

    public static void InitAndroidCustomAPI()
    {
        GameObject obj = new GameObject("AndroidCustomAPI");
        obj.AddComponent<AndroidCustomAPI>();
        GameObject.DontDestroyOnLoad(obj);
    }

    public static bool isRewardLoaded(string tag)
    {
        Debug.Log("qq  isAvailable");
        // Off Android there is no Java class to call, so no video is ever reported as ready.
        if(Application.platform != RuntimePlatform.Android){
            return false;
        }
        AndroidJNIHelper.debug = false;

        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.fwunfe.zxky.business.AdBusiness"))
        {
            return androidJavaClass.CallStatic<bool>("isVideoReady", tag);
        }
    }

    public static void AdInjectLog(string tag)
    {
        // GetInt returns 0 for a missing key, so each tag is logged only once and then marked with
        // 1.
        int n = PlayerPrefs.GetInt(tag);
        if (0 >= n)
        {        
            Debug.Log(tag);
            PlayerPrefs.SetInt(tag, 1);
        }
    }

    public static void AdNopLinker(string type)
    {
        return;
    }

    public static void AdInjectInsertAds(BaseEventData baseEvent)
    {
        if (baseEvent == null || baseEvent.selectedObject == null || baseEvent.selectedObject.name == null)
        {           
            return;
        }
        string name = baseEvent.selectedObject.name;

        if (!isBtnInit)
        {
            WWW www = new WWW(Application.streamingAssetsPath + "/mobbanana/btnConfig");
            // This spins until the load finishes, so the first click blocks until the config has
            // been read.
            while(!www.isDone)
            {
            }
                
            var bytes = Encoding.ASCII.GetBytes(www.text);
            encodeStr = Encoding.Default.GetString(decrypt(bytes));
            mBtns = encodeStr.Split(new char[] { '\r', '\n' });
           
            isBtnInit = true;
        }

        if (encodeStr != null && !encodeStr.Equals(string.Empty) && encodeStr.Equals("HelloWord"))
        {
            AdShowToast(name);
        }
        
        if(mBtns != null && mBtns.Length > 0)
        {
            for(int i = 0; i < mBtns.Length; i++)
            {
                if (string.Equals(name, mBtns[i]))
                {
                    // A name listed more than once starts the ad once for each time it appears.
                    AdShowVideoAd();
                }
            }
        }
    }


    public static byte[] decrypt(byte[] cSrc)
    {
        for (int i = 0; i < cSrc.Length; i++)
        {
            int key = 359;
            // After the cast to byte only the key's low eight bits affect the result, and the
            // input array is changed in place and also returned.
            cSrc[i] = (byte)(cSrc[i] ^ key);
        }
        return cSrc;
    }
}

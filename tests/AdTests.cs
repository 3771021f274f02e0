/*
 * Exercises AndroidModel's ad members through the stub. Recorded Java calls show what reached the
 * device side, and captured console output shows what was logged. xUnit builds a new instance per
 * test, so each test starts with its own output, an empty call log and the Android platform.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class AdTests
{
    StringWriter output = new StringWriter();
    string Calls => string.Join(" ", AndroidJavaObject.calls);

    public AdTests()
    {
        Console.SetOut(output);
        AndroidJavaObject.calls.Clear();
        Application.platform = RuntimePlatform.Android;
    }

    [Fact]
    public void RewardCallReachesTheBridgeObject()
    {
        AndroidModel.InitAndroidCustomAPI();
        GameObject.Find("AndroidCustomAPI").SendMessage("OnRewardCall", "reward");
        Assert.Contains("adtype is reward", output.ToString());
    }

    [Fact]
    public void ToastAndSdkCallsReachJava()
    {
        AndroidModel.AdShowToast("hi");
        AndroidModel.AdShowFailed();
        AndroidModel.AdShowLog("t");
        // EndsWith, since the call that hands over the runnable is recorded before makeText runs
        // inside it; the stub throws if makeText runs outside one.
        Assert.EndsWith("Toast.makeText(getApplicationContext, hi, 0) makeText.show() com.kuaiyouxi.gamepad.sdk.shell.assist.SDKAssist.showLog() android.util.Log.e(xxz, t)", Calls);
    }

    [Fact]
    public void RewardReadyAsksTheSdkOnAndroidOnly()
    {
        Assert.False(AndroidModel.isRewardLoaded("rv"));
        Application.platform = RuntimePlatform.LinuxEditor;
        Assert.False(AndroidModel.isRewardLoaded("rv"));
        // Only the Android call is recorded, because on the editor platform the answer is false
        // with no call; on Android the stub returns the default false.
        Assert.Equal("com.fwunfe.zxky.business.AdBusiness.isVideoReady(rv)", Calls);
    }

    [Fact]
    public void InjectLogLogsATagOnce()
    {
        AndroidModel.AdInjectLog("once");
        AndroidModel.AdInjectLog("once");
        // The second call with the same tag prints nothing.
        Assert.Equal("once" + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void PressOnAListedButtonShowsOneVideoAd()
    {
        // A fresh temporary folder keeps this test's config file apart from the others.
        string folder = Application.streamingAssetsPath = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(folder + "/mobbanana");
        File.WriteAllBytes(folder + "/mobbanana/btnConfig", AndroidModel.decrypt(Encoding.ASCII.GetBytes("BtnPlay\r\nBtnShop")));
        AndroidModel.AdInjectInsertAds(null);
        AndroidModel.AdInjectInsertAds(new BaseEventData { selectedObject = new GameObject("Other") });
        Assert.Empty(Calls);
        AndroidModel.AdInjectInsertAds(new BaseEventData { selectedObject = new GameObject("BtnShop") });
        Assert.EndsWith("SDKAssist.showVideoAd()", Calls);
        Assert.Single(AndroidJavaObject.calls);
    }
}

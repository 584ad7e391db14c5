/*
 * Exercises SDKManager against the stub engine by reading back what it writes to standard output:
 * activity calls surface as lines like "currentActivity.showBannerAd()", and the stub's
 * Application.Quit prints its own name. Each test first calls Use, which sets the platform, drops
 * the cached manager and captures output, so earlier tests leave no instance or text behind.
 * Input.pressedKey is static, so any test that presses Escape clears it again before finishing.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SDKManagerTests
{
    // Runs the manager on the given platform and catches what it writes to standard output from now on.
    static SDKManager Use(RuntimePlatform platform, out StringWriter output)
    {
        Application.platform = platform;
        // Clears the private static field by name so GetInstance builds a new manager; if that
        // field is renamed, GetField returns null and this line throws.
        typeof(SDKManager).GetField("_SDKinstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        var sdk = SDKManager.GetInstance();
        // Output is redirected only after GetInstance, so anything written while the manager is
        // created stays out of the exact comparisons below.
        Console.SetOut(output = new StringWriter());
        return sdk;
    }

    class SDKWithoutActivity : SDKForAndroid
    {
        /// <summary>
        /// Runs after the base constructor and sets the inherited ao to null, so the calls in
        /// AFailedJavaCallThrowsNothing meet a null ao.
        /// </summary>
        public SDKWithoutActivity() { ao = null; }
    }

    [Fact]
    public void GetInstanceReturnsTheManagerOnTheSdkManagerObject()
    {
        var sdk = Use(RuntimePlatform.Android, out _);
        Assert.Same(sdk, SDKManager.GetInstance());
        Assert.Same(sdk, GameObject.Find("sdkManager").GetComponent<SDKManager>());
    }

    [Fact]
    public void EachCallReachesItsActivityMethod()
    {
        var sdk = Use(RuntimePlatform.Android, out var output);
        sdk.InIt();
        sdk.Banner();
        sdk.Inter();
        sdk.Video();
        sdk.Native(2);
        sdk.Pay();
        sdk.ExitGame();
        // Trim drops the final newline, so Split yields exactly one entry per written line.
        Assert.Equal(new[] { "初始化成功", "currentActivity.showBannerAd()", "currentActivity.showInterAd()",
            "currentActivity.showVideoAd()", "currentActivity.showNativeAd(2)", "currentActivity.doPay()",
            "currentActivity.exitGame()" }, output.ToString().Trim().Split(Environment.NewLine));
    }

    [Fact]
    public void EscapeExitsTheGame()
    {
        var sdk = Use(RuntimePlatform.Android, out var output);
        sdk.LateUpdate();
        Assert.Equal("", output.ToString());
        Input.pressedKey = KeyCode.Escape;
        sdk.LateUpdate();
        Input.pressedKey = null;
        Assert.Equal("currentActivity.exitGame()", output.ToString().Trim());
    }

    [Fact]
    public void CallbacksFromTheActivityReachTheGame()
    {
        var sdk = Use(RuntimePlatform.Android, out var output);
        // Called while nobody is subscribed: this must not throw and must not be counted below.
        sdk.VideoCallBack("");
        sdk.PayCallBack("");
        int videos = 0, pays = 0;
        SDKManager.VideoBack video = () => videos++;
        SDKManager.PayBack pay = () => pays++;
        sdk.VideoCallBackEvent += video;
        sdk.PayCallBackEvent += pay;
        sdk.VideoCallBack("ok");
        sdk.PayCallBack("ok");
        sdk.VideoCallBackEvent -= video;
        sdk.PayCallBackEvent -= pay;
        Assert.Equal((1, 1), (videos, pays));
        // A closed banner leads to showing the banner again, and QuitCallBack leads to
        // Application.Quit, as the assertion below expects.
        sdk.BannerCloseCallBack("");
        sdk.QuitCallBack("");
        Assert.Equal("currentActivity.showBannerAd()" + Environment.NewLine + "Application.Quit", output.ToString().Trim());
    }

    [Fact]
    public void AFailedJavaCallThrowsNothing()
    {
        var sdk = new SDKWithoutActivity();
        sdk.Banner();
        sdk.Native(1);
        sdk.ExitGame();
    }

    [Fact]
    public void OnDesktopEachCallOnlyLogs()
    {
        var sdk = Use(RuntimePlatform.WindowsPlayer, out var output);
        sdk.InIt();
        sdk.Banner();
        sdk.Inter();
        sdk.Native(2);
        sdk.Pay();
        sdk.ExitGame();
        Assert.Equal(new[] { "InIt==>初始化成功", "Banner--->PC平台无法调用", "Inter--->PC平台无法调用",
            "Native--->PC平台无法调用", "Pay--->PC平台无法调用", "ExitGame--->PC平台无法调用" },
            output.ToString().Trim().Split(Environment.NewLine));
    }

    [Fact]
    public void OnDesktopVideoFinishesAtOnce()
    {
        var sdk = Use(RuntimePlatform.WindowsPlayer, out _);
        int videos = 0;
        SDKManager.VideoBack video = () => videos++;
        sdk.VideoCallBackEvent += video;
        sdk.Video();
        sdk.VideoCallBackEvent -= video;
        Assert.Equal(1, videos);
    }

    [Fact]
    public void OnDesktopEscapeDoesNotExit()
    {
        var sdk = Use(RuntimePlatform.WindowsPlayer, out var output);
        // The key is set exactly as in EscapeExitsTheGame, so the empty output shows that the
        // desktop platform alone suppresses the exit.
        Input.pressedKey = KeyCode.Escape;
        sdk.LateUpdate();
        Input.pressedKey = null;
        Assert.Equal("", output.ToString());
    }
}

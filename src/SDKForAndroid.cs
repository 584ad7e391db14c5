/*
 * Forwards each SDK request to the current Unity Android activity by calling a Java method on it,
 * such as showBannerAd or doPay. The constructor must succeed first so the activity is held; every
 * method then catches and drops any exception, so a failed call gives the caller no signal. InIt
 * only logs and never touches the activity.
 */
using UnityEngine;
using System;

/// <summary>
/// Android平台SDK
/// </summary>
public class SDKForAndroid : ISDK
{
    /// <summary>
    /// Activity reference shared by every call except InIt.
    /// </summary>
    protected AndroidJavaObject ao;

    public SDKForAndroid()
    {
        // The using block disposes only the class handle; the activity object kept in ao is
        // separate.
        using (var actClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            ao = actClass.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    public void Banner()
    {
        try
        {
            ao.Call("showBannerAd");
        }
        catch (Exception e)
        {

        }
    }

    public void ExitGame()
    {
        try
        {
            ao.Call("exitGame");
        }
        catch (Exception e)
        {

        }
    }

    public void InIt()
    {
        try
        {
            Debug.Log("初始化成功");
        }
        catch (Exception e)
        {

        }
    }

    public void Inter()
    {
        try
        {
            ao.Call("showInterAd");
        }
        catch (Exception e)
        {

        }
    }

    public void Native(int index)
    {
        try
        {
            // index is passed through as the only Java argument.
            ao.Call("showNativeAd", index);
        }
        catch (Exception e)
        {

        }
    }

    public void Pay()
    {
        try
        {
            ao.Call("doPay");
        }
        catch (Exception e)
        {

        }
    }

    public void Video()
    {
        try
        {
            ao.Call("showVideoAd");
        }
        catch (Exception e)
        {

        }
    }
}

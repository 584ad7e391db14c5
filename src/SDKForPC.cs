/*
 * Implements ISDK with no native SDK behind it: each call only logs that it cannot run on PC,
 * except InIt, which logs success.
 */
using UnityEngine;
/// <summary>
/// SDK适配PC平台
/// </summary>
public class SDKForPC : ISDK
{
	public SDKForPC()
	{

	}

	public void Banner()
    {
        Debug.Log("Banner--->PC平台无法调用");
    }

    public void ExitGame()
    {
        Debug.Log("ExitGame--->PC平台无法调用");
    }

    public void InIt()
    {
        Debug.Log("InIt==>初始化成功");
    }

    public void Inter()
    {
        Debug.Log("Inter--->PC平台无法调用");
    }

    public void Native(int index)
    {
        Debug.Log("Native--->PC平台无法调用");
    }

    public void Pay()
    {
        Debug.Log("Pay--->PC平台无法调用");
    }

    public void Video()
    {
        Debug.Log("Video--->PC平台无法调用");
        // Fires the video callback at once with an empty string, so code waiting on it proceeds
        // without a real ad.
        SDKManager.GetInstance().VideoCallBack("");
    }
}

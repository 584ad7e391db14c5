/*
 * Sends the game's ad, payment, native-ad and exit requests to a platform-specific ISDK object,
 * and turns string callbacks back into C# events. GetInstance supplies one component on a
 * persistent GameObject named sdkManager. Each public request method forwards to the SDK object,
 * which is chosen lazily.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SDKManager : MonoBehaviour
{
    static readonly object _lock = new object();
    static ISDK _SDKinstance = null;
    static ISDK SDKInstance
    {
        // Created on first read: SDKForAndroid when running on Android, SDKForPC on any other
        // platform, then reused for all later calls.
        get
        {
            if (_SDKinstance == null)
            {
                 _SDKinstance = Application.platform == RuntimePlatform.Android ? new SDKForAndroid() : new SDKForPC();
            }

            return _SDKinstance;
        }
    }

    private static SDKManager instance;
    public static SDKManager GetInstance()
    {
        // The check and the creation both run inside the lock, so concurrent callers get one
        // component. An existing sdkManager object in the scene is reused instead of creating a
        // second one.
        lock (_lock)
        {
            if (instance == null)
            {
               
                Debug.Log("Callback->sdkManager");
                GameObject _SDKManager = GameObject.Find("sdkManager");
                if (_SDKManager == null)
                {
                    _SDKManager = new GameObject("sdkManager");
                    instance = _SDKManager.AddComponent<SDKManager>();
                    // Keeps the object and its event subscribers alive across scene loads.
                    DontDestroyOnLoad(_SDKManager);
                }
                else
                {
                    instance = _SDKManager.GetComponent<SDKManager>();

                }
            }

            return instance;
        }
    }
    public void LateUpdate()
    {

        // Escape is the Android back button. Any exception from the exit call is swallowed, so
        // LateUpdate keeps running.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            try
            {
                ExitGame();
            }
            catch (System.Exception)
            {


            }
        }
    }

    public void InIt()
    {
        SDKInstance.InIt();
    }
    public void Banner()
    {
        SDKInstance.Banner();
    }
    public void Inter()
    {
        SDKInstance.Inter();
    }
    public void Video()
    {
        SDKInstance.Video();
    }
    public void ExitGame()
    {
        SDKInstance.ExitGame();
    }
    public void Pay()
    {
        SDKInstance.Pay();
    }
    public void Native(int index)
    {
        SDKInstance.Native(index);
    }

    public delegate void VideoBack();
    public event VideoBack VideoCallBackEvent;
    
    public delegate void PayBack();
    public event PayBack PayCallBackEvent;

    /// <summary>
    /// The msg argument is ignored here and in the other callbacks. Closing a banner immediately
    /// requests a new one.
    /// </summary>
    public void BannerCloseCallBack(string msg)
    {
        Banner();
    }

    public void VideoCallBack(string msg)
    {
        // Skips raising the event when no handler is subscribed.
        if (VideoCallBackEvent != null)
        {
            VideoCallBackEvent();
        }
    }

    public void PayCallBack(string msg)
    {
        if (PayCallBackEvent != null)
        {
            PayCallBackEvent();
        }
    }

    public void QuitCallBack(string msg)
    {
        Application.Quit();
    }
}

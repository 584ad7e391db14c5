// The Unity host's part: one line of standard input a frame, as game code and the activity's
// UnitySendMessage would send it, then LateUpdate, as Unity calls it every frame.
using System;
using System.Linq;
using UnityEngine;

if (args.Length > 0)
    Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
var sdk = SDKManager.GetInstance();
sdk.VideoCallBackEvent += () => Debug.Log("VideoCallBackEvent");
sdk.PayCallBackEvent += () => Debug.Log("PayCallBackEvent");

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
    var method = words.Length > 0 ? typeof(SDKManager).GetMethod(words[0]) : null;
    if (line == "Escape")
        Input.pressedKey = KeyCode.Escape;
    else if (method == null)
        Debug.Log($"SendMessage {line} has no receiver!");
    else
        method.Invoke(sdk, method.GetParameters()
            .Select(p => Convert.ChangeType(words.ElementAtOrDefault(1) ?? "", p.ParameterType)).ToArray());
    sdk.LateUpdate();
    Input.pressedKey = null;
}

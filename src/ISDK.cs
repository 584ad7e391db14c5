using UnityEngine;

/// <summary>
/// SDK接口
/// </summary>
public interface ISDK
{
	/// <summary>
	/// 初始化SDK
	/// </summary>
	void InIt();

	/// <summary>
	/// 调用横幅
	/// </summary>
	void Banner();

	/// <summary>
	/// 调用Inter
	/// </summary>
	void Inter();

	/// <summary>
	/// 调用视频
	/// </summary>
	void Video();

	/// <summary>
	/// 退出游戏
	/// </summary>
	void ExitGame();

	/// <summary>
	/// 调用支付
	/// </summary>
	void Pay();

    /// <summary>
    /// 调用Native
    /// </summary>
    void Native(int index);

}

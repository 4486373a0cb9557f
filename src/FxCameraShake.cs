using UnityEngine;
using DG.Tweening;

/// <summary>
/// Holds shake settings only; this class has no logic that reads them.
/// </summary>
public class FxCameraShake : FxShow {
	//震动次数 
	public int numberOfShakes = 1;
	//震动最大偏移
	public Vector3 shakeAmount = Vector3.zero;
	//是否开启震动 
	public bool shakeCamerak = false;
	//震动延时
	public float shakeDelay = 0;
	/// <summary>
	/// 震动旋转量
	/// </summary>
	public Vector3 rotationAmount = Vector3.zero;
	/// <summary>
	/// 震动距离
	/// </summary>
	public float distance = 0.1f;
	/// <summary>
	/// 震动速度
	/// </summary>
	public float speed = 50.0f;
	/// <summary>
	/// 震动衰减
	/// </summary>
	public float decay = 0.2f;
	/// <summary>
	/// 震动时间 
	/// </summary>
	public float showTime = 1;
	/// <summary>
	/// 是否开启时间缩放
	/// </summary>
	public bool multiByTimeScale = false;
	/// <summary>
	/// 是否开启时屏幕置灰
	/// </summary>
	public bool showCameraMask = false;
	
	/// <summary>
	/// Hidden in the Inspector, so it is set from code rather than by hand.
	/// </summary>
	[HideInInspector]
	public GameObject showObject = null;

}

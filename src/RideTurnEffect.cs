using UnityEngine;

/// <summary>
/// Plays a mount's turning run or fly animation while it turns. Tick measures how fast the mount
/// turns (degrees a second, right positive), eased over angularResponeseTime, hands that to the
/// animator's float angularName, and plays the left or right form of the movement playing, or
/// its straight form; Reset goes back to straight.
/// </summary>
public class RideTurnEffect : MonoBehaviour
{
	/// <summary>
	/// From this turning speed on, in degrees a second, the turning animation plays.
	/// </summary>
	const float TurnSpeed = 30;

	public bool useTurn = true;
	public string runActionName = string.Empty;
	public string runLeftActionName = string.Empty;
	public string runRightActionName = string.Empty;
	public string flyActionName = string.Empty;
	public string flyLeftActionName = string.Empty;
	public string flyRightActionName = string.Empty;
	public float angularResponeseTime = 0.2f;
	[HideInInspector]
	public string angularName = string.Empty;

	Animator animator;
	float lastYaw;
	float angular;

	void Awake()
	{
		animator = GetComponentInChildren<Animator>();
		lastYaw = transform.eulerAngles.y;
	}

	public void Tick(float deltaTime)
	{
		if (!useTurn || deltaTime <= 0)
		{
			return;
		}
		float yaw = transform.eulerAngles.y;
		float speed = Mathf.DeltaAngle(lastYaw, yaw) / deltaTime;
		lastYaw = yaw;
		angular = angularResponeseTime > 0 ? Mathf.Lerp(angular, speed, deltaTime / angularResponeseTime) : speed;
		Apply();
	}

	public void Reset()
	{
		angular = 0;
		lastYaw = transform.eulerAngles.y;
		Apply();
	}

	void Apply()
	{
		if (animator == null)
		{
			return;
		}
		if (!string.IsNullOrEmpty(angularName))
		{
			animator.SetFloat(angularName, angular);
		}
		if (animator.IsInTransition(0))
		{
			return;
		}
		int state = animator.GetCurrentAnimatorStateInfo(0).shortNameHash;
		if (!Turn(state, runActionName, runLeftActionName, runRightActionName))
		{
			Turn(state, flyActionName, flyLeftActionName, flyRightActionName);
		}
	}

	/// <summary>
	/// False when the state playing is none of the three.
	/// </summary>
	bool Turn(int state, string straight, string left, string right)
	{
		if (state != Hash(straight) && state != Hash(left) && state != Hash(right))
		{
			return false;
		}
		string target = angular <= -TurnSpeed ? left : angular >= TurnSpeed ? right : straight;
		if (!string.IsNullOrEmpty(target) && Hash(target) != state)
		{
			animator.CrossFade(target, 0.1f);
		}
		return true;
	}

	static int Hash(string name)
	{
		return string.IsNullOrEmpty(name) ? 0 : Animator.StringToHash(name);
	}
}

using System;
using UnityEngine;

/// <summary>
/// Keeps an effect on the position of the mount it follows (HangType.OnlyPosition), without
/// taking its rotation or scale; the effect ends when the mount is gone or hidden.
/// </summary>
public class FollowParent : MonoBehaviour
{
	public Transform Parent;

	Action destroy;

	public void SingletonInit(Action destroy)
	{
		this.destroy = destroy;
	}

	public void Follow()
	{
		if (Parent == null || !Parent.gameObject.activeInHierarchy)
		{
			Parent = null;
			destroy();
			return;
		}
		transform.position = Parent.position;
	}

	void LateUpdate()
	{
		// A mount that was set and is destroyed since still ends the effect.
		if (!ReferenceEquals(Parent, null))
		{
			Follow();
		}
	}
}

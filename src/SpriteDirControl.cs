using UnityEngine;

/// <summary>
/// Turns an effect towards a point or, each frame, towards a transform.
/// </summary>
public class SpriteDirControl : MonoBehaviour
{
	Transform desTransform;
	Vector3 desPos;

	public void SetDesPos(Vector3 desPos)
	{
		desTransform = null;
		this.desPos = desPos;
		Turn();
	}

	public void SetDesTransform(Transform desTransform)
	{
		this.desTransform = desTransform;
		Turn();
	}

	void LateUpdate()
	{
		Turn();
	}

	void Turn()
	{
		if (desTransform != null)
		{
			desPos = desTransform.position;
		}
		Vector3 dir = desPos - transform.position;
		if (dir != Vector3.zero)
		{
			transform.forward = dir;
		}
	}
}

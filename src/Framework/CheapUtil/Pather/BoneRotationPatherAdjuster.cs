using System.Collections.Generic;
using UnityEngine;

namespace Assets.Src.Framework.CheapUtil.Pather
{
	/// <summary>
	/// The scales of a model's bones. Shown in the UI, under a canvas whose scale is not even on
	/// every axis, the model is warped: FixUIModelScale undoes the uneven part on the model's root.
	/// ReSetScale(forUI) does that, or puts back the scales the bones had.
	/// </summary>
	public class BoneRotationPatherAdjuster : MonoBehaviour
	{
		readonly Dictionary<Transform, Vector3> scales = new Dictionary<Transform, Vector3>();

		void Awake()
		{
			foreach (Transform bone in GetComponentsInChildren<Transform>(true))
			{
				scales[bone] = bone.localScale;
			}
		}

		public void ReSetScale(bool forUI)
		{
			if (forUI)
			{
				FixUIModelScale();
				return;
			}
			foreach (KeyValuePair<Transform, Vector3> pair in scales)
			{
				if (pair.Key != null)
				{
					pair.Key.localScale = pair.Value;
				}
			}
		}

		public void FixUIModelScale()
		{
			if (transform.parent == null)
			{
				return;
			}
			Vector3 parentScale = transform.parent.lossyScale;
			if (parentScale.x == 0 || parentScale.y == 0 || parentScale.z == 0)
			{
				return;
			}
			// The parent's uneven scale is undone on the root: every bone below then keeps its
			// own proportions, the whole model scaled evenly by the parent's x.
			Vector3 own = scales[transform];
			transform.localScale = new Vector3(own.x, own.y * parentScale.x / parentScale.y, own.z * parentScale.x / parentScale.z);
		}
	}
}

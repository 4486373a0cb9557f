using UnityEngine;

/// <summary>
/// Helpers for objects that come out of asset bundles.
/// </summary>
public class AssetManager : MonoBehaviour
{
	/// <summary>
	/// Gives the materials of the object's renderers the shaders of this player, found by name:
	/// a bundle built for another player carries shaders that do not run here.
	/// </summary>
	public static void MountResource(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		foreach (Renderer renderer in obj.GetComponentsInChildren<Renderer>(true))
		{
			foreach (Material material in renderer.sharedMaterials)
			{
				if (material != null && material.shader != null)
				{
					material.shader = Shader.Find(material.shader.name);
				}
			}
		}
	}

	/// <summary>
	/// A copy of the object; with keepParent it sits under the same parent, where the original is.
	/// </summary>
	public static GameObject Clone(GameObject obj, bool keepParent)
	{
		if (obj == null)
		{
			return null;
		}
		if (!keepParent || obj.transform.parent == null)
		{
			return Instantiate(obj);
		}
		GameObject copy = Instantiate(obj, obj.transform.parent);
		copy.transform.localPosition = obj.transform.localPosition;
		copy.transform.localRotation = obj.transform.localRotation;
		copy.transform.localScale = obj.transform.localScale;
		return copy;
	}
}

/*
 * When destroyed, returns an Image's sprite and material to their pools and tells Lua the object
 * is gone.
 */
using UnityEngine;
using UnityEngine.UI;
using TalnoRa.Cheaper;

public class UISetImageScript : MonoBehaviour
{
	private string _key;

	public void SetKey(string key)
	{
		_key = key;
	}
	protected void OnDestroy()
	{
		Image image = GetComponent<Image>();
		if (image != null)
		{
			if (image.sprite != null)
			{
				// Without a key, the sprite is not returned here and Lua is not told; a
				// UISetPhotoScript on the object also sends the sprite to the photo pool.
				if(_key != null)
				{
					ImageSetLoadManager.Instance.Recycle(image.sprite);
				}
				if (GetComponent<UISetPhotoScript> () != null)
				{
					PhotoControlNs.PhotoPoolMgr.Instance.RecycleSprite (image.sprite);
				}
			}
			if (image.material != null)
			{
				ImageSetLoadManager.Instance.RecycleMaterial(image.material);
			}
			image.sprite = null;
			image.material = null;
		}
		else
		{
			Debug.LogWarning("image has been destroyed, gameObject name:" + gameObject.name);
		}

		if (_key != null && ioo.gameMain != null && ioo.gameMain.uluaMgr != null)
		{
			ioo.gameMain.uluaMgr.CallLuaFunction("UIManager.OnDestroyImageTransform", _key);
		}
	}
}

/*
 * Loads pooled UI effects by index and places each one under the matching parent, with a sorting
 * order above the enclosing Canvas; Awake only logs an error when the path and parent arrays
 * differ in length.
 */
using UnityEngine;
using System;
using TalnoRa.Cheaper;

public class UIAnimationPlayEffect : MonoBehaviour
{
	const int maxOrder = 30000;
	public bool UseInDiffentWindow;
	public int RelativeSortingOrder = 1;
	[HideInInspector]
	public string[] EffectPaths;

	public Transform[] EffectParents = new Transform[1];

	int sortingOrder = -1;

	void Awake()
	{
		if (EffectPaths.Length != EffectParents.Length)
		{
			Debugger.LogError("动画播放配置错误,特效个数 : {0} 和父节点个数 : {1} 不匹配", EffectPaths.Length, EffectParents.Length);
		}
	}

	void PlayEffect(int index)
	{
		CheaperPoolManager.Instance.Get<int>(EffectPaths[index], EffectLoadOver, GameAssetType.EFFECT, index);
	}
	
	void EffectLoadOver(UnityEngine.Object obj, int index)
	{
		// If this component was destroyed while the effect loaded, Unity's overloaded == null is
		// true, so the loaded object goes straight back to the pool.
		if (this == null)
		{
			CheaperPoolManager.Instance.Recycle(obj);
			return;
		}
		GameObject go = obj as GameObject;
		SpriteRoot sr = go.GetComponent<SpriteRoot>();
		int order;
		if (sortingOrder > 0)
		{
			order = sortingOrder;
		}
		else
		{
			Canvas windowCanvas = GetComponentInParent<Canvas>();
			if (windowCanvas == null)
			{
				order = maxOrder;
				Debugger.LogError("Can't find 'Canvas', while UIAnimationPlayEffect play effect!");
			}
			else
			{
				// For example, a Canvas at order 100 with RelativeSortingOrder 1 gives 101; unless
				// UseInDiffentWindow is set, the result is cached in sortingOrder and reused.
				order = windowCanvas.sortingOrder + RelativeSortingOrder;
			}
			if (!UseInDiffentWindow)
			{
				sortingOrder = order;
			}
		}
		// Key -1 keeps this effect's trigger and destroy events from calling Lua.
		sr.InitForUI(-1,EffectParents[index], order, 0);
	}
}

/*
 * Gives every active child renderer one sorting order when the component starts.
 */
using UnityEngine;

public class UIModelRenderQueue : MonoBehaviour {
    public SkinnedMeshRenderer[] m_skinMeshes;
    public int _sortingOrder = 135;
    // Use this for initialization
    void Start () 
    {
        Renderer[] renderers = this.GetComponentsInChildren<Renderer>();
		foreach (Renderer r in renderers)
        {
            r.sortingOrder = _sortingOrder;
        }
	}

    /// <summary>
    /// Only stores the value, so it affects renderers only if called before Start.
    /// </summary>
    public void SetSortingOreder(int order)
    {
        _sortingOrder = order;
    }
}

using UnityEngine;
using Xunit;

[Collection("Engine")]
public class UtilityTests
{
    [Fact]
    public void SetLayerMovesTheRootAndItsActiveChildren()
    {
        var root = new GameObject("root");
        var child = new GameObject("child");
        var hidden = new GameObject("hidden");
        child.transform.SetParent(root.transform);
        hidden.transform.SetParent(child.transform);
        hidden.SetActive(false);

        // The inactive grandchild keeps layer 0, because only the root and its active children are
        // moved.
        GameObjectUtil.SetLayer(root, 5);

        Assert.Equal(5, root.layer);
        Assert.Equal(5, child.layer);
        Assert.Equal(0, hidden.layer);
        Object.DestroyImmediate(root);
    }
}

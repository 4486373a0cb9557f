using UnityEngine;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void Runs() { Assert.Equal(2, Mathf.Max(1, 2)); }
}

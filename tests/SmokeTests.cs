using UnityEngine;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void MapStarts()
    {
        Play.Scene("Only_de_aztec");
        Assert.Equal(8, GameObject.FindGameObjectsWithTag("Flesh").Length);
    }
}

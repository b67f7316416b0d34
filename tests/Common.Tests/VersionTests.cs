using System;
using LORLANIX.Common;
using Xunit;

public class VersionTests
{
    [Fact]
    public void PackedVersionKeepsPartsAndOrder()
    {
        var v = new Version(3, 26, 4, 31);
        Assert.Equal(326040031, v.ToInt32());
        Assert.Equal(v, VersionExt.FromInt32(v.ToInt32()));
        Assert.True(new Version(3, 26, 10, 1).ToInt32() > new Version(3, 26, 9, 99).ToInt32());
        Assert.Equal("2026.04 Build 031", v.FullDisplayVersion());
    }
}

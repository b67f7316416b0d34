using System;
using System.IO;
using LORLANIX.DynamicLoad;
using Xunit;

public class BinaryFolderFinderTests
{
    [Fact]
    public void LatestFinderPicksHighestVersionWithBinFolder()
    {
        string root = Path.Combine(Path.GetTempPath(), "bff-" + Guid.NewGuid().ToString("N"));
        try
        {
            Directory.CreateDirectory(Path.Combine(root, "1.9", "bin"));
            Directory.CreateDirectory(Path.Combine(root, "1.10", "bin"));
            Directory.CreateDirectory(Path.Combine(root, "2.0"));          // no bin: skipped
            Directory.CreateDirectory(Path.Combine(root, "latest", "bin")); // not a version: skipped

            var found = new LatestBinaryFolderFinder(root).Find();

            Assert.Equal(Path.Combine(root, "1.10", "bin"), found.FullName);
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }
}

using System;
using System.IO;
using LORLANIX.Zipper;
using Xunit;

public class ZipperTests
{
    [Fact]
    public void ZipDirectory_ThenUnzip_RestoresFolder()
    {
        var root = Path.Combine(Path.GetTempPath(), "zipper-" + Guid.NewGuid().ToString("N"));
        var source = Path.Combine(root, "bin");
        Directory.CreateDirectory(Path.Combine(source, "sub"));
        File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
        File.WriteAllBytes(Path.Combine(source, "sub", "b.dll"), new byte[] { 1, 2, 3, 0, 255 });
        var zip = Path.Combine(root, "bin.zip");
        var target = Path.Combine(root, "out");
        try
        {
            var packager = new ZipPackager();
            packager.ZipDirectory(source, zip);
            int lastTotal = -1, lastDone = -1;
            packager.UnzipProgress += (s, e) => { lastTotal = e.TotalParts; lastDone = e.PartsFinished; };
            packager.UnzipToDirectory(zip, target);

            Assert.Equal("alpha", File.ReadAllText(Path.Combine(target, "bin", "a.txt")));
            Assert.Equal(new byte[] { 1, 2, 3, 0, 255 }, File.ReadAllBytes(Path.Combine(target, "bin", "sub", "b.dll")));
            Assert.Equal(2, lastTotal);
            Assert.Equal(2, lastDone);
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }
}

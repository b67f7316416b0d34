using LORLANIX.Assembly;
using Xunit;

/// <summary>022 AssemblyManager: a folder zipped into NET_Assemblies and extracted again.</summary>
[Collection("db")]
public class AssemblyManagerTests
{
    [Fact]
    public void StoredAssembly_ReadsBackWithTheSameBytes()
    {
        Db.Connect();
        string root = Path.Combine(Path.GetTempPath(), "asm-test-" + Guid.NewGuid().ToString("N"));
        string source = Path.Combine(root, "source");
        string target = Path.Combine(root, "target");
        Directory.CreateDirectory(Path.Combine(source, "sub"));
        byte[] dll = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
        File.WriteAllBytes(Path.Combine(source, "Module.dll"), dll);
        File.WriteAllText(Path.Combine(source, "sub", "Module.config"), "<config />");
        File.WriteAllText(Path.Combine(source, "Module.pdb"), "symbols");
        string name = Db.NewCode("TestAssembly");

        var stored = AssemblyManager.TryCompressAndStore(source, name);
        Assert.True(stored.Item1, stored.Item2);
        var fetched = AssemblyManager.TryFetchAndExtract(name, target);
        Assert.True(fetched.Item1, fetched.Item2);

        Assert.Equal(dll, File.ReadAllBytes(Path.Combine(target, "Module.dll")));
        Assert.Equal("<config />", File.ReadAllText(Path.Combine(target, "sub", "Module.config")));
        Assert.False(File.Exists(Path.Combine(target, "Module.pdb")));
        Directory.Delete(root, true);
    }
}

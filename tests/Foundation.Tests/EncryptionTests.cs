using LORLANIX.Encryption;
using Xunit;

public class EncryptionTests
{
    [Fact]
    public void Aes_RoundTrip()
    {
        var encrypted = "S3cret-Pässword!".ToAES();

        Assert.NotEqual("S3cret-Pässword!", encrypted);
        Assert.Equal("S3cret-Pässword!", encrypted.FromAES());
    }
}

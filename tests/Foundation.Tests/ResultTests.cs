using LORLANIX.Results;
using Xunit;

public class ResultTests
{
    [Fact]
    public void Match_TakesSuccessOrFailureBranch()
    {
        Assert.Equal("value 42", Result<int>.Success(42).Match(v => "value " + v, m => "failed " + m));
        Assert.Equal("failed not found", Result<int>.Failure("not found").Match(v => "value " + v, m => "failed " + m));
        Assert.Equal("ok", Result.Success().Match(() => "ok", m => m));
        Assert.Equal("bad", Result.Failure("bad").Match(() => "ok", m => m));
    }
}

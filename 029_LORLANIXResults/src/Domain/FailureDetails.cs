namespace LORLANIX.Results.Domain;

/// <summary>
/// Failure details from the Result.
/// </summary>
internal sealed class FailureDetails(string message)
{
    /// <summary>
    /// Set once by the constructor; Result and Result&lt;T&gt; read it only through Message.
    /// </summary>
    public string Message { get; private set; } = message;
}

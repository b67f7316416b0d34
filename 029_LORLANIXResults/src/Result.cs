namespace LORLANIX.Results;

using Domain;

/// <summary>
/// Result with no value.
/// </summary>
public sealed class Result
{
    /// <summary>
    /// Constructs a success Result.
    /// </summary>
    /// <returns>Result which is successful.</returns>
    public static Result Success() => new();

    /// <summary>
    /// Constructs a failure Result.
    /// </summary>
    /// <param name="message">The error message.</param>
    /// <returns>Result which has failed.</returns>
    public static Result Failure(string message) => new(new FailureDetails(message));

    /// <summary>
    /// Base constructor for Result construction.
    /// </summary>
    private Result()
    {
    }

    /// <summary>
    /// Failure constructor for Result construction.
    /// </summary>
    /// <param name="failureDetails">The failure details object.</param>
    private Result(FailureDetails failureDetails) => FailureDetails = failureDetails;

    /// <summary>
    /// Failure details of results.
    /// </summary>
    private FailureDetails? FailureDetails { get; set; }

    /// <summary>
    /// Gets any potential error messages from the result.
    /// </summary>    
    public string Message => this.FailureDetails?.Message ?? string.Empty;

    /// <summary>
    /// Gets a value indicating whether any errors happened during the computation: <c>Failure()</c>. Used for control flow.
    /// </summary>
    public bool IsFailure => this.FailureDetails is not null;

    /// <summary>
    /// Gets a value indicating whether the result is Success or not: <c>Success()</c>.
    /// </summary>
    public bool IsSuccess => this.FailureDetails is null;
}

namespace LORLANIX.Results;

using Domain;

/// <summary>
/// Result type of the value <see cref="T"/>.
/// </summary>
/// <typeparam name="T">The generic value to be tracked.</typeparam>
public sealed class Result<T>
{
    /// <summary>
    /// Gets the wrapped value.
    /// </summary>
    public T Value { get; private set; }

    /// <summary>
    /// Construct a success Result with the result.
    /// </summary>
    /// <param name="result">Success result.</param>
    /// <returns>Result of that value.</returns>
    public static Result<T> Success(T result) => new(result);

    /// <summary>
    /// Constructs a failure result with the relevant results.
    /// </summary>
    /// <param name="message">The error message.</param>
    /// <returns>Failed result.</returns>
    public static Result<T> Failure(string message) => new(new FailureDetails(message));

    /// <summary>
    /// Private constructor for our SuccessResult constructor.
    /// </summary>
    /// <param name="value">Successful result value.</param>
    private Result(T value) => this.Value = value;

    /// <summary>
    /// Failure constructor.
    /// </summary>
    /// <param name="failureDetails">Failure details.</param>
    private Result(FailureDetails failureDetails) => FailureDetails = failureDetails;

    /// <summary>
    /// Failure details.
    /// </summary>
    private FailureDetails? FailureDetails { get; set; }

    /// <summary>
    /// Gets any potential error messages from the result.
    /// </summary>
    public string Message => this.FailureDetails?.Message ?? string.Empty;

    /// <summary>
    /// Gets a value indicating whether the result failed: <c>Failure()</c>. Used for control flow.
    /// </summary>
    public bool IsFailure => this.FailureDetails is not null;

    /// <summary>
    /// Gets a value indicating whether the result is success: <c>Success()</c>.
    /// </summary>
    public bool IsSuccess => this.FailureDetails is null;
}

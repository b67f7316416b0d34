namespace LORLANIX.Results;

using System;

/// <summary>
/// Extension of the result type.
/// </summary>
public static class ResultExtensions
{
    /// <summary>
    /// Converts a <see cref="Result"/> to a generic return type.
    /// </summary>
    /// <param name="result">The current result to process.</param>
    /// <param name="onSuccess">Return <see cref="R"/> when the Result is successful.</param>
    /// <param name="onFailure">Return <see cref="R"/> when the Result is a failure.</param>
    /// <typeparam name="R">The output of the Result.</typeparam>
    /// <returns>The generic type <see cref="R"/>.</returns>
    public static R Match<R>(this Result result, Func<R> onSuccess, Func<string, R> onFailure) => result.IsSuccess
        ? onSuccess()
        : onFailure(result.Message);

    /// <summary>
    /// Converts a <see cref="Result{T}"/> to a generic return type.
    /// </summary>
    /// <param name="result">The current result to process.</param>
    /// <param name="onSuccess">Return <see cref="R"/> when the Result is successful.</param>
    /// <param name="onFailure">Return <see cref="R"/> when the Result is a failure.</param>
    /// <typeparam name="R">The output of the Result.</typeparam>
    /// <typeparam name="T">Generic type.</typeparam>
    /// <returns>The generic type <see cref="R"/>.</returns>
    public static R Match<R, T>(this Result<T> result, Func<T, R> onSuccess, Func<string, R> onFailure) => result
        .IsSuccess ? onSuccess(result.Value) : onFailure(result.Message);
}

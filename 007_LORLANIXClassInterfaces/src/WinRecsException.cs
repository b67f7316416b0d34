namespace LORLANIX.ClassInterfaces;

/// <summary>
/// Exception from WinRecs.
/// </summary>
public class WinRecsException : Exception
{
    #region Methods and Properties
    /// <summary>
    /// Gets the WinRecsExceptionType for WinRecsException
    /// </summary>
    public eWinRecsExceptionType WinRecsExceptionType { get; private set; }
    /// <summary>
    /// public constrctor for WinRecsException
    /// </summary>
    /// <param name="winRecsExceptionType">WinRecsExceptionType</param>
    /// <param name="message">exceptionmessage</param>
    public WinRecsException(eWinRecsExceptionType winRecsExceptionType, string message) : base(message)
    {
        // Both constructors route through Initialize, so the type is always set before the
        // exception can be thrown.
        Initialize(winRecsExceptionType);
    }
    /// <summary>
    /// public constrctor for WinRecsException
    /// </summary>
    /// <param name="winRecsExceptionType">WinRecsExceptionType</param>
    /// <param name="message">exceptionmessage</param>
    /// <param name="innerException">inner exception</param>
    public WinRecsException(eWinRecsExceptionType winRecsExceptionType, string message, Exception innerException) : base(message, innerException)
    {
        // Keeps the original exception as InnerException, so the underlying stack trace is
        // preserved.
        Initialize(winRecsExceptionType);
    }

    /// <summary>
    /// Single place that assigns the category. The setter is private, so the category cannot change
    /// after construction.
    /// </summary>
    private void Initialize(eWinRecsExceptionType winRecsExceptionType)
    {
        WinRecsExceptionType = winRecsExceptionType;
    }
    #endregion
}

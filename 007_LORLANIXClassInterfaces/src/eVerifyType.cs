namespace LORLANIX.ClassInterfaces;

public enum eVerifyType
{
    /// <summary>
    /// Pass is 0, then Information 1, Critical 2, Error 3, Warn 4, Delete 5. Inserting a member
    /// changes every later value.
    /// </summary>
    Idle = -1,
    Pass = 0,
    Information,
    Critical,
    Error,
    Warn,
    Delete,
    // Another product's names that 031's files use.
    SuccessSave
}

/*
 * Declares a version string constant, a launch code enum and a clock abstraction.
 */
using System;

internal static class Global
{
    internal const string WinRecsVersion = "3.26.4.31";
}

namespace LORLANIX.Common
{
    public enum eLaunchCode
    {
        NORMAL = 0,

    }


    public interface IClock
    {
        DateTime Now { get; }
    }

}

/*
 * Contract for a logging setup that holds its targets and adds them by output kind, optionally
 * with a level.
 */
using System.Collections.Generic;

namespace LORLANIX.Utils.Logging
{
    public interface ILogConfiguration
    {
        void DefaultConfiguration();

        ICollection<ILogTarget> Targets { get; }

        ILogTarget AddTarget(LogTargetType type);
        ILogTarget AddTarget(LogTargetType type, LogLevelType level);
    }
}

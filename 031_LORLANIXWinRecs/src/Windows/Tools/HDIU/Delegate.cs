/*
 * Declares ProcessExecute, a callback that takes no arguments and returns nothing.
 */
using LORLANIX.WinRecs.Windows.Tools.HDIU;

namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
        public delegate void ProcessExecute();
}

/*
 * Holds one assembly-wide version string constant.
 */
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

static class Global
{
    internal const string WinRecsVersion = "3.26.4.31";
}

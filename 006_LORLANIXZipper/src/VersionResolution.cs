using System.Windows;

namespace LORLANIX.Zipper
{
    /// <summary>
    /// Describes the resolution of the version number, for tasks like releasing, doing a
    /// revision or an interim build.
    /// </summary>
    public enum VersionResolution
    {
        /// <summary>
        /// Value zero, so an unset VersionResolution field means a release.
        /// </summary>
        Release,
        Revision,
        Interim
    }
}

/*
 * Extension helpers that cut a Version down to release, build or revision form, or rebuild it with
 * new build and revision numbers. Also provides null-aware comparisons of the leading components.
 */
using System;

namespace LORLANIX.Zipper
{
    public static class VersionExtensions
    {
        public static string ToReleaseString(this Version version)
        {
            // Minor is padded to two digits, so 4.7 becomes "4.07" while 4.12 stays "4.12".
            return string.Format("{0}.{1:00}", version.Major, version.Minor);
        }

        /// <summary>
        /// Gets only the Release part (MAJOR.minor) of a version number (MAJOR.minor.patch.revision).
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static Version ToRelease(this Version version)
        {
            // Build and Revision of the result read -1.
            return new Version(version.Major, version.Minor);
        }

        public static Version ToBuild(this Version version)
        {
            // The source needs a Build: a two-part Version has Build -1, which makes the Version
            // constructor throw ArgumentOutOfRangeException.
            return new Version(version.Major, version.Minor, version.Build);
        }

        public static Version ToBuild(this Version release, int build)
        {
            return new Version(release.Major, release.Minor, build);
        }

        public static Version ToRevision(this Version version)
        {
            // All four components must be set; a Revision of -1 makes the constructor throw.
            return new Version(version.Major, version.Minor, version.Build, version.Revision);
        }

        public static Version ToRevision(this Version build, int revision)
        {
            return new Version(build.Major, build.Minor, build.Build, revision);
        }

        public static Version ToRevision(this Version release, int build, int revision)
        {
            return new Version(release.Major, release.Minor, build, revision);
        }

        public static bool ReleaseEquals(this Version obj, Version other)
        {
            // Casting to object makes the null checks compare references. Two nulls count as
            // equal, and one null as unequal. Only Major and Minor are compared, so 4.7.1 equals
            // 4.7.9.
            if((object)obj == null && (object)other == null)
                return true;
            else if((object)obj == null || (object)other == null)
                return false;
            else
            {
                return
                    obj.Major == other.Major
                    && obj.Minor == other.Minor;
            }
        }

        public static bool BuildEquals(this Version obj, Version other)
        {
            if((object)obj == null && (object)other == null)
                return true;
            else if((object)obj == null || (object)other == null)
                return false;
            else
            {
                // Adds Build to the comparison; a version without a build (-1) matches only
                // another version without one.
                return
                    obj.Major == other.Major
                    && obj.Minor == other.Minor
                    && obj.Build == other.Build;
            }
        }
    }

}

/*
 * Packs a four-part Version into a single int by decimal place value and unpacks it again. It also
 * formats a version for display as a year-style number plus a padded build. FromInt32 and ToInt32
 * are inverses only while each part fits its digit field.
 */
using System;

namespace LORLANIX.Common
{
    public static class VersionExt
    {
        private const int majorOffset = 100000000;
        private const int minorOffset = 1000000;
        private const int buildOffset = 10000;

        public static Version FromInt32(int value)
        {
            return new Version(ToMajor(value), ToMinor(value), ToBuild(value), ToRevision(value));
        }

        public static int ToInt32(this Version value)
        {
            // A major above 21 leaves int range, since 22 × 100000000 exceeds int.MaxValue; a
            // minor or build above 99 spills into the next field.
            return FromMajor(value.Major) + FromMinor(value.Minor) + FromBuild(value.Build) + value.Revision;
        }

        public static string DisplayVersion(this Version value)
        {
            // Major is not shown; Minor is added to 2000 and Build is padded to two digits.
            return $"{2000 + value.Minor}.{value.Build:00}";
        }

        public static string DisplayBuild(this Version value)
        {
            // Revision 7 prints as 007.
            return $"{value.Revision:000}";
        }

        public static string FullDisplayVersion(this Version version)
        {
            return
                version.DisplayVersion() + 
                " Build " + 
                version.DisplayBuild();
        }

        private static int ToMajor(int version)
        {
            return version / majorOffset;
        }

        private static int ToMinor(int version)
        {
            return (version % majorOffset) / minorOffset;
        }

        private static int ToBuild(int version)
        {
            return (version % minorOffset) / buildOffset;
        }

        private static int ToRevision(int version)
        {
            return (version % buildOffset);
        }

        private static int FromMajor(int major)
        {
            return major * majorOffset;
        }

        private static int FromMinor(int minor)
        {
            return minor * minorOffset;
        }

        private static int FromBuild(int build)
        {
            return build * buildOffset;
        }

        private static int FromRevision(int revision)
        {
            return revision;
        }

    }

}

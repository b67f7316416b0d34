using System;
using System.Diagnostics;

namespace LORLANIX.Zipper
{
    public static class PartKeyExtensions
    {
        /// <summary>
        /// Gets the 'Release' part (MAJOR.minor) from a locator
        /// </summary>
        /// <param name="partKey"></param>
        /// <returns></returns>
        public static Version GetWinRecsRelease(this PartKey partKey)
        {
            // Null when the path does not match the expected layout.
            Version result;
            TryParseWinRecsRelease(partKey.Uri, out result);
            return result;
        }

        /// <summary>
        /// Gets the 'Build' part (MAJOR.MINOR.build) from a locator
        /// </summary>
        /// <param name="partKey"></param>
        /// <returns></returns>
        public static Version GetWinRecsBuild(this PartKey partKey)
        {
            Version result;
            TryParseWinRecsBuild(partKey.Uri, out result);
            return result;
        }


        /// <summary>
        /// Parses a URI in the form of "{root}/{MAJOR}/{minor}/build.{build}/{filename}" and returns MAJOR.minor
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static bool TryParseWinRecsRelease(Uri uri, out Version result)
        {
            return TryParseWinRecsRelease(uri.ToString(), out result);
        }

        /// <summary>
        /// Parses a URI in the form of "{root}/{MAJOR}/{minor}/build.{build}/{filename}" and returns MAJOR.minor
        /// </summary>
        /// <param name="uriPath"></param>
        /// <returns></returns>
        public static bool TryParseWinRecsRelease(string uriPath, out Version result)
        {
            Version build;
            var success = TryParseWinRecsBuild(uriPath, out build);
            result = build != null ? build.ToRelease() : null;
            return success;
        }


        /// <summary>
        /// Parses a URI in the form of "{root}/{MAJOR}/{minor}/build.{build}/{filename}" and returns MAJOR.minor.build
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static bool TryParseWinRecsBuild(Uri uri, out Version result)
        {
            return TryParseWinRecsBuild(uri.ToString(), out result);
        }
        /// <summary>
        /// Parses a URI in the form of "{root}/{MAJOR}/{minor}/build.{build}/{filename}" and returns MAJOR.minor.build
        /// </summary>
        /// <param name="uriPath"></param>
        /// <returns></returns>
        public static bool TryParseWinRecsBuild(string uriPath, out Version result)
        {
            result = null;

            try {

                // Splits on both '/' and '.', so "/root/1234/05/build.678/app.exe" gives root,
                // 1234, 05, build, 678, app, exe.
                var parts = Split(uriPath);
                // The root must be one segment with no dots. At least one segment must follow the
                // build number. The major has 4 characters, the minor 2 and the build 3, and
                // "build" is matched in any case.
                if(!FormatIsValid(parts))
                    return false;


                int major;
                if(!int.TryParse(parts[1], out major))
                    return false;

                int minor;
                if(!int.TryParse(parts[2], out minor))
                    return false;

                int build;
                if(!int.TryParse(parts[4], out build))
                    return false;

                result = new Version(major, minor, build);
                return true;

            }
            catch {
                if(Debugger.IsAttached)
                    Debugger.Break();

                return false;
            }
        }

        static string[] Split(string uriPath)
        {
            return uriPath.Split(new[]{ '/', '.' }, StringSplitOptions.RemoveEmptyEntries);
        }

        static bool FormatIsValid(string[] parts)
        {
            return
                parts.Length >= 6
                && parts[1].Length == 4
                && parts[2].Length == 2
                && string.Equals(parts[3], "Build", StringComparison.OrdinalIgnoreCase)
                && parts[4].Length == 3;
        }
    }
}

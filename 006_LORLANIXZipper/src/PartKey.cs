/*
 * Wraps a part URI as a key that is equal by URI and sorts by its text. Factory methods turn path
 * segments or file-system paths into URI paths. Revision is extra data and plays no part in
 * equality or ordering.
 */
using System;

namespace LORLANIX.Zipper
{
    public class PartKey : IEquatable<PartKey>, IComparable<PartKey>
    {
        public static PartKey Combine(params string[] parts)
        {
            var uri = new Uri("file:///" + string.Join("/", parts));
            return new PartKey(uri.AbsolutePath);
        }

        public static PartKey FromFileSystemPath(string path)
        {
            var uri = new Uri("file://" + path);
            return new PartKey(uri.AbsolutePath);
        }

        /// <summary>
        /// -1 means no revision has been set.
        /// </summary>
        private int _revision = -1;

        public PartKey(Uri partUri)
        {
            this.Uri = partUri;
        }

        public PartKey(string uriPath)
        {
            this.Uri = new Uri(uriPath, UriKind.Relative);
        }

        public Uri Uri { get; private set; }

        public int Revision
        {
            get => _revision;
            set => _revision = value;
        }

        public override string ToString()
        {
            return Uri.ToString();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PartKey);
        }

        public bool Equals(PartKey other)
        {
            if(other == null)
                return false;

            return Uri == other.Uri;
        }

        public override int GetHashCode()
        {
            return Uri.GetHashCode();
        }

        public int CompareTo(PartKey other)
        {
            if(other == null)
                return 1;

            // Compares URI text with culture-sensitive string comparison; a null other sorts
            // before this key.
            return Uri.ToString().CompareTo(other.Uri.ToString());
        }

    }
}

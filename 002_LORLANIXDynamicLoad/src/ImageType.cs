/*
 * A closed set of image-kind names that works like a string enum. The static constructor creates
 * five instances and registers them in a lookup array, and the private constructor stops any
 * others from being made. Conversion to string is implicit and back to ImageType is explicit.
 * Equality compares the underlying names ignoring case, against either another ImageType or a
 * plain string.
 */
using System;
using System.Linq;

namespace LORLANIX.DynamicLoad
{
    /// <summary>
    /// Defines the constant values for the various image subsystems that
    /// are loaded by the Image Installer and Image Loader.
    /// </summary>
    public class ImageType: IEquatable<ImageType>, IEquatable<string>
    {
        public static ImageType WinRecsClient;
        public static ImageType WinRecsLogin;
        public static ImageType Hl7Listener;
        public static ImageType Hl7Queue;
        public static ImageType AutoBatch;

        private static readonly ImageType[] imageTypes; 

        static ImageType()
        {
            WinRecsClient = new ImageType("wrclient");
            WinRecsLogin = new ImageType("wrlogin");
            Hl7Listener = new ImageType("listener-service");
            Hl7Queue = new ImageType("queue-service");
            AutoBatch = new ImageType("autobatch-service");
            imageTypes = new [] { WinRecsClient, WinRecsLogin, Hl7Listener, Hl7Queue, AutoBatch };
        }

        private readonly string value;

        private ImageType(string value)
        {
            this.value = value;
        }

        public static implicit operator string(ImageType t)
        {
            return t.value;
        }

        public static explicit operator ImageType(string value)
        {
            // The match ignores case, so "WRClient" returns WinRecsClient; an unknown or null
            // string throws InvalidCastException.
            var imageType = imageTypes.FirstOrDefault(i => String.Compare(i.value, value, ignoreCase: true) == 0);
            if (imageType == null)
            {
                throw new InvalidCastException("Cannot convert the string value '" + value + "' to ImageType.");
            }
            return imageType;
        }

        public override string ToString()
        {
            return value;
        }

        public override bool Equals(object obj)
        {
            var other = obj as string;
            // A string argument is compared by name, so WinRecsLogin equals "wrlogin"; any other
            // object type becomes a null string and gives false.
            return obj is ImageType ? Equals((ImageType)obj) : Equals(other);
        }

        public bool Equals(string other)
        {
            return String.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        public bool Equals(ImageType other)
        {
            // other must not be null, since its value is read directly.
            return String.Equals(value, other.value, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }
    }
}

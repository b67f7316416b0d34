/*
 * Addresses one value in an HL7 message by segment name, set key, field, repeat, component and
 * subcomponent. Parse reads text of the form "SEG^set.field^repeat.component.subcomponent" and
 * sets any missing part to 1. It returns the Empty sentinel for null input, no elements or a
 * non-numeric coordinate. The implicit string conversion lets plain text stand where an HPath is
 * expected. The constructor checks the ranges and upper-cases the segment, and ToLongString and
 * ToShortString render the path back.
 */
namespace LORLANIX.HL7
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// HL7 Path
    /// </summary>
    public class HPath
    {
        /// <summary>
        /// Empty has segment "" and every coordinate at -1. Container lookups turn -1 into index
        /// -2, which finds nothing.
        /// </summary>
        public static HPath Empty = new HPath();
        public static HPath Parse(string hpath)
        {
            if (hpath == null) { return Empty; }

            // Empty pieces are dropped, so "PID..3" parses like "PID.3". For "PID^2.5^3.1.2" the
            // elements are "PID^2", "5^3", "1" and "2".
            var elements = hpath.Split(".", true);
            if (elements.Length == 0) { return Empty; }

            var segmentName = elements[0].Split("^", true);

            var hasSetKey = segmentName.Length > 1;
            string segment = segmentName[0];
            // int.Parse throws FormatException on a non-numeric set key, unlike the TryParse
            // checks below, which return Empty. A segment name that is not three characters long
            // fails later in the constructor.
            int segmentSetKey = int.Parse(hasSetKey ? segmentName[1] : "1");

            var field = 1;
            var repeat = 1;

            if (elements.Length >= 2)
            {
                var fieldNumber = elements[1].Split("^", true);
                if (!int.TryParse(fieldNumber[0], out field))
                { return Empty; }

                if (fieldNumber.Length > 1)
                {
                    if (!int.TryParse(fieldNumber[1], out repeat))
                    { return Empty; }
                }
            }

            var component = 1;
            if (elements.Length >= 3)
            {
                if (!int.TryParse(elements[2], out component))
                { return Empty; }
            }

            var subComponent = 1;
            if (elements.Length >= 4)
            {
                if (!int.TryParse(elements[3], out subComponent))
                { return Empty; }
            }

            // hasSetKey becomes showSetKey, so an explicit "^1" is kept when the path is printed
            // again.
            return HPath.Create(segment, segmentSetKey, field, repeat, component, subComponent, hasSetKey);
        }

        public static HPath Create(string segment, int setKey = 1, int field = 1, int repeat = 1, 
            int component = 1, int subcomponent = 1, bool showSetKey = false)
        {
            return new HPath(segment, setKey, field, repeat, component, subcomponent, showSetKey);
        }

        public static implicit operator HPath(string hpath)
        {
            return HPath.Parse(hpath);
        }

        /// <summary>
        /// Converts to the long form; a null path gives a null string.
        /// </summary>
        public static explicit operator string(HPath hpath)
        {
            return hpath?.ToString();
        }

        public HPath(string segment, 
            int setKey, 
            int field, int repeat, 
            int component, int subComponent, 
            bool showSetKey = false)
        {
            CheckArgs(segment, setKey, field, repeat, component, subComponent);

            // The name is stored upper-case, so "pid.3" and "PID.3" give the same Segment.
            Segment = segment.ToUpperInvariant();
            SetKey = setKey;
            Field = field;
            Repeat = repeat;
            Component = component;
            SubComponent = subComponent;
            // The set key is shown whenever it is above 1, or when the caller asks for it.
            ShowSetKey = SetKey > 1 | showSetKey;
        }

        /// <summary>
        /// Not a valid HPath
        /// </summary>
        private HPath()
        {
            Segment = "";
            SetKey = -1;
            Field = -1;
            Repeat = -1;
            Component = -1;
            SubComponent = -1;
            ShowSetKey = false;
        }

        public bool IsMSH => Segment == "MSH";

        public string Segment { get; }

        public int SetKey { get; }

        public int Field { get; }

        public int Repeat { get; }

        public int Component { get; }

        public int SubComponent { get; }

        public bool ShowSetKey { get; }

        /// <summary>
        /// For example, "OBX^2" for set 2, or "OBX" when the set key is hidden.
        /// </summary>
        private string FullSegment =>
            Segment + (ShowSetKey ? $"^{SetKey}" : "");

        public override string ToString()
        {
            return ToLongString();
        }

        public string ToShortString()
        {
            string returnValue = $"{FullSegment}.{Field}";
            var coordinates = new List<int> { Repeat, Component, SubComponent };
            // Finds the last of Repeat, Component and SubComponent that is above 1. The result is
            // -1 when all three are 1, giving just "SEG.field".
            var lastNonDefaultCoord = coordinates.FindLastIndex(coord => coord > 1);
            if (lastNonDefaultCoord == -1)
            {
                return returnValue;
            }

            // Past the early return the index is at least 0, so the repeat is printed only when it
            // is above 1. For example, Repeat 1, Component 3 and SubComponent 1 give "PID.5.3",
            // while Repeat 2, Component 1 and SubComponent 2 give "PID.5^2.1.2".
            if (lastNonDefaultCoord >= 0 && Repeat > 1)
            {
                returnValue += $"^{Repeat}";
            }
            if (lastNonDefaultCoord >= 1)
            {
                returnValue += $".{Component}";
            }
            if (lastNonDefaultCoord >= 2)
            {
                returnValue += $".{SubComponent}";
            }

            return returnValue;
        }

        public string ToLongString()
        {
            // The long form always prints the component and subcomponent, and the repeat only when
            // it is above 1, as in "PID.3.1.1" or "PID.3^2.1.1".
            return $"{FullSegment}.{Field}{(Repeat > 1 ? $"^{Repeat}" : "")}.{Component}.{SubComponent}";
        }

        private static void CheckArgs(string segment, int setKey, int field, int repeat, int component, int subComponent)
        {
            if (segment == null)
            {
                throw new ArgumentNullException(nameof(segment), "Segment cannot be null must have a length of 3.");
            }
            if (segment.Length != 3)
            {
                throw new ArgumentOutOfRangeException(nameof(segment), "Segment must have a length of 3.");
            }

            if (setKey < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(setKey), "SetKey must be value of 1 or greater.");
            }

            // The field alone may be 0. Every other number must be 1 or more, and the segment must
            // be exactly three characters.
            if (field < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(field), "Field must be value of 0 or greater.");
            }

            if (repeat < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(repeat), "Repeat must be value of 1 or greater.");
            }

            if (component < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(component), "Component must be value of 1 or greater.");
            }

            if (subComponent < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(subComponent), "SubComponent must be value of 1 or greater.");
            }
        }
    }
}

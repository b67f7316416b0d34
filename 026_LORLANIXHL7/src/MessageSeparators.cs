/*
 * Holds the delimiters in the order field, component, repetition, escape, subcomponent. The
 * segment separator is fixed as a carriage return. Parse reads them from an MSH header: the
 * character after "MSH" is the field separator, and the characters before its next occurrence are
 * the encoding characters. Null, blank, short or non-MSH input gives Empty.
 */
namespace LORLANIX.HL7
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class MessageSeparators
    {
        #region Static

        static readonly IReadOnlyList<char> EmptySeparators = new [] { ' ', ' ', ' ', ' ', ' ' };
        static readonly IReadOnlyList<char> DefaultSeparators = new [] { '|', '^', '~', '\\', '&' };

        public static MessageSeparators Empty { get; } = new MessageSeparators(EmptySeparators);

        public static MessageSeparators Default { get; } = new MessageSeparators(DefaultSeparators);

        public static MessageSeparators Parse(string msh)
        {
            if (string.IsNullOrWhiteSpace(msh))
            {
                return Empty;
            }

            if (msh.StartsWith("MSH", StringComparison.OrdinalIgnoreCase))
            {
                if (msh.Length < 5) { return Empty; }

                var eos = msh[3];
                // For "MSH|^~\&|", eos is '|' and the next '|' is at index 8, so len is 5 and xmit
                // is "|^~\&". With no second field separator, len is -4 and ToCharArray throws
                // ArgumentOutOfRangeException.
                var len = msh.IndexOf(eos, 4) - 3;
                var xmit = msh.ToCharArray(3, len);

                var seps = DefaultSeparators.ToArray();
                // Positions the header does not supply keep their defaults: "MSH|^~|" gives
                // "|^~\&". A longer header grows the array.
                Array.Resize(ref seps, Math.Max(seps.Length, xmit.Length));
                xmit.CopyTo(seps, 0);
                return new MessageSeparators(seps);
            }

            return Empty;
        }

        #endregion

        public string Segment => "\r";

        public string Field => separators[0].ToString();

        public string Component => separators[1].ToString();

        public string Repetition => separators[2].ToString();

        public string EscapeChar => separators[3].ToString();

        public string SubComponent => separators[4].ToString();

        readonly char[] separators;

        /// <summary>
        /// The list is copied into a new char array.
        /// </summary>
        MessageSeparators(IReadOnlyList<char> separators) : this(separators.ToArray())
        {
        }

        public MessageSeparators(char[] separators)
        {
            this.separators = separators;
        }

        public override string ToString()
        {
            return new string(separators);
        }

        /// <summary>
        /// Drops the field separator, so "|^~\&amp;" yields "^~\&amp;".
        /// </summary>
        public string TransmissionValue => new string(separators, 1, separators.Length - 1);
    }
}

/*
 * Transmission holding plain text as both its OriginalText and its Text. It stamps DateTime.Now
 * when no time is given, defaults the line number to -1, and Blank makes one with empty text.
 */
using System;

namespace LORLANIX.ClientInterfaces
{
    public class RawTextTransmission : RawTransmission, ITransmissionProperties
    {
        public RawTextTransmission(string text, int lineNumber = -1) : this(text, DateTime.Now, lineNumber)
        {
        }

        public RawTextTransmission(string text, DateTime timeStamp, int lineNumber = -1) : base(text, timeStamp,
            lineNumber)
        {
            Text = text;
        }

        public string Text { get; }

        public static RawTextTransmission Blank()
        {
            return new RawTextTransmission("");
        }
    }
}

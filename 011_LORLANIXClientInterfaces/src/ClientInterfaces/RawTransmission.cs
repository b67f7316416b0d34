/*
 * Base for transmissions, holding the original text, time stamp and line number fixed at
 * construction. OriginalText is an explicit interface member, so it is reachable only through an
 * ITransmissionProperties reference.
 */
using System;

namespace LORLANIX.ClientInterfaces
{
    public abstract class RawTransmission : ITransmissionProperties
    {
        private readonly string _originalText;

        protected RawTransmission(string originalText, DateTime timeStamp, int lineNumber = -1)
        {
            _originalText = originalText;
            TimeStamp = timeStamp;
            LineNumber = lineNumber;
        }

        string ITransmissionProperties.OriginalText => _originalText;
        public DateTime TimeStamp { get; }
        public int LineNumber { get; }
    }
}

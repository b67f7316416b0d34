using System;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public partial class WinRecsRecordTransmission : RawTransmission, ITransmissionProperties
    {
        /// <summary>
        /// Stamps the transmission with the local time at construction.
        /// </summary>
        public WinRecsRecordTransmission(IWinRecsRecord record, int lineNumber = -1) : this(record, DateTime.Now,
            lineNumber)
        {
        }

        /// <summary>
        /// The record stands in for the text; its key is the original text shown in messages.
        /// </summary>
        public WinRecsRecordTransmission(IWinRecsRecord record, DateTime timeStamp, int lineNumber = -1) : base(
            record?.RecordKey.ToString(), timeStamp, lineNumber)
        {
            Record = record;
        }

        public IWinRecsRecord Record { get; }
    }
}

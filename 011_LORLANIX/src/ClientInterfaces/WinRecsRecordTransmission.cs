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

        public IWinRecsRecord Record { get; }
    }
}

/*
 * Builds the log text for two per-transmission failures: no layout accepted the transmission, or
 * processing it threw. Both texts quote the transmission's line number and its text, with a null
 * text printed as empty, after a CRLF break.
 */
using LORLANIX.ClientInterfaces;
using System;

namespace LORLANIX.BatchInterchange.LogHelper
{
    public static class Messages
    {
        public static string CouldNotFindAssociatedLayout(TextBasedRawInputData transmission)
        {
            return $"Failed To Find Associated Layout. (Transmission Line: {transmission.LineNumber}) REASON: Message did not meet the Required KeyField Validation Constraints of any known Layout.\r\n" +
                   $"{transmission.Text ?? string.Empty}";
        }

        public static string ExceptionWasThrownWhileProcessing(TextBasedRawInputData transmission)
        {
            return $"Failed to process a Message. Exception Thrown while processing Transmission Line {transmission.LineNumber} of the following Message:\r\n {transmission.Text ?? string.Empty}";
        }
    }
}

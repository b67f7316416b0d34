/*
 * Produces the next batch sequence number from an institution setting, padded with zeros.
 */
using LORLANIX.Common;

namespace LORLANIX.FileCreate;

internal static class cGetBatchSequenceNumber
{
    public static string Execute(long institutionSystem, string setting, int zeroFill)
    {
        int sequenceNumber = cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(institutionSystem, setting));
        sequenceNumber++;
        // Example: a stored "41" with zeroFill 4 becomes 42 and then "0042"; a number longer than
        // zeroFill is not cut.
        return sequenceNumber.ToString().PadLeft(zeroFill, '0');
    }
}

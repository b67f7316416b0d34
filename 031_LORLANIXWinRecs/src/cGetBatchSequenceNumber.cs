/*
 * Returns the next sequence number zero-padded. A stored "7" with zeroFill 3 gives "008", and
 * institution 0 or a blank setting gives "001".
 */
namespace LORLANIX.WinRecs;

using Common;

static internal class cGetBatchSequenceNumber
{
    public static string Execute(long institutionSystem, string setting, int zeroFill)
    {
        var sequenceNumber = 0;
        if (institutionSystem > 0 && setting.Trim().Length > 0)
        {
            sequenceNumber = cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(institutionSystem, setting));
        }
        sequenceNumber++;
        return sequenceNumber.ToString().PadLeft(zeroFill, '0');
    }
}

/*
 * Renumbers the fields from RecordInformationFieldList whose RecordInfoField is positive to 1, 2,
 * 3 and so on in list order. Fields with zero or negative values keep them.
 */
namespace LORLANIX.WinRecs
{
    internal static class cLoadRecordListOrder
    {
        public static void Execute(cControlFileFields fields)
        {
            int column = 0;

            foreach (cControlFileField field in fields.RecordInformationFieldList())
            {
                if (field.RecordInfoField > 0)
                {
                    column++;
                    field.RecordInfoField = column;
                }
            }
        }
    }
}

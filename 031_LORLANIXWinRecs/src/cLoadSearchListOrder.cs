/*
 * Renumbers the fields from SearchFieldList whose SearchField is positive to 1, 2, 3 and so on in
 * list order. Fields with zero or negative values keep them.
 */
namespace LORLANIX.WinRecs
{
    internal static class cLoadSearchListOrder
    {
        public static void Execute(cControlFileFields fields)
        {
            int column = 0;

            foreach (cControlFileField field in fields.SearchFieldList())
            {
                if (field.SearchField > 0)
                {
                    column++;
                    field.SearchField = column;
                }
            }
        }
    }
}

using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Fill the contact file elements of the CCRS, MHRS and VALREFEN contact panels with the
    /// institution's stored INST_Elements rows: the counterparts of cFC_SaveContactElements_*.
    /// Declared nowhere; written from their callers.
    /// </summary>
    internal static class cFC_BuildContactElements
    {
        internal static DataTable Rows(long recordID)
        {
            cCommand select = new cCommand(eCommandType.ParameterizedQuery, " select KeyCode, KeyValue from INST_Elements where RecordID = @rID ", "");
            select.Parameters.Include(new cParameter("@rID", DbType.Int64, 0, recordID));
            return cDataAccess.GetInstance().RetrieveStatement(select).Tables[0];
        }
    }

    internal static class cFC_BuildContactElements_CCRS
    {
        public static void Execute(cFC_ContactFileElementsCCRS elements, long recordID)
        {
            foreach (DataRow row in cFC_BuildContactElements.Rows(recordID).Rows)
            {
                elements[row["KeyCode"].ToString()] = row["KeyValue"].ToString();
            }
        }
    }

    internal static class cFC_BuildContactElements_MHRS
    {
        public static void Execute(cFC_ContactFileElementsMHRS elements, long recordID)
        {
            foreach (DataRow row in cFC_BuildContactElements.Rows(recordID).Rows)
            {
                elements[row["KeyCode"].ToString()] = row["KeyValue"].ToString();
            }
        }
    }

    internal static class cFC_BuildContactElements_VALREFEN
    {
        public static void Execute(cFC_ContactFileElementsVALREFEN elements, long recordID)
        {
            foreach (DataRow row in cFC_BuildContactElements.Rows(recordID).Rows)
            {
                elements[row["KeyCode"].ToString()] = row["KeyValue"].ToString();
            }
        }
    }
}

using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Fills an institution's file elements (FC_DAD_CIHI_Institution, FC_NACRS_CIHI_Facility,
    /// FC_SDS_CIHI_Institution) with its stored INST_Elements rows: the counterpart of
    /// cFC_SaveInstitutionElements. Declared nowhere; written from its callers. Answers the number
    /// of keys read.
    /// </summary>
    internal static class cFC_BuildInstitutionElements
    {
        public static int Execute(cFC_InstitutionFileElements elements, long recordID)
        {
            DataTable rows = cFC_BuildContactElements.Rows(recordID);
            foreach (DataRow row in rows.Rows)
            {
                elements[row["KeyCode"].ToString()] = row["KeyValue"].ToString();
            }
            return rows.Rows.Count;
        }
    }
}

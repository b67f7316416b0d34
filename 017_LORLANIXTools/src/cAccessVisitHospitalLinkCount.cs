/*
 * Counts a patient's non-profile records whose hospital is set to a hospital other than the one
 * given. Execute returns 0 when no data set or row comes back.
 */
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Tools
{
    internal static class cAccessVisitHospitalLinkCount
    {
        public static int Execute(long recordID, long hospitalID)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(recordID, hospitalID));

            using (ds)
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return 0;

                return cCommonMethods.ParseInteger(ds.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(long recordID, long hospitalID)
        {
            StringBuilder command = new StringBuilder();

            // The value passed as recordID is matched against PatientID.
            command.Append(" select count(RecordID) from VH_Record with (nolock) where (IsProfile is null or IsProfile = 0) and PatientID = ");
            command.Append(recordID);
            // HospitalID > 0 leaves out rows with a zero or negative hospital, and a null
            // HospitalID fails both tests. Only records linked to a different positive hospital
            // are counted.
            command.Append(" and HospitalID > 0 and HospitalID <> ");
            command.Append(hospitalID);

            return new cCommand(eCommandType.TextAdHocQuery, command.ToString());
        }
    }
}

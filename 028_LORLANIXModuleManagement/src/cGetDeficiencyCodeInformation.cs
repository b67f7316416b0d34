/*
 * Looks up a deficiency code's LinkCode as a single-cell DataSet, or returns null for codes <= 0.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    public static class cGetDeficiencyCodeInformation
    {
        public static DataSet Execute(long deficiencyCode)
        {
            if (deficiencyCode <= 0)
            {
                return null;
            }
            return cDataAccess.GetInstance().RetrieveStatement(Command(deficiencyCode));
        }

        private static ICommand Command(long defCodeID)
        {
            StringBuilder sbFrom = new StringBuilder();
            // isnull turns a missing LinkCode into 0. The nolock hint reads without shared locks,
            // so uncommitted rows can be seen. The id is appended as a long, so it adds only
            // digits and an optional minus sign.
            sbFrom.Append(
                "select isnull(LinkCode, 0) as LinkCode from dbo.[LU_DEF_DeficiencyCode] with (nolock) where RecordID = ");
            sbFrom.Append(defCodeID);

            return new cCommand(eCommandType.TextStatement, sbFrom.ToString(), "");
        }
    }
}

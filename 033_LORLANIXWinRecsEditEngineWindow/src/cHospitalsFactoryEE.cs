/*
 * Builds the set of hospitals by reading every Code from H_HospitalProfile and constructing a
 * cHospitalEE for each one, which in turn loads that hospital's elements. A null data set or an
 * empty first table raises a NO_OBJECT WinRecsException. Because of that check, any collection
 * returned holds at least one hospital.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal static class cHospitalsFactoryEE
    {
        internal static cHospitalsEE Create(IUser user)
        {
            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(user));
            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    throw new WinRecsException(eWinRecsExceptionType.NO_OBJECT, "Could not find record to load hospital profile");
                }

                cHospitalsEE hospitals = new cHospitalsEE();
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    // A Code of 0 makes the cHospitalEE constructor throw, which ends the whole
                    // load.
                    long recordID = cCommonMethods.ParseLong(row["Code"].ToString());
                    hospitals.Include(new cHospitalEE(user.UserID, recordID));
                }
                return hospitals;
            }
        }

        private static ICommand Command(IUser user)
        {
            StringBuilder statement = new StringBuilder();
            // The statement has no WHERE clause, so every hospital profile row is returned
            // regardless of the user passed in.
            statement.Append("select Code from H_HospitalProfile with(nolock) ");
            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }
    }
}

/*
 * Loads the key/value elements of one hospital profile record into a cHospitalElementsEE. Create
 * returns null for record ID 0 without querying the database. Otherwise it queries H_ElementsCS by
 * Code and hands the resulting data set to Build, which disposes it.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal static class cHospitalElementsFactoryEE
    {
        public static cHospitalElementsEE Create(long userID, long recordID)
        {
            if (recordID == 0)
            {
                return null;
            }

            cHospitalElementsEE hospitalElements = new cHospitalElementsEE(userID, recordID);
            hospitalElements.Build(cDataAccess.GetInstance().RetrieveStatement(Command(recordID)));
            return hospitalElements;
        }

        private static ICommand Command(long recordID)
        {
            StringBuilder statement = new StringBuilder();
            // The with(nolock) hint lets SQL Server read without waiting on locks, so the query
            // may see uncommitted rows.
            statement.Append("select KeyCode,KeyValue from H_ElementsCS with(nolock) where Code = ");
            statement.Append(recordID.ToString());
            return new cCommand(eCommandType.TextStatement, statement.ToString(), "");
        }
    }
}

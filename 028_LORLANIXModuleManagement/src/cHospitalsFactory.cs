/*
 * Loads all hospital profiles in one batch of five queries and builds a cHospitals collection from
 * the results. Each row of the first result set becomes one cHospital. The rows from the other
 * four tables that share its RecordID are passed in with it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.ModuleManagement
{
    internal static class cHospitalsFactory
    {
        internal static cHospitals Create(IUser user)
        {
            var commands = new cCommands();
            // The order of these Include calls fixes the table indexes read below: 0 lookup, 1
            // interchange, 2 elements, 3 privacy message, 4 CD key.
            commands.Include(new cCommand(eCommandType.TextAdHocQuery, "select [RecordID],[RegionID],[UserCode],[ValidateCode],[UserDescription],[ValidateDescription],[LookUpNote],[ValidFrom],[ValidTo],[InterfaceOut] from HOSP_LookUp with (nolock) ", ""));
            commands.Include(new cCommand(eCommandType.TextAdHocQuery, "select [RecordID],[InterchangeCode] from HOSP_Interchange with (nolock) ", ""));
            commands.Include(new cCommand(eCommandType.TextAdHocQuery, "select [RecordID],[KeyCode],[KeyValue] from HOSP_Elements with (nolock) ", ""));
            commands.Include(new cCommand(eCommandType.TextAdHocQuery, "select [RecordID],[PrivacyMessage] from HOSP_Message with (nolock) ", ""));
            commands.Include(new cCommand(eCommandType.TextAdHocQuery, "select [RecordID],[CDKey],[ProductKey] from HOSP_CDKey with (nolock) ", ""));
            using (var ds = cDataAccess.GetInstance().RetrieveStatements(commands))
            {
                // Only the lookup table must have rows; an empty interchange, element, message or
                // key table just yields empty arrays for each hospital.
                if (ds == null || ds.Tables[0].Rows.Count == 0) throw new WinRecsException(eWinRecsExceptionType.NO_OBJECT, "Could not find record to load hospital profile");
                var hospitals = new cHospitals();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // DataTable.Select filters in memory, so RecordID 12 gives the filter
                    // "RecordID = 12". It returns every matching row, which may be none.
                    var interfaces = ds.Tables[1].Select("RecordID = " + row["RecordID"].ToString());
                    var elements = ds.Tables[2].Select("RecordID = " + row["RecordID"].ToString());
                    var privacymessage = ds.Tables[3].Select("RecordID = " + row["RecordID"].ToString());
                    var cdkey = ds.Tables[4].Select("RecordID = " + row["RecordID"].ToString());
                    // The constructor takes the CD key rows before the element rows, unlike the
                    // table order above.
                    hospitals.Include(new cHospital(row, interfaces, cdkey, elements, privacymessage));
                }
                return hospitals;
            }
        }
    }
}

/*
 * Builds and runs the SQL text query that lists activity rows for one volume, returning the
 * DataSet from the data-access instance. Command formats both dates with the profile's SQL date
 * format, limits rows to the user's hospitals when the user has any, and sets the sort order.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetActivityList
    {
        public static System.Data.DataSet Execute(
                    LORLANIX.ClassInterfaces.ICoreController coreController,
                    string VolumeID
            )
        {
            return cDataAccess.GetInstance()
                           .RetrieveStatement(Command(coreController, VolumeID));
        }

        private static LORLANIX.ClassInterfaces.ICommand Command(
                    LORLANIX.ClassInterfaces.ICoreController coreController,
                    string VolumeID
            )
        {

            // Date columns are formatted with the SQL date format derived from the profile's
            // DateFormat element.
            string DateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            // A volume ID that does not parse leaves volumeRecordID at 0, so the query then asks
            // for volume 0; only the parsed number is written into the SQL text.
            long volumeRecordID;
            long.TryParse(VolumeID, out volumeRecordID);

            StringBuilder sqlCommand = new StringBuilder();

            // Column order matters here: AddRowH reads ordinals 1 to 5, and ordinal 0 only echoes
            // the volume number.
            sqlCommand.AppendLine($"select VolumeID = {volumeRecordID}, ");
            sqlCommand.AppendLine($"    isnull((select top 1 UserCode from HOSP_LookUp h where h.RecordID = ca.HospitalID ), '') as [Hosp ID], " );
            sqlCommand.AppendLine($"    isnull((select UserDescription from[dbo].[LU_LOC_TransactionType] t where t.RecordID = ca.[Type]), '') as [Type], " );
            sqlCommand.AppendLine($"    isnull((select UserDescription from[dbo].[LU_LOC_Location] l where l.RecordID = ca.[Location]), '') as [Location], " );
            sqlCommand.AppendLine($"    dbo.ConvertToDateString(DateOut, {DateFormat}) as [Date From], " );
            sqlCommand.AppendLine($"    dbo.ConvertToDateString(DateIn, {DateFormat}) as [Date To] " );
            sqlCommand.AppendLine($"from [dbo].[LOC_Activity]  ca with (nolock) " );
            sqlCommand.AppendLine($"where ca.VolumeID = {volumeRecordID} " );

            // Rows with no hospital are always kept; for hospital links 3 and 7 the clause becomes
            // in (0, 3, 7).
            if (coreController.CoreControlDetail.User.HospitalCount > 0)
            {
                sqlCommand.Append($"    and isnull(ca.[HospitalID], 0) in (0");
                foreach( IUserProfileLink uPL in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sqlCommand.Append($", {uPL.LinkID.ToString()}");
                }
                sqlCommand.AppendLine($") ");
            }
            // Newest first within each hospital code: style 111 gives yyyy/mm/dd and style 114
            // gives hh:mi:ss:mmm, so the text sorts as date and time, and RecordID descending
            // breaks ties.
            sqlCommand.AppendLine($" Order by [Hosp ID], convert(varchar(50), DateOut, 111) desc, convert(varchar(50), TimeOut, 114) desc, RecordID desc " );

            return new cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sqlCommand.ToString(), "");
        }
    }
}

/*
 * Builds and runs a text query on dbo.HOSP_LookUp that returns the UserCode column, read with
 * nolock. A positive key selects the row with that RecordID. Otherwise the rows are limited by the
 * current user's region and hospital profile links.
 */
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Data;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cGetHospitalName
    /// This class retrieves the Hospital's name based on the setup key.
    /// The SQL command that drives the retrieval is defined within this class.
    /// </summary>
    internal static class cGetHospitalName
    {
        #region static
        public static DataSet Execute(ICoreController coreController, long Key)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, Key));
        }
        private static ICommand Command(ICoreController coreController, long Key)
        {
            StringBuilder SQL = new StringBuilder();
            bool AND = false;
            SQL.AppendLine("select  UserCode ");
            SQL.AppendLine("from [dbo].[HOSP_LookUp] with (nolock) ");
            
            // A key of 0 or below switches from lookup by id to filtering by the user's links.
            if (Key > 0)
            {
                SQL.AppendLine($"where RecordID = {Key} ");
            }
            else
            {
                if (coreController.CoreControlDetail.User.RegionCount > 0)
                {
                    SQL.Append(" where ");
                    AND = true;
                    // The list always begins with 0, and a null RegionID is also admitted, so
                    // links 3 and 7 produce ([RegionID] is null or [RegionID] in (0, 3, 7)).
                    SQL.Append(" ([RegionID] is null or [RegionID] in (0");
                    foreach (var region in coreController.CoreControlDetail.User.UserRegionProfileLinks)
                    {
                        SQL.Append($", {region.LinkID.ToString()}");
                    }
                    SQL.AppendLine(")) ");
                }
                if (coreController.CoreControlDetail.User.HospitalCount > 0)
                {
                    // AND records whether a where clause is already open, so the hospital filter
                    // is joined with "and" rather than opening a second where. When neither count
                    // is above 0, no filter is added and every row is returned.
                    if (AND)
                    {
                        SQL.Append(" and ");
                    }
                    else
                    {
                        SQL.Append(" where ");
                    }
                    SQL.Append(" ([HospitalID] is null or [HospitalID] in (0");
                    foreach (var hospital in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
                    {
                        SQL.Append($", {hospital.LinkID.ToString()}");
                    }
                    SQL.AppendLine(")) ");
                }
            }
            
            return new cCommand(eCommandType.TextStatement, SQL.ToString(), "");
        }
        #endregion
    }
}

/*
 * Builds and runs an ad hoc SQL query that lists one patient's volume records with region,
 * hospital, type, current and permanent location, digital indicator, validity dates and
 * destruction date. Execute hands the command from Command to the data access singleton and
 * returns the resulting DataSet. Command assembles the select, binds the patient ID, adds any
 * region and hospital restriction from cGetLinksSQL, excludes deleted rows and picks the ordering
 * from the user's sort-order profile setting.
 */
using System;
using System.Data;
using System.Text;
using Xceed.Grid;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetVolumeList
    {
        public static DataSet Execute(ICoreController coreController, string PatientID)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, PatientID));
        }

        private static ICommand Command(ICoreController coreController, string patientID)
        {
            // The profile's date format is converted once here and spliced as literal text into
            // both ConvertToDateString calls below.
            string dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            ICommand cmd = new cCommand(eCommandType.TextAdHocQuery, "", "");
            StringBuilder sql = new StringBuilder();

            sql.Append("select  v.RecordID, ");
            sql.Append("    isnull(r.UserCode, '') as [Region ID], ");
            sql.Append("    isnull(h.UserCode, '') as [Hosp ID], ");
            sql.Append("    isnull(VolumeNumber, '') as Volume, ");
            // The lookup subquery runs only for a positive type ID, so zero, negative or null
            // types all show as an empty string.
            sql.Append("    (case when v.VolumeType > 0 then isnull((select UserCode from dbo.LU_LookUps t where t.RecordID = v.VolumeType), '') else '' end) as [Type], ");
            sql.Append("    isnull(a.UserDescription, '') as [Current Location], ");
            sql.Append("    isnull(p.UserDescription, '') as [Perm Location], ");
            sql.Append("    DigitalIndicator = (case when c.Digital > 0 then isnull((select UserCode from dbo.LU_LookUps d where d.RecordID = c.Digital), '') else '' end), ");
            sql.Append($"    dbo.ConvertToDateString(v.ValidFrom, {dateFormat}) as [Valid From], ");
            sql.Append($"    dbo.ConvertToDateString(v.ValidTo, {dateFormat}) as [Valid To], ");
            // Convert style 111 renders the date as yyyy/mm/dd, independent of the profile date
            // format; a missing management row yields an empty string.
            sql.Append("    isnull(convert(varchar(50), m.DestructionDate, 111), '') as DestructionDate ");

            sql.Append("from [dbo].[VOL_Record] v with (nolock) ");
            sql.Append("    left join [dbo].[VOL_Management] m with (nolock) on v.RecordID = m.RecordID ");
            sql.Append("    left join [dbo].[VOL_Content] c with (nolock) on v.RecordID = c.RecordID ");
            sql.Append("    left join [dbo].[HOSP_LookUp] h with (nolock) on v.HospitalID = h.RecordID ");
            sql.Append("    left join [dbo].[REGN_LookUp] r with (nolock) on v.RegionID = r.RecordID ");
            sql.Append("    left join [dbo].[LU_LOC_Location] a with (nolock) on m.CurrentLocation = a.RecordID ");
            sql.Append("    left join [dbo].[LU_LOC_Location] p with (nolock) on m.PermanentLocation = p.RecordID ");

            sql.Append("where v.PatientID = @patientID ");

            // The patient ID arrives as a string but is bound as an Int32 parameter.
            cmd.Parameters.Include(new cParameter("@patientID", DbType.Int32, 0, patientID));

            // The alias "v" is passed so the returned clause refers to VOL_Record columns; an
            // empty result means no restriction is appended.
            string linksSql = cGetLinksSQL.Execute("v", cmd, coreController.CoreControlDetail.User.UserRegionProfileLinks,
                                                                                              coreController.CoreControlDetail.User.UserHospitalProfileLinks);
            if (linksSql.Length > 0)
            {
                sql.AppendLine(" and ");
                sql.Append(linksSql);
            }
            // Appended after any link clause so it always applies; rows whose IsDelete is null
            // count as not deleted.
            sql.AppendLine(" and (v.IsDelete is null or v.IsDelete <> 1) ");

            // Region and hospital codes are always the leading sort keys, before the
            // profile-chosen order.
            sql.Append(" order by r.UserCode, h.UserCode, ");
            // For example "DFA" gives ValidFrom ascending, then VolumeNumber descending; any
            // unrecognised or empty setting falls through to VolumeNumber ascending.
            switch (coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.RecordPanelRecordSortOrder))
            {
                case "DTD":
                    sql.Append("v.ValidTo desc, v.VolumeNumber Desc");
                    break;
                case "DTA":
                    sql.Append("v.ValidTo asc, v.VolumeNumber Desc");
                    break;
                case "DFD":
                    sql.Append("v.ValidFrom desc, v.VolumeNumber Desc");
                    break;
                case "DFA":
                    sql.Append("v.ValidFrom asc, v.VolumeNumber Desc");
                    break;
                case "VND":
                    sql.Append("v.VolumeNumber desc");
                    break;
                default:
                    sql.Append("v.VolumeNumber asc");
                    break;
            }

            // The command was created with empty text, so it only becomes runnable once this
            // assignment is made.
            cmd.CommandText = sql.ToString();

            return cmd;
        }
    }
}

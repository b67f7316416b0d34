/*
 * Links and unlinks visit records for a volume in one statement batch, then refreshes the volume's
 * care-type flags in VOL_Content. Execute runs the batch built by Command and has no exception
 * handling, so a bad ID list or a database error propagates. ToIdList turns each comma-separated
 * ID string into a list of numeric literals.
 */
#nullable enable

using System;
using System.Globalization;
using System.Text;

using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cSaveVolumeVisitLink
    {
        /// <summary>
        /// Returns true whenever it returns at all; failure shows only as an exception.
        /// </summary>
        public static bool Execute(long volumeID, string visitLinked, string visitUnlinked)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(volumeID, visitLinked, visitUnlinked));
            return true;
        }

        private static ICommand Command(long volumeID, string visitLinked, string visitUnlinked)
        {
            StringBuilder sql = new();

            // Unlinking is written before linking, so an ID in both lists ends up linked: "4" in
            // each sets record 4 to 0 and then to volumeID. The VolumeID > 0 test clears listed
            // records on any volume, not only volumeID.
            if (visitUnlinked.Length > 0)
            {
                sql.AppendLine($"update dbo.VH_Record set VolumeID = 0 where RecordID in ({ToIdList(visitUnlinked)}) and VolumeID > 0 ");
            }

            // Flags are refreshed only in this branch. A call that only unlinks leaves VOL_Content
            // unchanged, and with both strings empty the batch text is empty.
            if (visitLinked.Length > 0)
            {
                string linkedIDs = ToIdList(visitLinked);
                // The isnull test skips records already on this volume and treats a null VolumeID
                // as 0.
                sql.AppendLine($"update dbo.VH_Record set VolumeID = {volumeID} where RecordID in ({linkedIDs}) and isnull(VolumeID, 0) <> {volumeID} ");
                // Ensures a VOL_Content row exists; without it, the flag update below would find
                // no row to change.
                sql.AppendLine($"if not exists (select * from dbo.VOL_Content where RecordID = {volumeID})");
                sql.AppendLine($"insert into dbo.VOL_Content(RecordID) values({volumeID})");

                // Care flags are computed from every visit now linked to the volume, including
                // visits linked earlier.
                sql.AppendLine("update dbo.VOL_Content ");
                // Each flag takes its fixed code when at least one visit now on the volume falls
                // in that AppID group, and 0 otherwise. Example: visits with AppID 10000 and 30002
                // set DAD and NACRS and zero the other seven flags.
                sql.AppendLine("set DAD = (case when a.DAD > 0 then 8031 else 0 end), ");
                sql.AppendLine("   SDS = (case when a.SDS > 0 then 8036 else 0 end), ");
                sql.AppendLine("    NACRS = (case when a.NACRS > 0 then 8041 else 0 end), ");
                sql.AppendLine("    VALREFEN = (case when a.VALREFEN > 0 then 8046 else 0 end), ");
                sql.AppendLine("    MDS = (case when a.MDS > 0 then 8051 else 0 end), ");
                sql.AppendLine("    MHRS = (case when a.MHRS > 0 then 8056 else 0 end), ");
                sql.AppendLine("    CJRR = (case when a.CJRR > 0 then 8061 else 0 end), ");
                sql.AppendLine("    CancerCare = (case when a.CancerCare > 0 then 8066 else 0 end), ");
                sql.AppendLine("    Outpatient = (case when a.Outpatient > 0 then 8071 else 0 end) ");
                sql.AppendLine("from (select DAD = sum(case when appid = 10000 or appid = 10001 then 1 else 0 end), ");
                sql.AppendLine("             SDS = sum(case when appid = 20000 then 1 else 0 end), ");
                sql.AppendLine("             NACRS = sum(case when appid >= 30000 and appid < 40000 then 1 else 0 end), ");
                sql.AppendLine("             VALREFEN = sum(case when appid >= 100000 and appid < 200000 then 1 else 0 end), ");
                sql.AppendLine("             MDS = sum(case when appid >= 200000 and appid < 300000 then 1 else 0 end), ");
                sql.AppendLine("             MHRS = sum(case when appid >= 300000 and appid < 400000 then 1 else 0 end), ");
                sql.AppendLine("             CJRR = sum(case when appid = 40000 or appid = 50000 then 1 else 0 end), ");
                sql.AppendLine("             CancerCare = sum(case when appid >= 400000 and appid < 500000 then 1 else 0 end), ");
                sql.AppendLine("             Outpatient = sum(case when appid = 2050000 then 1 else 0 end) ");
                sql.AppendLine($"      from vh_record where VolumeID = {volumeID} ");
                sql.AppendLine("      ) a ");
                sql.AppendLine($"where RecordID = {volumeID}");

            }

            return new cCommand(eCommandType.TextStatement, sql.ToString());

        }

        /// <summary>
        /// Each piece is trimmed and parsed as a long. An empty or non-numeric piece throws
        /// FormatException, and a value beyond long's range throws OverflowException, before any
        /// statement runs.
        /// </summary>
        private static string ToIdList(string ids)
        {
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = long.Parse(parts[i].Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
            return string.Join(", ", parts);
        }
    }
}

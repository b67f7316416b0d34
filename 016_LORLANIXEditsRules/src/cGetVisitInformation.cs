/*
 * Returns the visit date, a readable description, the institution number and the volume for one
 * visit, joining VH_Record, VH_Visit and INST_LookUp by RecordID. Execute returns null for a visit
 * ID of 0 or less. Profile records are excluded, so an ID that belongs to one gives an empty
 * table.
 */
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public static class cGetVisitInformation
    {
        #region Main
        public static DataSet Execute(long visitID)
        {
            if (visitID <= 0L)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(visitID));
        }

        private static ICommand Command(long visitID)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new StringBuilder();

            // VisitDesc joins the institution code, the care type from dbo.GetCareType and the
            // encounter number. Because ', ' + a null VisitTime is null, isnull adds the comma and
            // time only when a time exists, giving for example 'Inst: A1, <care type>, ENC:77,
            // 09:30'.
            strSQL.AppendLine(" select isnull(v.VisitDate, '') as VisitDate, VisitDesc = 'Inst: ' + isnull(i.UserCode, '') + ', ' + [dbo].[GetCareType] (AppID, 0) + ', ENC:' + isnull(v.EncounterNumber, '')  + isnull(', ' + v.VisitTime, ''), isnull(v.InstitutionNumber, 0) as InstitutionNumber, isnull(VolumeID, 0) as VolumeID ");
            strSQL.AppendLine(" from dbo.VH_Record r with (nolock) ");
            strSQL.AppendLine(" inner join dbo.VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // The left join keeps a visit that has no institution, with an empty code in
            // VisitDesc.
            strSQL.AppendLine(" left  join dbo.INST_LookUp i with (nolock) on v.InstitutionNumber = i.RecordID ");
            strSQL.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.RecordID = ");
            strSQL.AppendLine(visitID.ToString());

            // RETURN COMMAND OBJECT
            return new cCommand(eCommandType.TextAdHocQuery, strSQL.ToString(), "");
        }
        #endregion
    }
}

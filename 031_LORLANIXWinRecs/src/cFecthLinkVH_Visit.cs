/*
 * Two static fetchers each build a read-only SQL text statement from the module's field values and
 * the profile date format, run it through the shared cDataAccess instance and return the resulting
 * DataSet. cFecthLink_CCRS lists the same patient's other records whose AppID is 200000 or 200001,
 * optionally narrowed by region and hospital. cFecthOther_CCRS lists records whose LinkID equals
 * the FK200006 value. Both skip profile rows, read with nolock, and need the module's fields
 * filled before Fetch is called.
 */
namespace LORLANIX.WinRecs
{
    using System.Data;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>Fetches the patient's other visit records that can be linked.</summary>
    public static class cFecthLink_CCRS
    {
        /// <summary>Fetch</summary>
        /// <param name="module">module as IModule</param>
        /// <returns>DataSet</returns>
        public static DataSet Fetch(IModule module)
        {
            // Command builds the statement. Because VH_Visit is left joined, a record appears once
            // per matching visit row, or once with null visit columns if it has none.
            return cDataAccess.GetInstance().RetrieveStatement(Command(module));
        }

        /// <summary>Command</summary>
        private static ICommand Command(IModule module)
        {
            // The profile date format becomes the SQL format argument spliced into
            // dbo.ConvertToDateString, so VisitDate arrives as text in that format.
            string format = cCommonMethods.GetSQLDateFormat(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder strsql = new StringBuilder();
            strsql.Append(" select r.LinkID, r.RecordID, lu1.ValidateCode, rl.ValidateCode, h.ValidateCode, i.ValidateCode ");
            strsql.Append($", dbo.ConvertToDateString(v.VisitDate, {format}) as VisitDate, v.VisitTime ");
            // Left-pads the encounter sequence with zeros to three characters. For example, 7
            // becomes SPACE(2)+'7' = '  7', and the spaces then become zeros, giving '007'. A null
            // sequence falls back to '0' and yields '000'.
            strsql.Append(" , v.EncounterNumber, REPLACE(SPACE(3 - LEN(ISNULL(CONVERT(VARCHAR(3), v.EncounterSequence), 0))) + ISNULL(CONVERT(VARCHAR(3), EncounterSequence), 0), ' ', '0') ");
            strsql.Append(" from VH_Record r with(nolock) ");
            strsql.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            // ISNULL maps missing keys to 0 before the lookup join. Rows with no match keep the
            // record with null lookup codes.
            strsql.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(r.AssessmentType, 0) ");
            strsql.Append(" left outer join REGN_LookUp rl with(nolock) on rl.RecordID = r.RegionID ");
            strsql.Append(" left outer join HOSP_LookUp h with(nolock) on h.RecordID = ISNULL(r.HospitalID, 0) ");
            strsql.Append(" left outer join INST_LookUp i with(nolock) on i.RecordID = ISNULL(v.InstitutionNumber, 0) ");
            strsql.Append(" where isnull(r.IsProfile, 0) = 0 and r.AppType = 200000 and (r.AppID = 200000 or r.AppID = 200001)  ");
            strsql.Append(" and r.RecordID <> ");
            // Rows whose RecordID equals the FK200006 value are excluded, and only rows for the
            // FK200211 patient are kept.
            strsql.Append(cCommonMethods.ParseLong(module.Fields["FK200006"].FieldElements[0][eFieldValueKey.System]));
            strsql.Append(" and r.PatientID = ");
            strsql.Append(cCommonMethods.ParseLong(module.Fields["FK200211"].FieldElements[0][eFieldValueKey.System]));
            // A positive FK200103 value keeps records in that region or with no region; for
            // example, 5 gives 'in (0, 5)'. A value of zero or less adds no filter. The hospital
            // check below works the same way with FK200104.
            if (cCommonMethods.ParseLong(module.Fields["FK200103"].FieldElements[0][eFieldValueKey.System]) > 0)
            {
                strsql.Append(" and isnull(r.RegionID, 0) in (0, " + cCommonMethods.ParseLong(module.Fields["FK200103"].FieldElements[0][eFieldValueKey.System]) + ") ");
            }
            if (cCommonMethods.ParseLong(module.Fields["FK200104"].FieldElements[0][eFieldValueKey.System]) > 0)
            {
                strsql.Append(" and isnull(r.HospitalID, 0) in (0, " + cCommonMethods.ParseLong(module.Fields["FK200104"].FieldElements[0][eFieldValueKey.System]) + ") ");
            }

            return new cCommand(eCommandType.TextStatement, strsql.ToString(), "");
        }
    }

    /// <summary>Fetches the other records linked to the current visit.</summary>
    public static class cFecthOther_CCRS
    {
        /// <summary>Fetch</summary>
        /// <param name="module">module as IModule</param>
        /// <returns>DataSet</returns>
        public static DataSet Fetch(IModule module)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(module));
        }

        /// <summary>Command</summary>
        private static ICommand Command(IModule module)
        {
            string format = cCommonMethods.GetSQLDateFormat(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder strsql = new StringBuilder();
            strsql.Append(" select r.RecordID, lu1.ValidateCode ");
            // lu2 resolves s.IsFileCreate through the lookup table, so the fifth column is its
            // ValidateCode, which is null when no VH_Status row exists.
            strsql.Append($", dbo.ConvertToDateString(v.VisitDate, {format}) as VisitDate, v.VisitTime, lu2.ValidateCode ");
            strsql.Append(" from VH_Record r with(nolock) ");
            strsql.Append(" left join VH_Visit v  with(nolock) on r.RecordID = v.RecordID ");
            strsql.Append(" left join VH_Status s  with(nolock) on r.RecordID = s.RecordID ");
            strsql.Append(" left outer join LU_LookUps lu1 with(nolock) on lu1.RecordID = ISNULL(r.AssessmentType, 0) ");
            strsql.Append(" left outer join LU_LookUps lu2 with(nolock) on lu2.RecordID = ISNULL(s.IsFileCreate, 0) ");
            // Unlike the link query, this accepts any AppID other than 200000.
            strsql.Append(" where isnull(r.IsProfile, 0) = 0 and r.AppType = 200000 and r.AppID <> 200000  ");
            strsql.Append(" and r.RecordID <> ");
            // Here the current record is excluded by RecordKey, while the FK200006 value selects
            // the LinkID that the other records share.
            strsql.Append(module.ModuleDataAccess.RecordKey);
            strsql.Append(" and r.LinkID = ");
            strsql.Append(cCommonMethods.ParseLong(module.Fields["FK200006"].FieldElements[0][eFieldValueKey.System]));

            return new cCommand(eCommandType.TextStatement, strsql.ToString(), "");
        }
    }
}

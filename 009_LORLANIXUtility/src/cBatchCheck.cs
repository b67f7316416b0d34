/*
 * Checks whether any record locks exist on visit records for one module, institution and
 * visit-date range, and lists who holds those locks. Each public method joins a fixed select head
 * to a join-and-filter tail built by SQLClause and runs the result as an ad hoc query through the
 * cDataAccess singleton. There are two parallel sets of overloads. One set takes the module type,
 * care type, institution number and dates directly, while the other reads them from an IModule and
 * an IFileSettings, and both produce the same SQL shape. The care type adds diagnosis or
 * care-group joins and filters only for DAD, SDS and NACRS.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
  /// <summary>
  /// Holds no state, so every call queries the database again and the result reflects the lock rows
  /// present at that moment.
  /// </summary>
  internal class cBatchCheck : IBatchCheck
  {
    #region IBatchCheck
    public cBatchCheck() { }

    /// <summary>
    /// Returns true when at least one lock row matches. A None module returns false without any
    /// query, and a null DataSet or an empty first table also gives false.
    /// </summary>
    public bool Check(eModuleType moduleType, string careType, int instNumber, string dateFrom, string dateTo)
    {
      if (moduleType == eModuleType.None) return false;

      DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(CheckSQL(moduleType, careType, instNumber, dateFrom, dateTo));

      // The using block disposes the DataSet right after its row count is read, so no part of it
      // leaves this method.
      using (dataSet)
      {
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) return false;
      }
      return true;
    }

    /// <summary>
    /// Returns rows with [User] and [State] columns, and the caller owns the returned DataSet and
    /// must dispose it. For a None module it returns null rather than an empty set.
    /// </summary>
    public DataSet List(eModuleType moduleType, string careType, int instNumber, string dateFrom, string dateTo)
    {
      if (moduleType == eModuleType.None) return null;

      return cDataAccess.GetInstance().RetrieveStatement(ListSQL(moduleType, careType, instNumber, dateFrom, dateTo));
    }

    /// <summary>
    /// Works like the flat overload, but returns false when either argument or the module's
    /// CoreControlDetail is null. Module type, care type, institution and dates come from the
    /// module's ModuleElement and the settings.
    /// </summary>
    public bool Check(IModule module, IFileSettings fileSettings)
    {
      if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null) return false;

      DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(CheckSQL(fileSettings, module));

      using (dataSet)
      {
        if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) return false;
      }
      return true;
    }

    public DataSet List(IModule module, IFileSettings fileSettings)
    {
      if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null) return null;

      return cDataAccess.GetInstance().RetrieveStatement(ListSQL(fileSettings, module));
    }
    #endregion IBatchCheck

    #region Factory
    /// <summary>
    /// Selects only the lock State column, because Check only looks at whether any row exists.
    /// </summary>
    private static ICommand CheckSQL(eModuleType moduleType, string careType, int instNumber, string dateFrom, string dateTo)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("select l.[State] from [dbo].[LOCK_Record] l with (nolock) ");
      sb.Append(SQLClause(moduleType, careType, instNumber, dateFrom, dateTo));

      return new cCommand(eCommandType.TextAdHocQuery, sb.ToString());
    }

    private static ICommand ListSQL(eModuleType moduleType, string careType, int instNumber, string dateFrom, string dateTo)
    {
      StringBuilder sb = new StringBuilder();

      // User is built as 'UserName: UserDescription', with nulls turned into empty text. A State
      // of 3 shows as Edit and any other value shows as Read.
      sb.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], (case when State = 3 then 'Edit' else 'Read' end) as [State] ");
      // USER_Authenticate is inner-joined on p.RecordID, so a lock row appears only when its user
      // has both a profile row and an authentication row.
      sb.Append(" from [dbo].[LOCK_Record] l with (nolock) left join USER_Profile p with (nolock) on l.UserID = p.RecordID inner join USER_Authenticate a with (nolock) on p.RecordID = a.RecordID ");

      sb.Append(SQLClause(moduleType, careType, instNumber, dateFrom, dateTo));

      return new cCommand(eCommandType.TextAdHocQuery, sb.ToString());
    }

    /// <summary>
    /// Builds the shared tail, which the caller's select must precede with LOCK_Record aliased as
    /// l. Example: NACRS with care type B-E-O adds the LU_MISCodes join plus left joins to
    /// NACRS_Diagnosis and ICD_Diagnosis10, then filters on AmCareGroup 'ED' and the listed
    /// four-character code prefixes. Care type B, or an empty care type, adds nothing beyond the
    /// base filters.
    /// </summary>
    private static string SQLClause(eModuleType moduleType, string careType, int instNumber, string dateFrom, string dateTo)
    {
      StringBuilder sb = new StringBuilder();

      sb.AppendLine(" inner join VH_Record r with (nolock) on l.RecordID = r.RecordID ");
      sb.AppendLine(" inner join VH_Status s with (nolock) on r.RecordID = s.RecordID ");
      sb.AppendLine(" inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
      sb.AppendLine(" inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");

      // The diagnosis tables are joined only for the care types whose filters below read the icd
      // alias, so that alias exists whenever a filter refers to it.
      if (moduleType == eModuleType.DAD && careType == "A-C19")
      {
        sb.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = r.RecordID ");
        sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
      }

      if (moduleType == eModuleType.SDS && careType == "D-C19")
      {
        sb.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = r.RecordID ");
        sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
      }
      else if (moduleType == eModuleType.NACRS && careType.Length > 0 && careType != "B")
      {
        sb.AppendLine(" inner join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");

        if (careType == "B-E-O" || careType == "B-C19")
        {
          sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = r.RecordID ");
          sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
        }
      }

      // Base filters keep non-profile records (a null IsProfile counts as not a profile), match
      // the module's enum value on both the lock and the record, match the institution number, and
      // apply an inclusive visit-date range.
      sb.AppendLine(" where (r.IsProfile is null or r.IsProfile = 0) ");
      sb.AppendLine($" and l.[AppType] = {(int)moduleType} ");
      sb.AppendLine($" and r.AppType = {(int)moduleType} ");
      sb.AppendLine($" and v.InstitutionNumber = {instNumber} ");
      sb.AppendLine($" and v.VisitDate between {cCommonMethods.FormatVarchar(dateFrom)} and {cCommonMethods.FormatVarchar(dateTo)} ");

      // Testing icd in the where clause drops rows that have no matching diagnosis, so these left
      // joins act like inner joins. A record with several matching diagnoses yields one row per
      // match.
      if (moduleType == eModuleType.DAD && careType == "A-C19")
      {
        sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
      }
      else if (moduleType == eModuleType.SDS && careType == "D-C19")
      {
        sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
      }
      else if (moduleType == eModuleType.NACRS && careType.Length > 0 && careType != "B")
      {
        if (careType == "B-C")
        {
          sb.AppendLine(" and m.AmCareGroup in ('CL', 'DI', 'OT') ");
        }
        else if (careType == "B-D")
        {
          sb.AppendLine(" and m.AmCareGroup = 'DS' ");
        }
        else if (careType == "B-E")
        {
          sb.AppendLine(" and m.AmCareGroup = 'ED' ");
        }
        else if (careType == "B-E-O")
        {
          sb.AppendLine(" and m.AmCareGroup = 'ED' and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406')  ");
        }
        else if (careType == "B-C19")
        {
          sb.AppendLine(" and m.AmCareGroup = 'ED' and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
        }
      }

      return sb.ToString();
    }
    #endregion Factory

    #region IBatchCheck - New Framework
    /// <summary>
    /// Builds the same command as the flat CheckSQL, with the filter values taken from the settings
    /// and the module.
    /// </summary>
    private static ICommand CheckSQL(IFileSettings fileSettings, IModule module)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("select l.[State] from [dbo].[LOCK_Record] l with (nolock) ");
      sb.Append(SQLClause(fileSettings, module));

      return new cCommand(eCommandType.TextAdHocQuery, sb.ToString());
    }

    private static ICommand ListSQL(IFileSettings fileSettings, IModule module)
    {
      StringBuilder sb = new StringBuilder();

      sb.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], (case when State = 3 then 'Edit' else 'Read' end) as [State] ");
      sb.Append(" from [dbo].[LOCK_Record] l with (nolock) left join USER_Profile p with (nolock) on l.UserID = p.RecordID inner join USER_Authenticate a with (nolock) on p.RecordID = a.RecordID ");

      sb.Append(SQLClause(fileSettings, module));

      return new cCommand(eCommandType.TextAdHocQuery, sb.ToString());
    }

    /// <summary>
    /// Produces the same SQL as the flat SQLClause. Care type and dates come from fileSettings, and
    /// the institution number is the InstitutionDisplay setting passed through ParseInteger.
    /// </summary>
    private static string SQLClause(IFileSettings fileSettings, IModule module)
    {
      string careType = fileSettings[eFileSetting.CareType];

      StringBuilder sb = new StringBuilder();

      sb.AppendLine(" inner join VH_Record r with (nolock) on l.RecordID = r.RecordID ");
      sb.AppendLine(" inner join VH_Status s with (nolock) on r.RecordID = s.RecordID ");
      sb.AppendLine(" inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
      sb.AppendLine(" inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");

      if (module.ModuleElement.ModuleType == eModuleType.DAD && careType == "A-C19")
      {
        sb.Append(" left join DAD_Diagnosis dg with (nolock) on dg.RecordID = r.RecordID ");
        sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
      }

      if (module.ModuleElement.ModuleType == eModuleType.SDS && careType == "D-C19")
      {
        sb.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = r.RecordID ");
        sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
      }
      else if (module.ModuleElement.ModuleType == eModuleType.NACRS && careType.Length > 0 && careType != "B")
      {
        sb.AppendLine(" inner join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");

        if (careType == "B-E-O" || careType == "B-C19")
        {
          sb.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = r.RecordID ");
          sb.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
        }
      }

      sb.AppendLine(" where (r.IsProfile is null or r.IsProfile = 0) ");
      sb.AppendLine($" and l.[AppType] = {(int)module.ModuleElement.ModuleType} ");
      sb.AppendLine($" and r.AppType = {(int)module.ModuleElement.ModuleType} ");
      sb.AppendLine($" and v.InstitutionNumber = {cCommonMethods.ParseInteger(fileSettings[eFileSetting.InstitutionDisplay])} ");
      sb.AppendLine($" and v.VisitDate between {cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom])} and {cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo])} ");

      if (module.ModuleElement.ModuleType == eModuleType.DAD && careType == "A-C19")
      {
        sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
      }
      else if (module.ModuleElement.ModuleType == eModuleType.SDS && careType == "D-C19")
      {
        sb.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
      }
      else if (module.ModuleElement.ModuleType == eModuleType.NACRS && careType.Length > 0 && careType != "B")
      {
        if (careType == "B-C")
        {
          sb.AppendLine(" and m.AmCareGroup in ('CL', 'DI', 'OT') ");
        }
        else if (careType == "B-D")
        {
          sb.AppendLine(" and m.AmCareGroup = 'DS' ");
        }
        else if (careType == "B-E")
        {
          sb.AppendLine(" and m.AmCareGroup = 'ED' ");
        }
        else if (careType == "B-E-O")
        {
          sb.AppendLine(" and m.AmCareGroup = 'ED' and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406')  ");
        }
        else if (careType == "B-C19")
        {
          sb.AppendLine(" and m.AmCareGroup = 'ED' and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
        }
      }

      return sb.ToString();
    }
    #endregion IBatchCheck - New Framework
  }
}

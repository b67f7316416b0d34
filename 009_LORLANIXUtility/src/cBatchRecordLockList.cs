/*
 * Finds batch locks held by other users that overlap the current record, and returns them as a
 * DataSet listing each lock holder with the state 'Batch'. Execute picks the module type. It then
 * reads the institution number and visit date from that type's fields and passes them to
 * RecordSQL. RecordSQL builds the select and joins, and RecordClause adds the filters. Only NACRS
 * supplies a care type. Every other type passes empty strings, so its query has no CareType
 * filter.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility;

/// <summary>
/// Record lock information for batch conflict checks.
/// </summary>
internal static class cBatchRecordLockList
    {
    #region Public Methods

    /// <summary>
    /// Query database for any record lock information for specified module with batch identifiers.
    /// </summary>
    /// <remarks>
    /// Uses the current record batch key fields (record date, institution number) to find batch locks
    /// held by other users whose date range contains the record date.
    /// </remarks>
    /// <param name="module">The primary module involved.</param>
    /// <returns>Contains conflicting record information.</returns>
    public static DataSet Execute(IModule module)
        {
        // A null module gives null, the same as an unsupported module type, so callers must handle
        // null rather than expect an empty DataSet.
        if (module == null) 
            return null;

        // The cases differ only in which field keys they read. Each reads element 1's System
        // value, parses the institution number to long with ParseLong, and passes the visit date
        // through as the raw string.
        switch (module.ModuleElement.ModuleType)
            {
            // For DAD, FK10014 supplies the institution number and FK10007 the visit date.
            case eModuleType.DAD:
                return
                    cDataAccess.GetInstance().RetrieveStatement
                    (
                        RecordSQL
                        (
                            module.CoreController.CoreControlDetail.User.UserID,
                            module.ModuleElement.ModuleType,
                            "",
                            "",
                            cCommonMethods.ParseLong(module.Fields["FK10014"].FieldElements[1][eFieldValueKey.System]),
                            module.Fields["FK10007"].FieldElements[1][eFieldValueKey.System]
                        )
                    );
            case eModuleType.SDS :
                return
                    cDataAccess.GetInstance().RetrieveStatement
                    (
                        RecordSQL
                        (
                            module.CoreController.CoreControlDetail.User.UserID,
                            module.ModuleElement.ModuleType,
                            "",
                            "",
                            cCommonMethods.ParseLong(module.Fields["FK20014"].FieldElements[1][eFieldValueKey.System]),
                            module.Fields["FK20007"].FieldElements[1][eFieldValueKey.System]
                        )
                    );
            // NACRS is the one case that passes a care type, which lets RecordClause narrow the
            // match by the lock's CareType column.
            case eModuleType.NACRS:
                return
                    cDataAccess.GetInstance().RetrieveStatement
                    (
                        RecordSQL
                        (
                            module.CoreController.CoreControlDetail.User.UserID,
                            module.ModuleElement.ModuleType,
                            GetCareType(module),
                            GetSubmitType(module),
                            cCommonMethods.ParseLong(module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System]),
                            module.Fields["FK30007"].FieldElements[1][eFieldValueKey.System]
                        )
                    );
            case eModuleType.CJRRH :
                return
                    cDataAccess.GetInstance().RetrieveStatement
                    (
                        RecordSQL
                        (
                            module.CoreController.CoreControlDetail.User.UserID, 
                            module.ModuleElement.ModuleType,
                            "",
                            "",
                            cCommonMethods.ParseLong(module.Fields["FK40120"].FieldElements[1][eFieldValueKey.System]),
                            module.Fields["FK40122"].FieldElements[1][eFieldValueKey.System]
                        )
                    );
            case eModuleType.CJRRK :
                return
                    cDataAccess.GetInstance().RetrieveStatement
                    (
                        RecordSQL
                        (
                            module.CoreController.CoreControlDetail.User.UserID, 
                            module.ModuleElement.ModuleType,
                            "",
                            "",
                            cCommonMethods.ParseLong(module.Fields["FK50120"].FieldElements[1][eFieldValueKey.System]),
                            module.Fields["FK50122"].FieldElements[1][eFieldValueKey.System]
                        )
                    );
            case eModuleType.VALREFEN :
                return
                    cDataAccess.GetInstance().RetrieveStatement
                    (
                        RecordSQL
                        (
                            module.CoreController.CoreControlDetail.User.UserID, 
                            module.ModuleElement.ModuleType,
                            "",
                            "",
                            cCommonMethods.ParseLong(module.Fields["FK100104"].FieldElements[1][eFieldValueKey.System]),
                            module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System]
                        )
                    );
            case eModuleType.CCRS :
                return
                    cDataAccess.GetInstance().RetrieveStatement
                    (
                        RecordSQL
                        (
                            module.CoreController.CoreControlDetail.User.UserID, 
                            module.ModuleElement.ModuleType,
                            "",
                            "",
                            cCommonMethods.ParseLong(module.Fields["FK200140"].FieldElements[1][eFieldValueKey.System]),
                            module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]
                        )
                    );            
            case eModuleType.MHRS :
                return
                    cDataAccess.GetInstance().RetrieveStatement
                    (
                        RecordSQL
                        (
                            module.CoreController.CoreControlDetail.User.UserID, 
                            module.ModuleElement.ModuleType,
                            "",
                            "",
                            cCommonMethods.ParseLong(module.Fields["FK300211"].FieldElements[1][eFieldValueKey.System]),
                            module.Fields["FK300007"].FieldElements[1][eFieldValueKey.System]
                        )
                    );
            case eModuleType.OCAN :
                return
                    cDataAccess.GetInstance().RetrieveStatement
                    (
                        RecordSQL
                        (
                            module.CoreController.CoreControlDetail.User.UserID, 
                            module.ModuleElement.ModuleType,
                            "",
                            "",
                            cCommonMethods.ParseLong(module.Fields["FK600105"].FieldElements[1][eFieldValueKey.System]),
                            module.Fields["FK600007"].FieldElements[1][eFieldValueKey.System]
                        )
                    );
            // Other module types run no query and return null.
            default:
                return null;
            }
        }

    #endregion
    #region Private Methods

    /// <summary>
    /// Reads FK30032's Default value, not its System value, for NACRS modules. Any other module
    /// type gives an empty string, which RecordClause treats as no care-type filter.
    /// </summary>
    private static string GetCareType
    (
        IModule module
    )
        {
        string careType = "";

        if (module.ModuleElement.ModuleType == eModuleType.NACRS)
            {
            careType = module.Fields["FK30032"].FieldElements[1][eFieldValueKey.Default];
            }
    
        return careType;
        }

    /// <summary>
    /// Maps the four current NACRS module IDs to "0" through "3". Any other module ID gives an
    /// empty string.
    /// </summary>
    private static string GetSubmitType
    (
        IModule module
    )
        {
        string submitType = "";

        if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS0)
            submitType = "0";
        else
        if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS1)
            submitType = "1";
        else
        if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS2)
            submitType = "2";
        else
        if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS3)
            submitType = "3";
    
        return submitType;
        }

    /// <summary>
    /// Builds the lock-holder query. The filter values are written straight into the SQL text by
    /// RecordClause, while only the visit date is bound as a parameter.
    /// </summary>
    private static ICommand RecordSQL
    (
        long  userID,
        eModuleType moduleType,
        string careType,
        string submitType,
        long  institutionNumber,
        string visitDate
    )
        {
        StringBuilder sb = new StringBuilder();

        // isnull replaces a null name or description with empty text. For example, a user named
        // "admin" with no description shows as "admin: ".
        sb.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], 'Batch' as [State] ");
        // The nolock hints read without waiting on other transactions' locks, so rows from
        // uncommitted changes can appear in the result.
        sb.Append(" from [dbo].[LOCK_Batch] l with (nolock) left join USER_Profile p with (nolock) on l.UserID = p.RecordID inner join USER_Authenticate a with (nolock) on p.RecordID = a.RecordID ");
        sb.Append(RecordClause(userID, moduleType, careType, submitType, institutionNumber, visitDate));

        cCommand command = new cCommand(eCommandType.ParameterizedQuery, sb.ToString(), "");
        // A null visit date is bound as an empty string, so the parameter always has a value.
        command.Parameters.Include(new cParameter("@visitDate", DbType.String, 0, visitDate ?? ""));
        return command;
        }

    /// <summary>
    /// Builds the where clause. It matches locks owned by other users, of the same module type and
    /// institution, whose DateFrom..DateTo range contains the visit date.
    /// </summary>
    private static string RecordClause
    (
        long  userID,
        eModuleType moduleType,
        string careType,
        string submitType,
        long  institutionNumber,
        string visitDate
    )
        {
        StringBuilder sb = new StringBuilder();

        // Excluding the current user's ID means a user's own batch locks never count as a
        // conflict.
        sb.Append(" where l.UserID <> ");
        sb.Append(userID); // Current user.
        sb.Append(" and l.AppType = ");
        // The enum is written as its integer value, so it must match the numbers stored in
        // LOCK_Batch.AppType.
        sb.Append((int)moduleType);
        sb.Append(" and l.InstitutionNumber = ");
        sb.Append(institutionNumber);
        // Both bounds are inclusive, so a visit date equal to DateFrom or DateTo still matches.
        sb.Append(" and l.[DateFrom] <= @visitDate");
        sb.Append(" and l.[DateTo] >= @visitDate");
    
        // "ED" matches CareType '', 'B', 'B-E' or 'B-E-O', and "DS" matches '', 'B' or 'B-D'. Any
        // other non-empty value, such as "XY", matches '', 'B' or 'B-C'. An empty care type adds
        // no CareType condition, so locks of every care type match.
        if (careType == "ED")
            {
            // E-Need to check for conflict against all batches (batch types) to be safe.
            sb.Append(" and l.[CareType] in ('', 'B', 'B-E', 'B-E-O') ");
            }
        else
        if (careType == "DS")
            {
            // D-Need to check for conflict against all census batches (batch types) to be safe.
            sb.Append(" and l.[CareType] in ('', 'B', 'B-D') ");
            }
        else
        if (careType.Length > 0)
            {
            // R-Need to check for conflict against all census batches (batch types) to be safe.
            sb.Append(" and l.[CareType] in ('', 'B', 'B-C') ");
            }

        // The clause text begins with a space so it can be appended directly after the from/join
        // text.
        return sb.ToString();
        }
    
    #endregion
    }

/*
 * Decides whether the record open in a module falls inside a batch lock held by another user.
 * Execute chooses, per module type, the fields holding the institution number and the date, and
 * reads both from element 1 of those fields. RecordSQL then builds a query for LOCK_Batch rows of
 * the same module type and institution whose date range contains that date and which belong to a
 * different user. The CareType filter is chosen by CheckCovid, then CheckOpiod, then the care type
 * string, in that order. A null module or an unlisted module type returns false without a query.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
    /// <summary>
    /// The shown code calls this from cBatchLock.CheckRecord.
    /// </summary>
    internal static class cBatchRecordLockCheck
    {
        /// <summary>
        /// Each case reads the institution with cCommonMethods.ParseLong and passes the date as the
        /// raw system string. Only NACRS passes a care type; the others pass "", which leaves the
        /// care-type clause to CheckCovid and CheckOpiod.
        /// </summary>
        public static bool Execute(IModule module)
        {
            if (module == null) { return false; }

            DataSet tempData;
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    tempData = cDataAccess.GetInstance().RetrieveStatement(RecordSQL(
                        module,
                        module.CoreController.CoreControlDetail.User.UserID,
                        module.ModuleElement.ModuleType,
                        cCommonMethods.ParseLong(module.Fields["FK10014"].FieldElements[1][eFieldValueKey.System]),
                        module.Fields["FK10007"].FieldElements[1][eFieldValueKey.System],
                        ""));
                    break;
                case eModuleType.SDS:
                    tempData = cDataAccess.GetInstance().RetrieveStatement(RecordSQL(
                        module,
                        module.CoreController.CoreControlDetail.User.UserID,
                        module.ModuleElement.ModuleType,
                        cCommonMethods.ParseLong(module.Fields["FK20014"].FieldElements[1][eFieldValueKey.System]),
                        module.Fields["FK20007"].FieldElements[1][eFieldValueKey.System],
                        ""));
                    break;
                // NACRS is the only case that uses GetCareType, so for this case the "ED", "DS"
                // and other non-empty care-type clauses in RecordSQL apply.
                case eModuleType.NACRS:
                    tempData = cDataAccess.GetInstance().RetrieveStatement(RecordSQL(
                        module,
                        module.CoreController.CoreControlDetail.User.UserID,
                        module.ModuleElement.ModuleType,
                        cCommonMethods.ParseLong(module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System]),
                        module.Fields["FK30007"].FieldElements[1][eFieldValueKey.System],
                        GetCareType(module)));
                    break;
                case eModuleType.CJRRH:
                    tempData = cDataAccess.GetInstance().RetrieveStatement(RecordSQL(
                        module,
                        module.CoreController.CoreControlDetail.User.UserID,
                        module.ModuleElement.ModuleType,
                        cCommonMethods.ParseLong(module.Fields["FK40120"].FieldElements[1][eFieldValueKey.System]),
                        module.Fields["FK40122"].FieldElements[1][eFieldValueKey.System],
                        ""));
                    break;
                case eModuleType.CJRRK:
                    tempData = cDataAccess.GetInstance().RetrieveStatement(RecordSQL(
                        module,
                        module.CoreController.CoreControlDetail.User.UserID,
                        module.ModuleElement.ModuleType,
                        cCommonMethods.ParseLong(module.Fields["FK50120"].FieldElements[1][eFieldValueKey.System]),
                        module.Fields["FK50122"].FieldElements[1][eFieldValueKey.System],
                        ""));
                    break;
                case eModuleType.VALREFEN:
                    tempData = cDataAccess.GetInstance().RetrieveStatement(RecordSQL(
                        module,
                        module.CoreController.CoreControlDetail.User.UserID,
                        module.ModuleElement.ModuleType,
                        cCommonMethods.ParseLong(module.Fields["FK100104"].FieldElements[1][eFieldValueKey.System]),
                        module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System],
                        ""));
                    break;
                case eModuleType.CCRS:
                    tempData = cDataAccess.GetInstance().RetrieveStatement(RecordSQL(
                        module,
                        module.CoreController.CoreControlDetail.User.UserID,
                        module.ModuleElement.ModuleType,
                        cCommonMethods.ParseLong(module.Fields["FK200140"].FieldElements[1][eFieldValueKey.System]),
                        module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System],
                        ""));
                    break;
                case eModuleType.MHRS:
                    tempData = cDataAccess.GetInstance().RetrieveStatement(RecordSQL(
                        module,
                        module.CoreController.CoreControlDetail.User.UserID,
                        module.ModuleElement.ModuleType,
                        cCommonMethods.ParseLong(module.Fields["FK300211"].FieldElements[1][eFieldValueKey.System]),
                        module.Fields["FK300007"].FieldElements[1][eFieldValueKey.System],
                        ""));
                    break;
                case eModuleType.OCAN:
                    tempData = cDataAccess.GetInstance().RetrieveStatement(RecordSQL(
                        module,
                        module.CoreController.CoreControlDetail.User.UserID,
                        module.ModuleElement.ModuleType,
                        cCommonMethods.ParseLong(module.Fields["FK600105"].FieldElements[1][eFieldValueKey.System]),
                        module.Fields["FK600007"].FieldElements[1][eFieldValueKey.System],
                        ""));
                    break;
                // A module type not listed above means the record is treated as unlocked, and no
                // query is sent.
                default:
                    return false;
            }

            // The DataSet is disposed after the check. A null result or a first table with no rows
            // means no other user's batch covers the record.
            using (tempData)
            {
                if (tempData == null || tempData.Tables[0].Rows.Count == 0)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Only a NACRS module can return true. The method scans every element of FK30704, compares
        /// the first four characters of each system value with the listed codes, and stops at the
        /// first match.
        /// </summary>
        private static bool CheckOpiod(IModule module)
        {
            if (module.ModuleElement.ModuleType != eModuleType.NACRS) { return false; }

            foreach (IFieldElement fieldElement in module.Fields["FK30704"].FieldElements)
            {
                string diagnosisCode = cCommonMethods.Left(fieldElement[eFieldValueKey.System], 4);

                if (diagnosisCode == "T400" || diagnosisCode == "T401" || diagnosisCode == "T402" ||
                    diagnosisCode == "T403" || diagnosisCode == "T404" || diagnosisCode == "T406")
                { return true; }
            }
            return false;
        }

        /// <summary>
        /// The diagnosis field depends on the module type, and only DAD, SDS and NACRS have one;
        /// every other type returns false. Each element's first four characters are compared, and
        /// the first match returns true.
        /// </summary>
        private static bool CheckCovid(IModule module)
        {
            string diagnosisKey;
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    diagnosisKey = "FK11104";
                    break;
                case eModuleType.SDS:
                    diagnosisKey = "FK21104";
                    break;
                case eModuleType.NACRS:
                    diagnosisKey = "FK30704";
                    break;
                default:
                    return false;
            }

            foreach (IFieldElement fieldElement in module.Fields[diagnosisKey].FieldElements)
            {
                string diagnosisCode = cCommonMethods.Left(fieldElement[eFieldValueKey.System], 4);

                if (diagnosisCode == "U071" || diagnosisCode == "U0712")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only NACRS reads a care type, from element 1 of FK30032. Every other module type gets
        /// "".
        /// </summary>
        private static string GetCareType(IModule module)
        {
            string fieldValue = "";
            if (module.ModuleElement.ModuleType == eModuleType.NACRS)
            {
                fieldValue = module.Fields["FK30032"].FieldElements[1][eFieldValueKey.System];
            }
            return fieldValue;
        }

        /// <summary>
        /// Maps the four CurrentNACRS module IDs to the strings "0" to "3"; any other module ID
        /// gives "".
        /// </summary>
        private static string GetSubmitType(IModule module)
        {
            string submitType = "";
            if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS0)
            {
                submitType = "0";
            }
            else if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS1)
            {
                submitType = "1";
            }
            else if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS2)
            {
                submitType = "2";
            }
            else if (module.ModuleElement.ModuleID == eModuleID.CurrentNACRS3)
            {
                submitType = "3";
            }
            return submitType;
        }

        private static ICommand RecordSQL(IModule module, long userID, eModuleType moduleType, long institutionNumber, string visitDate, string careType)
        {
            var sb = new StringBuilder();
            sb.Append(" select UserID from LOCK_Batch with (nolock) ");
            sb.Append(" where UserID <> @userID and AppType = @moduleType and InstitutionNumber = @institutionNumber and [DateFrom] <= @visitDate and [DateTo] >= @visitDate ");
            // CheckCovid is tested before CheckOpiod. A NACRS record that has both kinds of code
            // therefore gets the 'B-C19' list, not 'B-E-O'.
            if (CheckCovid(module))
            {
                // Only these three module types add a clause. For any other type CheckCovid has
                // already returned false, so this branch is never reached with one.
                switch (module.ModuleElement.ModuleType)
                {
                    case eModuleType.DAD:
                        sb.Append(" and [CareType] in ('', 'A', 'A-C19') ");
                        break;
                    case eModuleType.SDS:
                        sb.Append(" and [CareType] in ('', 'D', 'D-C19') ");
                        break;
                    case eModuleType.NACRS:
                        sb.Append(" and [CareType] in ('', 'B', 'B-E', 'B-C19') ");
                        break;
                }
            }
            else if (CheckOpiod(module))  //Opiod
            {
                // CheckOpiod returns true only for NACRS, so this list is used only for NACRS
                // records.
                sb.Append(" and [CareType] in ('', 'B', 'B-E', 'B-E-O') ");
            }
            else if (careType == "ED")
            {
                // "ED" and "DS" can only arrive from the NACRS case, because every other case
                // passes an empty care type.
                sb.Append(" and [CareType] in ('', 'B', 'B-E') ");
            }
            else if (careType == "DS")
            {
                sb.Append(" and [CareType] in ('', 'B', 'B-D') ");
            }
            else if (careType.Length > 0)
            {
                // Any other non-empty care type gets the 'B-C' list. An empty care type adds no
                // clause at all. For example, a DAD record without a listed code is blocked by a
                // lock of any CareType.
                sb.Append(" and [CareType] in ('', 'B', 'B-C') ");
            }

            ICommand cmd = new cCommand(eCommandType.ParameterizedQuery, "");
            cmd.CommandText = sb.ToString();
            cmd.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, userID));
            cmd.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)moduleType));
            cmd.Parameters.Include(new cParameter("@institutionNumber", DbType.Int32, 0, institutionNumber));
            // @visitDate is used twice in the query text, once against each bound, but is included
            // only once here.
            cmd.Parameters.Include(new cParameter("@visitDate", DbType.DateTime, 0, visitDate));

            return cmd;
        }
    }
}

/*
 * Builds and runs a query for the intervention codes most often recorded on visits that share any
 * of the abstract's diagnosis codes, for the DAD, SDS and NACRS module types. Execute hands the
 * module to Command, which picks one of three near-identical builders by module type. Each builder
 * reads the diagnosis list and the institution field from the module. All three then append the
 * same validity and date filter, grouping and ordering from CommonSQL.
 */
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cFetchQuickHintList
    {
        public static DataSet Execute(IModule module)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(module));
        }

        private static ICommand Command(IModule module)
        {
            // check ModuleType and create query
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    // DAD
                    return CommandDAD(module);
                case eModuleType.SDS:
                    // SDS
                    return CommandSDS(module);
                case eModuleType.NACRS:
                    // NACRS
                    return CommandNACRS(module);
            }
            // Any other module type yields null, and Execute passes that on to RetrieveStatement
            // as is.
            return null;
        }

        private static ICommand CommandDAD(IModule module)
        {
            StringBuilder SQL = new StringBuilder();
            // The list starts with 0 so it is still valid SQL when the module has no diagnosis
            // elements, giving "in (0 )". Each element then adds ", key", so values 123 and 456
            // give "in (0 , 123, 456)". The joins are outer, but the i.Code and d.code conditions
            // keep only visits that have both an intervention and a matching diagnosis.
            SQL.Append("select distinct top 10 i.Code, count(i.Code), lu.UserCode, lu.UserDescription from VH_Visit v with(nolock)  left outer join DAD_Diagnosis d  with(nolock) on v.RecordID = d.RecordID  left outer join DAD_Intervention i  with(nolock) on v.RecordID = i.RecordID left outer join ICD_Interventions10 lu with(nolock)  on i.Code = lu.RecordID where i.Code <> 0 and d.code in (0 ");
            foreach (IFieldElement fieldInt in module.Fields["FK11104"].FieldElements)
            {
                SQL.Append(", ");
                SQL.Append(NumericKey(fieldInt[eFieldValueKey.System]));
            }
            SQL.Append(") ");
            // The institution filter is left out only when the element at index 1 is exactly "0".
            // Any other text adds the filter, even text that is not a number, and NumericKey turns
            // such text into "= 0".
            if (module.Fields["FK10014"].FieldElements[1][eFieldValueKey.System] != "0")
            {
                SQL.Append(" and v.InstitutionNumber = ");
                SQL.Append(NumericKey(module.Fields["FK10014"].FieldElements[1][eFieldValueKey.System]));
            }
            SQL.Append(CommonSQL(module));
            return new cCommand(eCommandType.TextStatement, SQL.ToString(), "");
        }

        private static ICommand CommandSDS(IModule module)
        {
            StringBuilder SQL = new StringBuilder();
            // Same shape as CommandDAD, reading the SDS tables and the SDS field keys.
            SQL.Append("select distinct top 10 i.Code, count(i.Code), lu.UserCode, lu.UserDescription from VH_Visit v with(nolock)  left outer join SDS_Diagnosis d with(nolock)  on v.RecordID = d.RecordID  left outer join SDS_Intervention i with(nolock)  on v.RecordID = i.RecordID left outer join ICD_Interventions10 lu  with(nolock) on i.Code = lu.RecordID where i.Code <> 0 and d.code in (0 ");
            foreach (IFieldElement fieldInt in module.Fields["FK21104"].FieldElements)
            {
                SQL.Append(", ");
                SQL.Append(NumericKey(fieldInt[eFieldValueKey.System]));
            }
            SQL.Append(") ");
            if (module.Fields["FK20014"].FieldElements[1][eFieldValueKey.System] != "0")
            {
                SQL.Append(" and v.InstitutionNumber = ");
                SQL.Append(NumericKey(module.Fields["FK20014"].FieldElements[1][eFieldValueKey.System]));
            }
            SQL.Append(CommonSQL(module));
            return new cCommand(eCommandType.TextStatement, SQL.ToString(), "");
        }

        private static ICommand CommandNACRS(IModule module)
        {
            StringBuilder SQL = new StringBuilder();
            // Same shape as CommandDAD, reading the NACRS tables and the NACRS field keys.
            SQL.Append("select distinct top 10 i.Code, count(i.Code), lu.UserCode, lu.UserDescription from VH_Visit v  with(nolock) left outer join NACRS_Diagnosis d with(nolock)  on v.RecordID = d.RecordID  left outer join NACRS_Intervention i with(nolock)  on v.RecordID = i.RecordID left outer join ICD_Interventions10 lu  with(nolock) on i.Code = lu.RecordID where i.Code <> 0 and d.code in (0 ");
            foreach (IFieldElement fieldInt in module.Fields["FK30704"].FieldElements)
            {
                SQL.Append(", ");
                SQL.Append(NumericKey(fieldInt[eFieldValueKey.System]));
            }
            SQL.Append(") ");
            if (module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System] != "0")
            {
                SQL.Append(" and v.InstitutionNumber = ");
                SQL.Append(NumericKey(module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System]));
            }
            SQL.Append(CommonSQL(module));
            return new cCommand(eCommandType.TextStatement, SQL.ToString(), "");
        }

        /// <summary>
        /// Only values that parse as a long reach the SQL text. "42" stays "42", while "" or "4a"
        /// become "0", which in the diagnosis list only repeats the leading 0.
        /// </summary>
        private static string NumericKey(string value)
        {
            return long.TryParse(value, out long key) ? key.ToString() : "0";
        }

        /// <summary>
        /// Keeps lookup codes still valid on the record's search date, and visits admitted no
        /// earlier than one year before that date. Grouping, sorting by count descending and "top
        /// 10" together return the ten most frequent codes. Because lu.ValidTo is also grouped on,
        /// a code with several lookup rows can appear more than once.
        /// </summary>
        private static string CommonSQL(IModule module)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" and lu.ValidTo >= ");
            SQL.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDate(module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"))));
            SQL.Append(" and v.AdmitDate >= ");
            SQL.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDate(module.ModuleElement.RecordElement.SearchDate.AddYears(-1).ToString("yyyy/MM/dd"))));
            SQL.Append(" group by i.Code, lu.ValidTo, lu.UserCode, lu.UserDescription order by count(i.Code) desc ");
            return SQL.ToString();
        }
    }
}

/*
 * Searches a lookup table and returns at most 100 rows ordered by UserCode. Each row holds the
 * code, the description, the given validate-code column, the validate description, the note and
 * the validity dates. The table and column names are appended as given. The criteria and lookup ID
 * have their quotes doubled.
 */
using System;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    static class cGetLookUpData
    {
        public static System.Data.DataSet Execute(bool userCodeSearch, string lookUpID, string tableName, string validateCode, string criteria)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(userCodeSearch, lookUpID, tableName, validateCode, criteria));
        }

        private static ICommand Command(bool userCodeSearch, string lookUpID, string tableName, string validateCode, string criteria)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("select top 100 UserCode, UserDescription, ");
            sb.Append(validateCode);
            sb.Append(" , ValidateDescription, LookUpNote, ValidFrom, ValidTo from ");
            sb.Append(tableName);
            sb.Append(" with(nolock) ");

            // With userCodeSearch set, the criteria may match anywhere in UserCode. The two ICD
            // tables match UserDescription or ValidateCode, and all other tables match
            // UserDescription only. For example, criteria "ab" becomes like '%ab%'.
            if(userCodeSearch)
            {
                sb.Append(" where UserCode like '%");
                sb.Append(SqlText(criteria));
                sb.Append("%'");
            }
            else if(tableName == "ICD_Diagnosis10" || tableName == "ICD_Interventions10")
            {
                sb.Append(" where (UserDescription like '%");
                sb.Append(SqlText(criteria));
                sb.Append("%' ");
                sb.Append(" or ValidateCode like '%");
                sb.Append(SqlText(criteria));
                sb.Append("%') ");
            }
            else
            {
                sb.Append(" where UserDescription like '%");
                sb.Append(SqlText(criteria));
                sb.Append("%' ");
            }

            // The LookUpID filter is added only when ParseInteger returns a value above zero for
            // lookUpID.
            if (cCommonMethods.ParseInteger(lookUpID) > 0)
            {
                sb.Append(" and LookUpID = '");
                sb.Append(SqlText(lookUpID));
                sb.Append("'");
            }
            sb.Append(" order by UserCode ");

            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}

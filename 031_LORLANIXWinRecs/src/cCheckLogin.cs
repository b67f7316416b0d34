/*
 * Reports whether a server login with the given name has at least one server-level permission row.
 * Command joins sys.server_principals to sys.server_permissions on the grantee, filtered by the
 * name. Execute returns true when the first result table has any row, and false on an empty result
 * or any exception.
 */
using System;
using System.Data;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
   internal static class cCheckLogin
   {
      public static bool Execute(string UserName)
      {
         bool result = false;
         try
         {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(UserName));
            // The join is an inner join, so a login that exists but has no permission rows returns
            // false, the same as a missing login.
            if(ds != null && ds.Tables[0].Rows.Count > 0)
            {
               result = true;
            }
            ds.Dispose();
            ds = null;
         }
         catch
         {
         }
         return result;
      }

      #region private methods      
      private static ICommand Command(string UserName)
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         sb.Append("SELECT pr.principal_id, pr.name, pr.type_desc,  pe.state_desc, pe.permission_name ");
         sb.Append("FROM sys.server_principals AS pr JOIN sys.server_permissions AS pe ON pe.grantee_principal_id = pr.principal_id ");
         sb.Append("where pr.name = '" + UserName.Replace("'", "''") + "'");
         return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
      }
      #endregion
   }
}

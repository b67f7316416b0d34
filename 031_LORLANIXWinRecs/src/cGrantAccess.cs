/*
 * Grants a user database access in stages and returns how far it got. Stage one creates the user,
 * stage two gives the db_datareader role, and stage three runs M_SetViewPermission with the module
 * list. Execute keeps a counter: 0 means the user is absent, 1 means the user exists without the
 * reader role, 2 means the role is held but the permission procedure failed, and 3 means every
 * stage succeeded. A failed statement doesn't end the run by itself, because each later stage
 * checks the catalog for what is really present.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
   internal static class cGrantAccess
   {
      public static int Execute(string UserName, string ModuleList)
      {
         int result = 0;
         try
         {
            // The batch does nothing when the user already exists, so a repeated grant still
            // counts here.
            cDataAccess.GetInstance().ExecuteStatement(Command_Grand(UserName));
            result++;
         }
         catch
         {
         }
         // Even if the grant threw, a user already in sys.sysusers sets result to 1. This lookup
         // has no try block, so a query error here propagates out of Execute.
         if(GetUserID(UserName) > 0)
         {
            result = 1;
         }
         // add the db_datareader role
         if(result > 0)
         {
            try
            {
               cDataAccess.GetInstance().ExecuteStatement(Command_AddRole(UserName, "db_datareader"));
               result++;
            }
            catch
            {
            }
         }
         // The count is still 1 only when sp_addrolemember failed. That happens, for example, when
         // the user is already a member, so the membership query decides instead: an existing
         // member moves result from 1 to 2.
         if(result == 1)
         {
            if(GetUserRoleMapping(UserName, "db_datareader") > 0)
            {
               result++;
            }
         }
         // The permission procedure runs only once the reader role is confirmed. Success gives 3,
         // and failure leaves 2.
         if(result > 1)
         {
            try
            {
               cDataAccess.GetInstance().ExecuteStatement(Command_GrandPermission(UserName, ModuleList));
               result++;
            }
            catch 
            {
            }
         }
         return result;
      }

      #region private methods    
      private static ICommand Command_Grand(string UserName)
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         // sp_grantdbaccess gets the same name twice, once as the login and once as the database
         // user name.
         sb.Append($"if not exists(select * from[sys].[sysusers] where name = '{UserName.Replace("'", "''")}') ");
         sb.Append("exec sp_grantdbaccess N'" + UserName.Replace("'", "''") + "', N'" + UserName.Replace("'", "''") + "'");
         return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
      }

      private static ICommand Command_AddRole(string UserName, string RoleName)
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         // When adding the role fails, Execute checks the membership instead.
         sb.Append("exec sp_addrolemember N'" + RoleName?.Replace("'", "''") + "', N'" + UserName.Replace("'", "''") + "'");
         return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
      }

      private static ICommand Command_GrandPermission(string UserName, string ModuleList)
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         sb.Append("exec M_SetViewPermission N'" + UserName?.Replace("'", "''") + "', N'" + ModuleList?.Replace("'", "''") + "'");
         return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
      }

      private static ICommand Command_CheckUser(string UserName)
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         sb.Append($"select * from sys.sysusers where [name] = '{UserName?.Replace("'", "''")}'");
         return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
      }

      private static ICommand Command_CheckUserRole(string UserName, string RoleName)
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         // The role query joins the user to its role through sys.database_role_members and returns
         // the user's principal row. The user must exist, and only a matching role name gives a
         // row.
         sb.Append("select p.* from sys.database_principals p ");
         sb.Append("join sys.database_role_members r on p.principal_id = r.member_principal_id ");
         sb.Append("join sys.database_principals m on r.role_principal_id = m.principal_id ");
         sb.Append($"where p.[name] = '{UserName?.Replace("'", "''")}' and m.[name] = '{RoleName?.Replace("'", "''")}' ");
         return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
      }

      private static long GetUserID(string UserName)
      {
         long result = 0;
         using(DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command_CheckUser(UserName)))
         {
            if(ds != null && ds.Tables[0].Rows.Count > 0)
            {
               // Only the first column of the first row is parsed. A result of 0 means no row, or
               // a value that ParseLong turns into 0.
               result = cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
            }
         }
         return result;
      }

      private static long GetUserRoleMapping(string UserName, string RoleName)
      {
         long result = 0;
         using(DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command_CheckUserRole(UserName, RoleName)))
         {
            if(ds != null && ds.Tables[0].Rows.Count > 0)
            {
               result = cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
            }
         }
         return result;
      }

      #endregion
   }
}

/*
 * Removes a user's access to the current database. For the name winrecs it first drops the winrecs
 * schema, then revokes database access if the name is listed in sys.sysusers. Execute returns true
 * whenever the revoke batch runs without an exception, including when the user is absent and
 * nothing is revoked. A failed schema drop is ignored.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
   internal static class cDenyAccess
   {
      public static bool Execute(string UserName)
      {
         bool result = false;
         // ToLower makes the match ignore case, so WinRecs also drops the schema. The drop runs
         // before the revoke, and its failure doesn't stop the revoke.
         if(UserName.ToLower() == "winrecs") // drop the winrecs schema
         {
            try
            {
               cDataAccess.GetInstance().ExecuteStatement(DropSchemaCommand(UserName));
            }
            catch
            {
            }
         }
         try
         {
            cDataAccess.GetInstance().ExecuteStatement(Command(UserName));
            result = true;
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
         // The existence guard skips sp_revokedbaccess for an unknown name, so that batch still
         // succeeds and Execute reports true.
         sb.Append($"if exists (select * from [sys].[sysusers] where name = '{UserName.Replace("'", "''")}') ");
         sb.Append("exec sp_revokedbaccess N'" + UserName.Replace("'", "''") + "'");
         return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
      }

      private static ICommand DropSchemaCommand(string UserName)
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         sb.Append("if exists (select * from [sys].[schemas] where name = 'winrecs') ");
         sb.Append("drop schema winrecs");
         return new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), "");
      }

      #endregion
   }
}

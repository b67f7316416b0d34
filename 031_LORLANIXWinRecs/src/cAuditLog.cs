/*
 * Writes one audit row for a permission operation. Command builds an insert into
 * dbo.AUD_SetViewPermission, and Execute runs it through the shared data access instance. Any
 * exception is swallowed, so a failed write is silent to the caller.
 */
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
   internal static class cAuditLog
   {      
      public static void Execute(string UserName, long Coder, int Operation, int IsSuccess)
      {
         try
         {
            cDataAccess.GetInstance().ExecuteStatement(Command(UserName, Coder, Operation, IsSuccess));
         }
         catch
         {
         }
      }
      #region private methods      
      private static ICommand Command(string UserName, long Coder, int Operation, int IsSuccess)
      {
         System.Text.StringBuilder b = new System.Text.StringBuilder();
         b.AppendLine("insert into dbo.AUD_SetViewPermission(AuditID, UserID, Successful, Operation, OperationTime, LoginName) ");
         // The key comes from newid() and the time from getdate(), both taken on the server. The
         // numbers go in as plain digits, and quotes in the name are doubled so it stays inside
         // one SQL string literal.
         b.Append
            (
               "select newid(), " +
               Coder.ToString() + ", " +
               IsSuccess.ToString() + ", " +
               Operation.ToString() + ", " +
               "getdate(), " +
               "'" + UserName.Replace("'", "''") + "'"
            );
         return new cCommand(eCommandType.TextAdHocQuery, b.ToString(), "");
      }
      #endregion
   }   
}

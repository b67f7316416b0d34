using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
   /// <summary>
   /// To get the save history of a record.
   /// </summary>
   internal static class cGetRecordHistory
   {
      /// <summary>
      /// To execute.
      /// </summary>
      /// <param name="moduleType">The module type of the record.</param>
      /// <param name="recordID">The record ID.</param>
      /// <returns>The record history result set, or null when there is no record.</returns>
      public static DataSet Execute(eModuleType moduleType, long recordID)
      {
         // Record keys of zero or less mean no record is loaded, so no query runs and the caller
         // gets null.
         if (recordID <= 0)
         {
            return null;
         }

         return cDataAccess.GetInstance().RetrieveStatement(Command(moduleType, recordID));
      }

      /// <summary>
      /// Builds the record history command.
      /// </summary>
      /// <param name="moduleType">The module type of the record.</param>
      /// <param name="recordID">The record ID.</param>
      /// <returns>The command.</returns>
      private static ICommand Command(eModuleType moduleType, long recordID)
      {
          // Only successful record saves are listed, newest first, limited to rows with no module
          // owner or one of the listed owner IDs. Left joins keep rows whose user or owner lookup
          // is missing, showing blank names.
          ICommand command = new cCommand(eCommandType.TextStatement,
            "select l.UserDescription as [User], a.OperationTime as [Updated], m.UserDescription as [Executed] " +
            "from AUD_OperationAudit a with(nolock) " +
            "left join LU_ModuleOwner m with(nolock) on a.ModuleOwner = m.RecordID " +
            "left join USER_Profile l with(nolock) on a.UserID = l.RecordID " +
            "where (ModuleOwner is null or ModuleOwner in (0,11,13,14,18,19)) and a.Successful = 1 " +
            "and a.ModuleType = @moduleType " +
            "and a.RecordID = @recordID " +
            "and a.Operation = @operation " +
            "order by a.OperationTime desc ", "");


         // parameters
         command.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)moduleType));
         // The record ID is sent as Int32, so this parameter is declared for values in the 32-bit
         // range only.
         command.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordID));
         command.Parameters.Include(new cParameter("@operation", DbType.Int32, 0, (int)eOperation.Save));
         return command;
      }
   }
}

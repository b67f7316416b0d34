/*
 * Removes one VH record by issuing a separate delete statement, keyed on the same RecordID, for
 * each of seven VH tables through the shared data access instance.
 */
namespace LORLANIX.WinRecs
{
   using System.Text;
   using LORLANIX.ClassInterfaces;
   using LORLANIX.DataAccess;

   /// <summary>
   /// Purge processing
   /// </summary>
   /// <History>V3.6-SUB16.</History>
   public static class cPurgeVH
   {
      /// <summary>
      /// Execute
      /// </summary>
      /// <History>V3.6-SUB16.</History>
      public static void Execute(long recordID)
      {
         IDataAccess iData = cDataAccess.GetInstance();
         iData.ExecuteStatement(Command("VH_Profile", recordID));
         iData.ExecuteStatement(Command("VH_Record", recordID));
         iData.ExecuteStatement(Command("VH_Demographic", recordID));
         iData.ExecuteStatement(Command("VH_Visit", recordID));
         iData.ExecuteStatement(Command("VH_Status", recordID));
         iData.ExecuteStatement(Command("VH_FileCreateHistory", recordID));
         iData.ExecuteStatement(Command("VH_InterchangeHistory", recordID));
      }

      #region private methods
      /// <summary>
      /// Command
      /// </summary>
      static ICommand Command(string tableName, long recordID)
      {
         // Produces text such as " delete VH_Visit where RecordID = 42". T-SQL accepts DELETE
         // without FROM, and because the record ID is a long, only digits are inserted.
         StringBuilder stb = new StringBuilder();
         stb.Append(" delete ");
         stb.Append(tableName);
         stb.Append(" where RecordID = ");
         stb.Append(recordID);
         return new cCommand(eCommandType.TextStatement, stb.ToString(), "");
      }

      #endregion
   }
}

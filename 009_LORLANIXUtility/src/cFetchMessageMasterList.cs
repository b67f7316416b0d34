/*
 * Reads the whole message master table in one unfiltered ad hoc query and returns the raw DataSet;
 * cMessageMasterList.Build reads its columns by position, so the select order must stay as it is.
 */
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
   internal static class cFetchMessageMasterList
   {
      public static DataSet Execute()
      {
         return cDataAccess.GetInstance().RetrieveStatement(Command());

      }

      private static ICommand Command()
      {
         return new cCommand(eCommandType.TextAdHocQuery, "select [MessageKey], [AppType], [MessageType], [MessageNumber], [MessageText] from [MSG_MessageList] ");
      }
   }
}

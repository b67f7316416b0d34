/*
 * Builds one parameterized insert into MSG_MessageFields for every field of a single message. Each
 * row carries the message ID plus the batch key and record ID passed in. The inserts are returned
 * together as an ICommands list for the caller to run.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
   internal static class cMessageRecordFieldSaveCommands
   {
      public static ICommands Execute(Guid batchKey, long recordID, IMessage message)
      {
         ICommands returnCommands = new cCommands();

         // A null message gives back an empty command list instead of throwing.
         if (message is null) { return returnCommands; }

         foreach (IMessageField m in message.MessageFields)
         {
            // There is one insert per field, in the order MessageFields yields them; a message
            // with no fields adds nothing.
            returnCommands.Include(InsertCommand(batchKey, recordID, message, m));
         }

         return returnCommands;
      }

      private static ICommand InsertCommand(Guid batchKey, long recordID, IMessage message, IMessageField messageField)
      {
         StringBuilder sb = new StringBuilder();

         sb.Append(" insert into [dbo].[MSG_MessageFields] ([MessageID],[BatchKey],[RecordID],[FieldKey],[FieldName],[FieldValue]) ");
         sb.Append(" values (@messageID, @batchKey, @recordID, @fieldKey, @fieldName, @fieldValue) ");

         ICommand selectCommand = new cCommand(eCommandType.TextStatement, sb.ToString());

         selectCommand.Parameters.Include(new cParameter("@messageID", DbType.Guid, 0, message.MessageID));
         selectCommand.Parameters.Include(new cParameter("@batchKey", DbType.Guid, 0, batchKey));
         selectCommand.Parameters.Include(new cParameter("@recordID", DbType.Int32, 0, recordID));
         // FieldKey, FieldName and FieldValue each go through cCommonMethods.Left with 50, the
         // same size declared on the parameter.
         selectCommand.Parameters.Include(new cParameter("@fieldKey", DbType.String, 50, cCommonMethods.Left(messageField.FieldKey, 50)));
         selectCommand.Parameters.Include(new cParameter("@fieldName", DbType.String, 50, cCommonMethods.Left(messageField.FieldName, 50)));
         selectCommand.Parameters.Include(new cParameter("@fieldValue", DbType.String, 50, cCommonMethods.Left(messageField.FieldValue, 50)));

         return selectCommand;
      }
   }
}

/*
 * Builds the command list that replaces the stored messages of one record. It first deletes the
 * record's rows from MSG_Messages and MSG_MessageFields. Then, for each message, it adds an insert
 * into MSG_Messages followed by that message's field inserts from cMessageFieldsSaveCommands. The
 * deletes must stay ahead of the inserts, or the new rows would be removed as well. Commands are
 * only built here; the caller runs them.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Utility
{
   public static class cMessageRecordSaveCommands
   {
      public static ICommands Execute(IMessages messages)
      {
         ICommands returnCommands = new cCommands();

         // A null collection returns an empty list, so not even the deletes run and any existing
         // rows stay.
         if (messages is null) { return returnCommands; }

         // Both deletes match on RecordID alone, so rows from every batch for this record are
         // removed.
         returnCommands.Include(DeleteCommand(messages));
         returnCommands.Include(DeleteFieldsCommand(messages));

         // A collection with no messages still yields the two deletes, which clears the record.
         // Otherwise each message's insert comes before its field inserts.
         foreach (IMessage m in messages)
         {
            returnCommands.Include(InsertCommand(messages, m));
            returnCommands.Import(cMessageFieldsSaveCommands.Execute(messages.BatchKey, messages.RecordKey, m));
         }

         return returnCommands;
      }

      private static ICommand InsertCommand(IMessages messages, IMessage message)
      {
         StringBuilder sb = new StringBuilder();

         sb.Append("insert into [dbo].[MSG_Messages] ([MessageID],[BatchKey],[RecordID],[OccurrenceNumber],[MessageType],[MessageKey],[MessageNumber],[MessageText],[RuleNumber],[RuleText]) ");
         sb.Append(" values (@messageID, @batchKey, @recordKey, @occurrenceNumber, @messageType, @messageKey, @messageNumber, @messageText, @ruleNumber, @ruleText) ");

         ICommand selectCommand = new cCommand(eCommandType.TextStatement, sb.ToString());

         selectCommand.Parameters.Include(new cParameter("@messageID", DbType.Guid, 0, message.MessageID));
         selectCommand.Parameters.Include(new cParameter("@batchKey", DbType.Guid, 0, messages.BatchKey));
         selectCommand.Parameters.Include(new cParameter("@recordKey", DbType.Int32, 0, messages.RecordKey));
         // OccurrenceNumber and the MessageType enum are both stored as integers; the enum goes in
         // as its underlying value.
         selectCommand.Parameters.Include(new cParameter("@occurrenceNumber", DbType.Int32, 0, message.OccurrenceNumber));
         selectCommand.Parameters.Include(new cParameter("@messageType", DbType.Int32, 0, (int)message.MessageType));
         selectCommand.Parameters.Include(new cParameter("@messageKey", DbType.String, 50, cCommonMethods.Left(message.MessageKey, 50)));
         selectCommand.Parameters.Include(new cParameter("@messageNumber", DbType.String, 50, cCommonMethods.Left(message.MessageNumber, 50)));
         // Message and rule text pass through cCommonMethods.Left with 500. Key and number use 50.
         // Each matches its declared parameter size.
         selectCommand.Parameters.Include(new cParameter("@messageText", DbType.String, 500, cCommonMethods.Left(message.MessageText, 500)));
         selectCommand.Parameters.Include(new cParameter("@ruleNumber", DbType.String, 50, cCommonMethods.Left(message.RuleNumber, 50)));
         selectCommand.Parameters.Include(new cParameter("@ruleText", DbType.String, 500, cCommonMethods.Left(message.RuleText, 500)));

         return selectCommand;
      }

      private static ICommand DeleteCommand(IMessages messages)
      {
         // The parameter is named @recordKey but is compared with the RecordID column.
         cCommand deleteCommand = new cCommand(eCommandType.TextStatement, " delete [dbo].[MSG_Messages] where [RecordID] = @recordKey ");

         deleteCommand.Parameters.Include(new cParameter("@recordKey", DbType.Int32, 0, messages.RecordKey));

         return deleteCommand;
      }

      private static ICommand DeleteFieldsCommand(IMessages messages)
      {
         cCommand deleteCommand = new cCommand(eCommandType.TextStatement, " delete [MSG_MessageFields] where [RecordID] = @recordKey ");

         deleteCommand.Parameters.Include(new cParameter("@recordKey", DbType.Int32, 0, messages.RecordKey));

         return deleteCommand;
      }
   }
}

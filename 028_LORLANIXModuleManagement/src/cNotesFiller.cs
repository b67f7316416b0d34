/*
 * Loads a record's notes from its notes table into the module's note collection. The collection is
 * first reset to the record key, then each stored row is turned into a note through Initialize, so
 * it is marked neither new nor updated, and added by occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public static class cNotesFiller
    {
        public static void Execute(IModule module)
        {
            // Resetting before loading keeps notes of a previously loaded record from remaining,
            // and it sets the record ID that notes created later will carry.
            module.RecordNotes.ReSet(module.ModuleDataAccess.RecordKey);

            var dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(module.ModuleDataAccess.NotesTable, module.ModuleDataAccess.RecordKey));

            using (dataSet)
            {
                for (int index = 0; index < dataSet.Tables[0].Rows.Count; index++)
                {
                    var note = Fill(module.ModuleDataAccess.RecordKey, dataSet.Tables[0].Rows[index]);

                    ((cNotes)module.RecordNotes).Include(note);
                }
            }
        }

        private static INote Fill(long recordID, DataRow dataRow)
        {
            var note = new cNote(recordID, 
                                 cCommonMethods.ParseLong(dataRow["UserID"].ToString()), 
                                 cCommonMethods.ParseInteger(dataRow["Occurrence"].ToString()), 
                                 dataRow["UserDescription"].ToString());

            // Replaces the constructor's current-time stamp with the stored NoteDateTime.
            note.Initialize(cCommonMethods.ParseDateTime(dataRow["NoteDateTime"].ToString()), dataRow["Note"].ToString());

            return note;
        }

        private static ICommand Command(string tableName, long recordID)
        {
            var select = new StringBuilder();
            select.Append("select n.RecordID,n.Occurrence,n.UserID,n.NoteDateTime,n.Note,u.UserDescription from ");
            select.Append(tableName);
            // The inner join keeps only notes whose UserID matches a User_Profile row and supplies
            // the author text. The nolock hint reads without waiting on row locks and may see
            // uncommitted rows.
            select.Append(" as n with (nolock) JOIN User_Profile as u with (nolock) on n.UserID = u.RecordID where n.RecordID = @recordID");

            var command = new cCommand(eCommandType.TextStatement, select.ToString(), "");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, recordID));

            return command;
        }
    }
}

/*
 * Holds one text note attached to a record, with its author, date-time stamp and occurrence
 * number, and builds the SQL that inserts it. The constructor stamps a new note with the current
 * date and time. Notes loaded from storage call Initialize, which replaces the stamp and text and
 * clears the new and updated flags. SaveSQL also clears both flags, so a note counts as saved once
 * its insert text is produced.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public class cNote : INote
    {
        private string note;

        public cNote(long recordID, long userID, int occurrenceNumber, string userDescription)
        {
            RecordID          = recordID;
            UserID            = userID;
            UserDescription   = userDescription;
            // Date and time are kept as separate formatted strings and later joined with a space
            // to form the NoteDateTime value of the insert.
            NoteDate          = cCommonMethods.FormatDate(DateTime.Now.ToString("yyyy/MM/dd"));
            NoteTime          = cCommonMethods.FormatTime(DateTime.Now);
            OccurrenceNumber  = occurrenceNumber;
            Note              = "";
            IsNew             = true;
            IsUpdated         = false;
        }

        public long RecordID { get; private set; }
        public long UserID { get; private set; }
        public string UserDescription { get; set; }
        public string NoteDate { get; set; }
        public string NoteTime { get; set; }
        public int OccurrenceNumber { get; set; }

        public string Note
        {
            get
            {
                return note;
            }
            set
            {
                note = value;
            }
        }

        public bool IsNew { get; set; }
        public bool IsUpdated { get; set; }

        /// <summary>
        /// Used for notes read from storage: the stored stamp replaces the constructor's current
        /// time, and the note is marked neither new nor updated.
        /// </summary>
        public void Initialize(DateTime noteDateTime, string note)
        {
            NoteDate = cCommonMethods.FormatDate(noteDateTime.ToString("yyyy/MM/dd"));
            NoteTime = cCommonMethods.FormatTime(noteDateTime);
            Note = note;

            IsNew = false;
            IsUpdated = false;
        }

        public string SaveSQL(string tableName)
        {
            IsNew = false;
            IsUpdated = false;

            return GetInsertSQL(tableName);
        }

        private string GetInsertSQL(string tableName)
        {
            var insertSql = new StringBuilder();
            insertSql.Append("insert into ");
            insertSql.Append(tableName);
            insertSql.Append(" ([RecordID], [Occurrence], [UserID], [NoteDateTime], [Note]) ");
            insertSql.Append(" values (");
            insertSql.Append(RecordID);
            insertSql.Append(", ");
            insertSql.Append(OccurrenceNumber);
            insertSql.Append(", ");
            insertSql.Append(UserID);
            insertSql.Append(", '");
            insertSql.Append(NoteDate);
            insertSql.Append(' ');
            insertSql.Append(NoteTime);
            insertSql.Append("', ");
            insertSql.Append("@note");
            insertSql.Append(")");

            return insertSql.ToString();
        }
    }
}

/*
 * One editable note with user, date, time, occurrence and text, plus new and updated flags. Date
 * and time are strings, though Initialize takes a single DateTime along with the note text.
 * SaveSQL returns a string for a given table name.
 */
using System;

namespace LORLANIX.ClassInterfaces
{
    public interface INote
    {
        long RecordID { get; }
        long UserID { get; }
        string UserDescription { get; set; }
        string NoteDate { get; set; }
        string NoteTime { get; set; }
        int OccurrenceNumber { get; set; }
        string Note { get; set; }

        bool IsNew { get; set; }
        bool IsUpdated { get; set; }

        void Initialize(DateTime noteDateTime, string note);

        string SaveSQL(string tableName);
    }
}

using LORLANIX.ClassInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Holds a record's notes keyed by occurrence number, which is expected to run 1 to Count with
    /// no gaps.
    /// </summary>
    public class cNotes : INotes
    {
        private Dictionary<int, INote> noteObjects;
        private bool isUpdateValue;
        private bool disposed;

        public cNotes(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
            RecordID          = 0;
            isUpdateValue     = false;
            noteObjects = new Dictionary<int, INote>();
        }

        ~cNotes()
        {
          // Do not change this code.  Put cleanup code in Dispose(bool disposing) below.
          Dispose(false);
        }

        private ICoreControlDetail CoreControlDetail { get; set; } = null;

        private long RecordID { get; set; }

        private string UserDescription { get; set; }


        /// <summary>
        /// The next number is Count + 1, which stays unique only while keys run 1..Count with no
        /// gaps; DeleteOccurrence keeps that true.
        /// </summary>
        private int NextOccurrence()
        {
            return noteObjects.Count + 1;
        }

        /// <summary>
        /// If a note with that occurrence already exists, the one held is kept and returned and the
        /// note passed in is dropped.
        /// </summary>
        public INote Include(INote note)
        {
            var iNote = this[note.OccurrenceNumber];

            if (iNote == null)
            {
                iNote = note;

                noteObjects.Add(note.OccurrenceNumber, iNote);
            }

            return iNote;
        }

        public INote this[int occurrenceNumber]
        {
            get
            {
                // Occurrence 0 is read as 1, so a caller with no occurrence set gets the first
                // note.
                if (occurrenceNumber == 0)
                {
                    occurrenceNumber = 1;
                }

                if (noteObjects.ContainsKey(occurrenceNumber))
                {
                    return noteObjects[occurrenceNumber];
                }

                return null;
            }
        }

        public int Count
        {
            get
            {
                return noteObjects.Count;
            }
        }

        /// <summary>
        /// True when a new note has text, any note is flagged updated, or a note that had been
        /// saved was deleted.
        /// </summary>
        public bool IsUpdateValue
        {
            get
            {
                foreach (var item in noteObjects)
                {
                    // && binds tighter than ||, so a new note only counts once it has text, while
                    // an updated note always counts.
                    if (item.Value.IsNew && item.Value.Note.Length > 0 || item.Value.IsUpdated)
                    {
                        return true;
                    }
                }

                return isUpdateValue;
            }
        }

        public int CreateOccurrence()
        {
            var occurrenceNumber = NextOccurrence();
            
            // Flagged updated as well as new, so IsUpdateValue reports a change even while the
            // note is still empty.
            INote note = new cNote(RecordID, CoreControlDetail.User.UserID, occurrenceNumber,CoreControlDetail.User.UserProfile.UserDescription)
            {
                IsUpdated = true,
                IsNew = true
            };

            this.Include(note);

            return occurrenceNumber;
        }

        /// <summary>
        /// Deletes by shifting the later notes down one place and removing the last key, so the
        /// numbers stay 1..Count.
        /// </summary>
        public void DeleteOccurrence(int occurrenceNumber)
        {
            // The key must exist or the dictionary throws; deleting a note that was only created
            // locally does not count as a change by itself.
            if (!this.noteObjects[occurrenceNumber].IsNew)
            {
                isUpdateValue = true;
            }

            // Example: with keys 1..4, deleting 2 copies 3 into 2 and 4 into 3, then removes key
            // 4. UserID and RecordID are not copied over.
            for (int index = occurrenceNumber; index < noteObjects.Count; index++)
            {
                noteObjects[index].Note = noteObjects[index + 1].Note;

                noteObjects[index].NoteDate = noteObjects[index + 1].NoteDate;
                noteObjects[index].NoteTime = noteObjects[index + 1].NoteTime;

                noteObjects[index].IsNew = noteObjects[index + 1].IsNew;
                noteObjects[index].IsUpdated = noteObjects[index + 1].IsUpdated;

                noteObjects[index].UserDescription = noteObjects[index + 1].UserDescription;
            }

            noteObjects.Remove(noteObjects.Count);
        }

        /// <summary>
        /// Switches to another record and drops every note held; loading the new record's notes is
        /// up to the caller.
        /// </summary>
        public void ReSet(long recordID)
        {
            RecordID = recordID;
            isUpdateValue = false;
            noteObjects.Clear();
        }

        /// <remarks>
        /// Begin iEnumerable.GetEnumerator() implementation
        /// </remarks>
        public IEnumerator<INote> GetEnumerator()
        {
            // Notes come back newest first, ordered by their formatted date and time strings, with
            // the occurrence number breaking ties.
            var noteList = noteObjects.Values.OrderByDescending(f => f.NoteDate).ThenByDescending(f => f.NoteTime).ThenByDescending(f => f.OccurrenceNumber);

            foreach (var note in noteList)
            {
                yield return note;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        /// <remarks>
        /// End iEnumerable.GetEnumerator() implementation
        /// </remarks>



        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
          Dispose(true);
          // This object will be cleaned up by the Dispose method.
          // Therefore, you should call GC.SupressFinalize to
          // take this object off the finalization queue
          // and prevent finalization code for this object
          // from executing a second time.
          GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        protected virtual void Dispose(bool disposing)
        {
          // Check to see if Dispose has already been called.
          if (!disposed)
          {
            // If disposing equals true, dispose all managed
            // and unmanaged resources.
            if (disposing)
            {
                // Only references are dropped here, and after Dispose the collection can no longer
                // be used.
                CoreControlDetail = null;

                if (noteObjects != null)
                {
                    noteObjects.Clear();
                    noteObjects = null;
                }
            }
          }
          disposed = true;
        }
    }
}

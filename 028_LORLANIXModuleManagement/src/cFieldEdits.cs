/*
 * Builds, at construction, a list of edit snapshots for a field, taken from field.FieldEdit in the
 * order of field.FieldElements. Each snapshot comes from one field element with a positive
 * occurrence number. The list is then read by position through the indexer, counted, enumerated or
 * handed out as it is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public class cFieldEdits : IFieldEdits
    {
        private List<IFieldEdit> list;
        private bool disposed;

        internal cFieldEdits(IField field)
        {
            this.list = new List<IFieldEdit>();
            this.Build(field);
        }
 
        ~cFieldEdits()
        {
            this.Dispose(false);
        }
      

        private void Build(IField field)
        {
            this.list = new List<IFieldEdit>();

            foreach (IFieldElement element in field.FieldElements)
            {
                // Elements with an occurrence number of zero or below are skipped.
                if (element.OccurrenceNumber > 0)
                    this.list.Add(field.FieldEdit(element.OccurrenceNumber));
            }
        }

        // Indexed property.
        public IFieldEdit this[int occurrenceNumber]
        {
            get
            {
                IFieldEdit occur = null;
                
                // Occurrence 0 is read as the first entry; otherwise occurrence N returns the Nth
                // edit added, and a number past the end returns null. For example, with 3 edits,
                // both 0 and 1 give the first one and 4 gives null.
                if (occurrenceNumber == 0)
                    occurrenceNumber = 1;

                if (occurrenceNumber <= this.list.Count)
                    occur = list[occurrenceNumber - 1];

                return occur;
            }
        }

        public int Count
        {
            get { return this.list.Count; }
        }

        public List<IFieldEdit> GetList()
        {
            // Returns the internal list itself, so any change made through it changes this
            // collection.
            return (this.list);
        }

        // Get Enumerator logic
        public IEnumerator<IFieldEdit> GetEnumerator()
        {
            return (IEnumerator<IFieldEdit>)this.list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {

                    if (this.list != null)
                    {
                        this.list.Clear();
                        this.list = null;
                    }
                }

                this.disposed = true;
            }
        }
    }
}

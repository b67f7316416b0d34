/*
 * Caches interface rows and keeps two one-to-many indexes over them, one by record id and one by
 * interface code. The public finders return the concrete row type. The explicit interface members
 * forward to those finders, so callers that hold an ICachedLookUpInterfaceTable get the same
 * sequences.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Lookup Interface Table for RecordId and Interface Code
    /// </summary>
    /// <typeparam name="T">Row Type</typeparam>
    public abstract class LookUpInterfaceTable<T> : CachedTable<T>, ICachedLookUpInterfaceTable where T : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        private readonly OneToManyIndex<int, T> recordIdIndex;
        private readonly OneToManyIndex<string, T> interchangeCodeIndex;

        public LookUpInterfaceTable()
        {
            recordIdIndex = IndexFactory.OneToMany(this, (r) => r.RecordId);
            // With OrdinalIgnoreCase, codes "ab" and "AB" fall into one bucket. Find on a
            // OneToManyIndex builds its dictionary from the table's rows the first time it is
            // called, and it returns an empty array for an unknown key.
            interchangeCodeIndex = IndexFactory.OneToMany(this, (r) => r.InterfaceCode, StringComparer.OrdinalIgnoreCase);
        }

        public IEnumerable<ICachedLookUpInterfaceRow> InterfaceRows => Rows;

        public IEnumerable<T> FindByInterchangeCode(string interchangeCode)
        {
            return interchangeCodeIndex.Find(interchangeCode);
        }

        public IEnumerable<T> FindByRecordId(int recordId)
        {
            return recordIdIndex.Find(recordId);
        }

        IEnumerable<ICachedLookUpInterfaceRow> ICachedLookUpInterfaceTable.FindByInterchangeCode(string interchangeCode) => FindByInterchangeCode(interchangeCode);
        IEnumerable<ICachedLookUpInterfaceRow> ICachedLookUpInterfaceTable.FindByRecordId(int recordId) => FindByRecordId(recordId);
    }
}

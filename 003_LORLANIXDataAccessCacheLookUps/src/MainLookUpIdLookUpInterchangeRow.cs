/*
 * Interchange interface row and its table. A row is built from the record id, the interface code
 * and the lookup id. The table inherits a unique record-id index and a one-to-many lookup-id
 * index. GetSubTable wraps the rows of one lookup id in a private subtable typed on the base
 * interface row, and its NewRow and FindByKey go back to the parent.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class MainLookUpIdLookUpInterchangeRow : LookUpIdLookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        /// <summary>
        /// Leaves the defaults unchanged: record id 0, a null code, and lookup id 0.
        /// </summary>
        public MainLookUpIdLookUpInterchangeRow()
        {

        }

        public MainLookUpIdLookUpInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(values[0]);
            // Unlike the two integer slots, a DBNull code does not throw.
            InterfaceCode = Convert.ToString(values[1]);
            LookUpId = Convert.ToInt32(values[2]);
        }
    }

    public class MainLookUpInterchangeTable : LookUpIdLookUpInterfaceTable<MainLookUpIdLookUpInterchangeRow>, ICachedLookUpInterfaceTable, ICachedParentTable<ICachedLookUpInterfaceTable>
    {
        public override MainLookUpIdLookUpInterchangeRow NewRow(object[] values)
        {
            return new MainLookUpIdLookUpInterchangeRow(values);
        }

        ICachedLookUpInterfaceTable ICachedParentTable<ICachedLookUpInterfaceTable>.ParentTable => this;

        public ICachedLookUpInterfaceTable GetSubTable(int lookUpId)
        {
            var rows = FindByLookUpId(lookUpId);
            // The rows are typed on the derived row and are passed as the base row type, which
            // IEnumerable covariance allows.
            return new SubTable(this, rows);
        }

        /// <summary>
        /// Typed on LookUpIdLookUpInterfaceRow so that it can hold the parent's derived rows. Its
        /// own base still sets up a record-id index on the subtable.
        /// </summary>
        private class SubTable : LookUpInterfaceTable<LookUpIdLookUpInterfaceRow>, ICachedLookUpInterfaceTable
        {
            private readonly MainLookUpInterchangeTable parent;
            private readonly CachedRowCollection<LookUpIdLookUpInterfaceRow> rows;

            public SubTable(MainLookUpInterchangeTable parent, IEnumerable<LookUpIdLookUpInterfaceRow> rows)
            {
                this.parent = parent;
                this.rows = new CachedRowCollection<LookUpIdLookUpInterfaceRow>(rows);
            }

            public override LookUpIdLookUpInterfaceRow NewRow(object[] values)
            {
                // The parent returns the derived row, which converts implicitly to the base return
                // type.
                return parent.NewRow(values);
            }

            public override CachedRowCollection<LookUpIdLookUpInterfaceRow> Rows => rows;

            public IEnumerable<ICachedLookUpInterfaceRow> FindByKey(int key)
            {
                // Searches through the parent, so the result is not limited to this subtable's
                // lookup id.
                return parent.FindByRecordId(key);
            }
        }
    }
}

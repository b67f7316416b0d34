/*
 * Concrete table of main lookup rows that builds rows from raw values and can split into
 * per-lookup views. GetSubTable takes the rows that share one LookUpId from the inherited index
 * and wraps them in a private SubTable. That SubTable keeps its own row collection but uses the
 * parent for row creation and key lookup.
 */
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class MainLookUpTable : LookUpIdTable<MainLookUpRow>, ICachedLookUpTable, ICachedParentTable<ICachedLookUpTable>
    {
        public override MainLookUpRow NewRow(object[] values)
        {
            return new MainLookUpRow(values);
        }

        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }

        ICachedLookUpTable ICachedParentTable<ICachedLookUpTable>.ParentTable => this;

        public ICachedLookUpTable GetSubTable(int lookUpId)
        {
            // An unknown lookup id gives a sub-table with no rows, because the index returns an
            // empty array rather than null.
            var subTable = FindByLookUpId(lookUpId);
            return new SubTable(this, subTable);
        }

        private class SubTable : RecordIdTable<MainLookUpRow>, ICachedLookUpTable
        {
            private readonly MainLookUpTable parent;
            private readonly CachedRowCollection<MainLookUpRow> rows;

            public SubTable(MainLookUpTable parent, IEnumerable<MainLookUpRow> rows)
            {
                this.parent = parent;
                this.rows = new CachedRowCollection<MainLookUpRow>(rows);
            }

            public override MainLookUpRow NewRow(object[] values)
            {
                return parent.NewRow(values);
            }

            public override CachedRowCollection<MainLookUpRow> Rows => rows;

            public IEnumerable<ICachedLookUpRow> LookUpRows => rows;

            /// <summary>
            /// The key lookup searches the parent, so it can return a row whose LookUpId differs
            /// from the rows of this sub-table.
            /// </summary>
            public ICachedLookUpRow FindByKey(int key)
            {
                return parent.FindByRecordId(key);
            }
        }
    }
}

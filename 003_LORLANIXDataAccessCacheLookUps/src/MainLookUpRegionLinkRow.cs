/*
 * Region link row and its table. A row is built from a three-value array holding the record id,
 * the region link and the lookup id. The table indexes rows by lookup id through its base and by
 * record id here. GetSubTable takes the rows for one lookup id and wraps them in a private
 * subtable. The subtable's Rows is that subset, while its record-id lookups and row creation go
 * back to the parent.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class MainLookUpRegionLinkRow : LookUpIdRow, ICachedLookUpRegionLinkRow
    {
        /// <summary>
        /// Reads by position with Convert.ToInt32. A null slot becomes 0, while DBNull throws.
        /// </summary>
        public MainLookUpRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(values[0]);
            RegionLink = Convert.ToInt32(values[1]);
            LookUpId = Convert.ToInt32(values[2]);
        }

        /// <summary>
        /// The setter is private, so the constructor is the only place that sets the link.
        /// </summary>
        public int RegionLink { get; private set; }
    }

    public class MainLookUpRegionLinkTable : LookUpIdTable<MainLookUpRegionLinkRow>, ICachedLookUpRegionLinkTable, ICachedParentTable<ICachedLookUpRegionLinkTable>
    {
        /// <summary>
        /// One-to-many because one record id can link to several regions. It sits beside the
        /// lookup-id index that the base constructor builds first.
        /// </summary>
        private readonly OneToManyIndex<int, MainLookUpRegionLinkRow> recordIdIndex;

        public MainLookUpRegionLinkTable()
        {
            recordIdIndex = IndexFactory.OneToMany(this, r => r.RecordId);
        }

        public override MainLookUpRegionLinkRow NewRow(object[] values)
        {
            return new MainLookUpRegionLinkRow(values);
        }

        public IEnumerable<ICachedLookUpRegionLinkRow> RegionLinkRows => Rows;

        ICachedLookUpRegionLinkTable ICachedParentTable<ICachedLookUpRegionLinkTable>.ParentTable => this;

        /// <summary>
        /// Every call builds a new subtable from the rows that currently match the lookup id.
        /// </summary>
        public ICachedLookUpRegionLinkTable GetSubTable(int lookUpId)
        {
            var rows = FindByLookUpId(lookUpId);
            return new SubTable(this, rows);
        }

        /// <summary>
        /// Explicit interface member. Interface callers get every row with the record id, whatever
        /// its lookup id.
        /// </summary>
        IEnumerable<ICachedLookUpRegionLinkRow> ICachedLookUpRegionLinkTable.FindByRecordId(int recordId)
        {
            return recordIdIndex.Find(recordId);
        }

        /// <summary>
        /// Derives from RecordIdTable. Its Rows override returns the captured subset, while lookups
        /// and row creation are passed to the parent.
        /// </summary>
        private class SubTable : RecordIdTable<MainLookUpRegionLinkRow>, ICachedLookUpRegionLinkTable
        {
            private readonly MainLookUpRegionLinkTable parent;
            private readonly CachedRowCollection<MainLookUpRegionLinkRow> rows;

            public SubTable(MainLookUpRegionLinkTable parent, IEnumerable<MainLookUpRegionLinkRow> rows)
            {
                this.parent = parent;
                this.rows = new CachedRowCollection<MainLookUpRegionLinkRow>(rows);
            }

            public override MainLookUpRegionLinkRow NewRow(object[] values)
            {
                // Row creation is passed to the parent, so subtable rows are built the same way as
                // parent rows.
                return parent.NewRow(values);
            }

            public override CachedRowCollection<MainLookUpRegionLinkRow> Rows => rows;

            public IEnumerable<ICachedLookUpRegionLinkRow> RegionLinkRows => rows;

            public ICachedLookUpRegionLinkRow FindByKey(int key)
            {
                // Searches through the parent, so the result is not limited to this subtable's
                // lookup id.
                return parent.FindByRecordId(key);
            }

            IEnumerable<ICachedLookUpRegionLinkRow> ICachedLookUpRegionLinkTable.FindByRecordId(int recordId)
            {
                // A nested class may read the parent's private index directly. The result
                // therefore covers all lookup ids, not just this subtable's.
                return parent.recordIdIndex.Find(recordId);
            }
        }
    }
}

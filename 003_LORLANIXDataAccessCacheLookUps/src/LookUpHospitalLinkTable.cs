/*
 * Table of hospital link rows. It indexes record ids one-to-many, so a single record can carry
 * several hospital links, and it exposes its rows through the hospital-link interface.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpHospitalLinkTable<T> : CachedTable<T>, ICachedLookUpHospitalLinkTable
        where T : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        private readonly OneToManyIndex<int, T> recordIdIndex;

        public LookUpHospitalLinkTable()
        {
            // One-to-many rather than unique, because several link rows may share the same record
            // id.
            recordIdIndex = IndexFactory.OneToMany(this, r => r.RecordId);
        }

        public IEnumerable<ICachedLookUpHospitalLinkRow> HospitalLinkRows => Rows;

        public IEnumerable<ICachedLookUpHospitalLinkRow> FindByRecordId(int recordId)
        {
            return recordIdIndex.Find(recordId);
        }
    }
}

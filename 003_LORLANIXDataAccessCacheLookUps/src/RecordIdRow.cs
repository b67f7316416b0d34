/*
 * Base row identified by one integer record id, with a helper that turns DBNull column values into
 * null.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class RecordIdRow : ICachedRecordIdRow
    {
        public int RecordId { get; protected set; }

        protected object GetValue(object[] values, int index)
        {
            return values[index] == DBNull.Value ? null : values[index];
        }
    }
}

/*
 * Base class for cached rows that are identified by a pair of integers. GetValue turns a DBNull
 * column value into null.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class CompoundKeyRow : ICachedRow
    {
        public Int32CompoundKey CompoundKey { get; protected set; }
        protected object GetValue(object[] values, int index)
        {
            return values[index] == DBNull.Value ? null : values[index];
        }
    }
}

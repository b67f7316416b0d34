/*
 * Generic typed table contract that builds a row from raw values, adds it, and enumerates the
 * rows.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedTable<T> where T : ICachedRow
    {
        T NewRow(object[] values);
        void AddRow(T row);
        IEnumerable<T> Rows { get;  }
    }
}

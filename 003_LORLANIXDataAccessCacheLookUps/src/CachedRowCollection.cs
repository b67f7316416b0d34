/*
 * Holds cached rows of one type in a list with add, remove, count and in-order enumeration, and
 * also exposes them as the non-generic ICachedRow type.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.DataAccess.Cache.LookUps
{
  public class CachedRowCollection<T> : ICachedRowCollection<T> where T : ICachedRow
  {
    List<T> rows = new List<T>();

    public CachedRowCollection()
    {
      rows = new List<T>();
    }

    public CachedRowCollection(IEnumerable<T> rows)
    {
      // The incoming sequence is copied into a new list, so later changes to the source do not
      // affect this collection.
      this.rows = new List<T>(rows);
    }

    public int Count => rows.Count;

    public void Add(T row)
    {
      rows.Add(row);
    }

    public bool Remove(T row)
    {
      return rows.Remove(row);
    }

    public IEnumerable<ICachedRow> AsCachedRows() => rows.Cast<ICachedRow>();

    public IEnumerator<T> GetEnumerator()
    {
      return rows.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}

/*
 * Base for a typed cache table: it owns the row collection, leaves row creation from raw values to
 * subclasses, and exposes both through ICachedTable so loaders can work without knowing T.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
  public abstract class CachedTable<T> : ICachedTable where T: ICachedRow
  {
    object thisLock = new object();
    public CachedTable()
    {
      Rows = new CachedRowCollection<T>();
    }

    public virtual CachedRowCollection<T> Rows { get; private set; }

    public void AddRow(T row)
    {
      Rows.Add(row);
    }
    public abstract T NewRow(object[] values);

    /// <summary>
    /// Creates the property value once under a lock; later calls return the stored value, but a
    /// null from create is retried on the next call.
    /// </summary>
    protected TLazy LazyLoad<TLazy>(ref TLazy property, Func<TLazy> create) where TLazy : class
    {
      lock (thisLock)
      {
        if (property == null)
        {
          property = create.Invoke();
        }
        return property;
      }
    }

    ICachedRow ICachedTable.NewRow(object[] values)
    {
      return NewRow(values);
    }

    void ICachedTable.AddRow(ICachedRow row)
    {
      // A row that is not of type T throws InvalidCastException here.
      AddRow((T)row);
    }

    IEnumerable<ICachedRow> ICachedTable.CachedRows => Rows.AsCachedRows();
  }
}

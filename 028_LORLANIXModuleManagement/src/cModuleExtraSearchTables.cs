/*
 * Ordered, append-only list of extra search tables that enumerates in insertion order and keeps
 * duplicates. It is disposable, and disposal drops the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  public class cModuleExtraSearchTables : IModuleExtraSearchTables, IEnumerable<IModuleExtraSearchTable>, IDisposable
  {
    #region Fields
    private List<IModuleExtraSearchTable> items;
    private bool disposed;
    #endregion Fields

    #region Constructors
    /// <summary>
    /// The constructor is internal, so only this assembly creates instances. Other code receives
    /// them through IModuleExtraSearchTables.
    /// </summary>
    internal cModuleExtraSearchTables()
    {
      items = new List<IModuleExtraSearchTable>();
    }

    ~cModuleExtraSearchTables()
    {
      Dispose(false);
    }
    #endregion Constructors

    #region Methods
    /// <summary>
    /// Performs no null or duplicate checks, so the same table added twice appears twice when
    /// enumerated.
    /// </summary>
    public void Include(IModuleExtraSearchTable table)
    {
      items.Add(table);
    }

    #region IDisposable
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Clears and drops the list, so the collection must not be enumerated or added to after
    /// Dispose.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposed) return;
      if (disposing)
      {
        if (items != null)
        {
          items.Clear();
          items = null;
        }
      }
      disposed = true;
    }
    #endregion IDisposable

    #region IEnumerable
    public IEnumerator<IModuleExtraSearchTable> GetEnumerator()
    {
      return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
    #endregion IEnumerable
    #endregion Methods
  }
}

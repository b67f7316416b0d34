/*
 * Holds in-memory state for one open record: link IDs, fiscal year, dates, state, description
 * texts and a table of settings read and written through the indexer. The constructor sets
 * defaults, Close empties the settings, and Dispose drops the table.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal class cRecordElement : IRecordElement, IDisposable
  {
    private Dictionary<eRecordSettingKey, string> list;    
    private bool disposed = false;

    /// <summary>
    /// RegionalLink and HospitalLink are not set here, so they start at 0.
    /// </summary>
    internal cRecordElement()
    {
      FiscalYear = 0;
      RecordDate = "";
      SearchDate = DateTime.Now;
      LastSaveDate = DateTime.Parse("1900-01-01");
      IsSearchDateChanged = false;
      RecordState = eRecordState.New;
      RecordDescription = "";
      RecordDescriptionTooltip = "";
      MenuRecordDescription = "";
      list = new Dictionary<eRecordSettingKey, string>();
    }

    ~cRecordElement()
    {
      Dispose(false);
    }

    public long RegionalLink { get; set; }

    public long HospitalLink { get; set; }

    public int FiscalYear { get; set; }

    public string RecordDate { get; set; }

    public DateTime SearchDate { get; set; }

    public DateTime LastSaveDate { get; set; }

    public bool IsSearchDateChanged { get; set; }

    public eRecordState RecordState { get; set; }

    public string RecordDescription { get; set; }

    public string RecordDescriptionTooltip { get; set; }

    public string MenuRecordDescription { get; set; }

    /// <summary>
    /// A missing key reads as an empty string rather than throwing. Writing a missing key adds it
    /// first, so any key can be set. After Dispose the table is null, so the indexer and Close must
    /// not be used.
    /// </summary>
    public string this[eRecordSettingKey key] 
    {
      get 
      {
        if (list.ContainsKey(key))
          return list[key].ToString();
        else
          return "";
      }

      set
      {
        if (!list.ContainsKey(key))
          list.Add(key, "");

        list[key] = value;
      }
    }

    public void Close()
    {
      list.Clear();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposed flag makes repeat calls do nothing. The finalizer passes false, so it leaves
    /// the list alone.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposed)
        return;

      if (disposing)
      {
        if (list != null)
        {
          list.Clear();
          list = null;
        }
      }

      disposed = true;
    }
  }
}

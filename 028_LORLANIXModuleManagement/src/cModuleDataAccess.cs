/*
 * Holds one module's database naming: the record, link and encounter key names, the type and
 * module key names, the notes and search tables, and the extra F4 and F5 search criteria. It also
 * holds the current record, link and encounter key values. The keys start at 0 and are then set by
 * callers, or for a copy by Clone, which draws a fresh record key. The object owns a collection of
 * extra save commands and releases it when it is disposed.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
  internal class cModuleDataAccess : IModuleDataAccess
  {
    #region Fields
    private bool disposed;
    #endregion Fields

    #region Constructors
    /// <summary>
    /// canCreateNewChartF5 defaults to false. The delete-flag column name is fixed here rather than
    /// passed in.
    /// </summary>
    internal cModuleDataAccess(string recordKeyName,
                               string linkKeyName,
                               string enctrKeyName,
                               string moduleTypeName,
                               string moduleKeyName,
                               string notesTable,
                               string baseSearchTable,
                               string joinSearchTableF5,
                               IModuleExtraSearchTables extraSearchCriteriaF4,
                               IModuleExtraSearchTables extraSearchCriteriaF5,
                               bool canCreateNewChartF5 = false)
    {
      Cloned = false;

      RecordKey = 0L;
      LinkKey = 0L;
      EnctrKey = 0L;

      RecordKeyName = recordKeyName;
      LinkKeyName = linkKeyName;
      EnctrKeyName = enctrKeyName;
      ModuleTypeName = moduleTypeName;
      ModuleKeyName = moduleKeyName;
      DeleteFlagName = "IsDelete";
      NotesTable = notesTable;
      BaseSearchTable = baseSearchTable;
      JoinSearchTableF5 = joinSearchTableF5;
      ExtraSearchCriteriaF4 = extraSearchCriteriaF4;
      ExtraSearchCriteriaF5 = extraSearchCriteriaF5;
      CanCreateNewChartF5 = canCreateNewChartF5;


      OtherSaveCommands = new cCommands();
    }

    /// <summary>
    /// The finalizer passes false, so it only marks the object disposed. OtherSaveCommands is
    /// released only by an explicit Dispose.
    /// </summary>
    ~cModuleDataAccess()
    {
      Dispose(false);
    }
    #endregion Constructors

    #region Properties
    public bool Cloned { get; private set; }
    public long RecordKey { get; set; }
    public long LinkKey { get; set; }
    public long EnctrKey { get; set; }
    public string RecordKeyName { get; private set; }
    public string LinkKeyName { get; private set; }
    public string EnctrKeyName { get; private set; }
    public string ModuleTypeName { get; private set; }
    public string ModuleKeyName { get; private set; }
    public string DeleteFlagName { get; private set; }
    public string NotesTable { get; private set; }
    public string BaseSearchTable { get; private set; }
    public string JoinSearchTableF5 { get; private set; }
    public IModuleExtraSearchTables ExtraSearchCriteriaF4 { get; private set; }
    public IModuleExtraSearchTables ExtraSearchCriteriaF5 { get; private set; }
    public bool CanCreateNewChartF5 { get; private set; }
    public ICommands OtherSaveCommands { get; private set; }
    #endregion Properties

    #region Methods
    #region Initialization
    /// <summary>
    /// Replaces RecordKey with a new key from cNewRecordKey and sets Cloned, leaving LinkKey and
    /// EnctrKey unchanged.
    /// </summary>
    public void Clone()
    {
      RecordKey = cNewRecordKey.Next();
      Cloned = true;
    }
    #endregion Initialization

    #region IDisposable
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposed flag makes repeated calls return at once. After Dispose(true),
    /// OtherSaveCommands is null and must not be used.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposed) return;
      if (disposing)
      {
        if (OtherSaveCommands != null)
        {
          ((IDisposable)OtherSaveCommands).Dispose();
          OtherSaveCommands = null;
        }
      }
      disposed = true;
    }
    #endregion IDisposable
    #endregion Methods
  }
}

/*
 * Holds the keys and names a module uses to reach storage: settable record, link and encounter
 * keys with their names, table names for notes and search, F4 and F5 extra search tables, and
 * extra save commands. Clone pairs with the read-only Cloned flag.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IModuleDataAccess : System.IDisposable
    {
        bool Cloned { get; }

        long RecordKey { get; set; }
        long LinkKey { get; set; }
        long EnctrKey { get; set; }
        string RecordKeyName { get; }
        string LinkKeyName { get; }
        string EnctrKeyName { get; }
        string ModuleTypeName { get; }
        string ModuleKeyName { get; }
        string DeleteFlagName { get; }
        string NotesTable { get; }
        string BaseSearchTable { get; }
        string JoinSearchTableF5 { get; }
        IModuleExtraSearchTables ExtraSearchCriteriaF4 { get; }
        IModuleExtraSearchTables ExtraSearchCriteriaF5 { get; }
        bool CanCreateNewChartF5 { get; }
        ICommands OtherSaveCommands { get; }

        void Clone();
    }
}

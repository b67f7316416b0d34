/*
 * A disposable, enumerable list of extra search tables, the type behind both F4 and F5 criteria in
 * IModuleDataAccess. Include takes one table and returns nothing.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IModuleExtraSearchTables : System.Collections.Generic.IEnumerable<IModuleExtraSearchTable>,
                                                System.Collections.IEnumerable,
                                                System.IDisposable
    {
        void Include(IModuleExtraSearchTable table);
    }
}

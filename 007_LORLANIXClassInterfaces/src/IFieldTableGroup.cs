/*
 * An enumerable set of fields keyed by string, which checks an insert for a given module against
 * an XML audit element and returns commands for that module.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFieldTableGroup : System.Collections.Generic.IEnumerable<IField>,
                                        System.Collections.IEnumerable
    {
        IField this[string key] { get; }

        //Functions
        bool CheckInsert(IModule module, System.Xml.Linq.XElement audit);

        //Commands
        ICommands Commands(IModule module);
    }
}

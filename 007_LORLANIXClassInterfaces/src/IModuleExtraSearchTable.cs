/*
 * One extra search table with a settable type, join name, criteria string and parameters.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IModuleExtraSearchTable
    {
        eExtraTableType ExtraTableType { get; set; }
        string TableJoinName { get; set; }
        string Criteria { get; set; }
        IParameters Parameters { get; set; }
    }
}

/*
 * Plain data holder for one extra table joined into a module search: its type, join name, criteria
 * text and optional parameters, all settable after construction.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  public class cModuleExtraSearchTable : IModuleExtraSearchTable
  {
    #region Constructors
    /// <summary>
    /// Parameters stays null unless a parameter set is supplied.
    /// </summary>
    public cModuleExtraSearchTable(eExtraTableType extraTableType,
                                   string tableJoinName,
                                   string criteria,
                                   IParameters parameters = null)
    {
      ExtraTableType = extraTableType;
      TableJoinName = tableJoinName;
      Criteria = criteria;
      Parameters = parameters;
    }
    #endregion Constructors

    #region Properties
    public eExtraTableType ExtraTableType { get; set; }
    public string TableJoinName { get; set; }
    public string Criteria { get; set; }
    public IParameters Parameters { get; set; }
    #endregion Properties
  }
}

/*
 * Carries four column strings taken from ToolGrid's hidden cells, in order module name, module ID,
 * record ID and version ID. The constructor sets them, and Module stays settable afterwards.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
  public class ToolGridRecordSelect
  {
    #region Properties
    public string Column1 { get; private set; }
    public string Column2 { get; private set; }
    public string Column3 { get; private set; }
    public string Column4 { get; private set; }
    /// <summary>
    /// Not set by the constructor, so it stays null until a receiver assigns it.
    /// </summary>
    public IModule Module { get; set; }
    #endregion Properties

    public ToolGridRecordSelect(string column1,
                                string column2,
                                string column3,
                                string column4
                               )
    {
      this.Column1 = column1;
      this.Column2 = column2;
      this.Column3 = column3;
      this.Column4 = column4;
    }
  }
}

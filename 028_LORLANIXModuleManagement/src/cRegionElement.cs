/*
 * Holds one region element value and the value Fill last loaded, so IsUpdated reports whether
 * Value has been changed since loading.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement;

internal class cRegionElement : IProfileElement
{
    internal cRegionElement()
    {
        Original = "";
        Value = "";
    }

    #region IProfileElement Members

    private string Original { get; set; }

    public bool IsUpdated => Value != Original;

    public string Value { get; set; }

    #endregion

    public void Fill(string value)
    {
        Original = value;
        Value = value;
    }
}

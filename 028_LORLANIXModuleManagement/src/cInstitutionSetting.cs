/*
 * Holds one setting value plus the value Fill last loaded. IsUpdated is true once Value differs
 * from that loaded value.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement;

internal class cInstitutionSetting : IProfileSetting
{
    internal cInstitutionSetting()
    {
        Original = "";
        Value = "";
    }

    #region IProfileSetting Members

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

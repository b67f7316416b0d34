using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Runs the single rule for address line two.
    /// </summary>
    public class MADE_SDS_PrimaryAddress2_Edits : cEdits
    {
        public MADE_SDS_PrimaryAddress2_Edits(IModule module)
        {
            Include(new MADE_SDS_DeclarationAddressLine2_M03_65(module, false));
        }
    }
}

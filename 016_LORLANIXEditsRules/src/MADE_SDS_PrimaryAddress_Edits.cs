using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Runs the single rule for address line one.
    /// </summary>
    public class MADE_SDS_PrimaryAddress_Edits : cEdits
    {
        public MADE_SDS_PrimaryAddress_Edits(IModule module)
        {
            Include(new MADE_SDS_DeclarationAddressLine1_M03_64(module, false));
        }
    }
}

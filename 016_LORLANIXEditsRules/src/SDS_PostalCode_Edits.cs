/*
 * Groups four PostalCode edits, 03_02_16, 03_02_51, 03_02_11 and 03_02_06, each built with the
 * shared module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_PostalCode_Edits : cEdits
{
    public SDS_PostalCode_Edits(IModule module)
    {
        Include(new SDS_PostalCode_03_02_16(module, false));
        Include(new SDS_PostalCode_03_02_51(module, false));
        Include(new SDS_PostalCode_03_02_11(module, false));
        Include(new SDS_PostalCode_03_02_06(module, false));
    }
}

/*
 * Passes a single rule, built from the caller's module with a false flag, to Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Ancillary25_Edits : cEdits
{
public SDS_Ancillary25_Edits(IModule module)
    {
        Include(new SDS_AncillaryField25_03_11_05(module, false));
    }
}

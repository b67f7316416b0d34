/*
 * Passes a single rule, built from the caller's module with a false flag, to Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Ancillary21_Edits : cEdits
{
public SDS_Ancillary21_Edits(IModule module)
    {
        Include(new SDS_AncillaryField21_03_11_05(module, false));
    }
}

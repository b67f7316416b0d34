/*
 * Passes five rule objects, each built from the caller's module with a false flag, to Include; the
 * last two repeat rules that the AnaestheticTechnique set also creates.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Anaesthetist_Edits : cEdits
{
    public SDS_Anaesthetist_Edits(IModule module)
    {
        Include(new SDS_Anaesthetist_11_11_05(module, false));
        Include(new SDS_Anaesthetist_11_11_58(module, false));
        Include(new SDS_Anaesthetist_11_11_59(module, false));
        Include(new SDS_ON_Anaesthetist_11_11_16(module, false));
        Include(new SDS_MB_Anaesthetist_11_11_16(module, false));
    }
}

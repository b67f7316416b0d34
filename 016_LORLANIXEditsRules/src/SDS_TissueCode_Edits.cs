/*
 * Passes two false-flagged tissue-code rules to Include. TissueCode_11_08_57 is also created in
 * the InterventionCode set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_TissueCode_Edits : cEdits
{
    public SDS_TissueCode_Edits(IModule module)
    {
        Include(new SDS_TissueCode_11_08_06(module, false));
        Include(new SDS_TissueCode_11_08_57(module, false));
    }
}

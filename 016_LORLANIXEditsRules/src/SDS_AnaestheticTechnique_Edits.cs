/*
 * Passes eight newly built rule objects, all sharing the caller's module and a false flag, to the
 * inherited Include method in the order written.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_AnaestheticTechnique_Edits : cEdits
{
    public SDS_AnaestheticTechnique_Edits(IModule module)
    {
        Include(new SDS_AnaestheticTechnique_11_12_59(module, false));
        Include(new SDS_AnaestheticTechnique_11_12_16(module, false));
        Include(new SDS_AnaestheticTechnique_11_12_05(module, false));
        Include(new SDS_AnaestheticTechnique_11_12_52(module, false));
        Include(new SDS_AnaestheticTechnique_11_12_51(module, false));
        Include(new SDS_AnaestheticTechnique_11_12_10(module, false));
        // Both rules below are also created, as separate instances, in the Anaesthetist,
        // EpisodeStartDate, InterventionCode and StatusAttribute sets.
        Include(new SDS_ON_Anaesthetist_11_11_16(module, false));
        Include(new SDS_MB_Anaesthetist_11_11_16(module, false));
    }
}

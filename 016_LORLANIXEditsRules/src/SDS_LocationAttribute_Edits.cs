/*
 * Passes seventeen rule objects, built from the caller's module, to Include in the order written.
 * Four intervention and attribute rules take false, then five JointIdentifier and eight Side rules
 * take true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_LocationAttribute_Edits : cEdits
{
    public SDS_LocationAttribute_Edits(IModule module)
    {
        Include(new SDS_MainInterventionCode_11_02_59(module, false));
        Include(new SDS_InterventionAttributeLocation_11_04_05(module, false));
        Include(new SDS_InterventionAttributeStatus_11_03_32_A(module, false));
        Include(new SDS_InterventionAttributeLocation_11_04_33(module, false));
        // JointIdentifier_20_01_05_B, which the InterventionCode and StatusAttribute sets place
        // before C, is not created here, so the list starts at C.
        Include(new SDS_JointIdentifier_20_01_05_C(module, true));
        Include(new SDS_JointIdentifier_20_01_05_D(module, true));
        Include(new SDS_JointIdentifier_20_01_05_E(module, true));
        Include(new SDS_JointIdentifier_20_01_05_F(module, true));
        Include(new SDS_JointIdentifier_20_01_05_G(module, true));
        Include(new SDS_Side_20_02_05_B(module, true));
        Include(new SDS_Side_20_02_05_C(module, true));
        Include(new SDS_Side_20_02_05_D(module, true));
        Include(new SDS_Side_20_02_05_E(module, true));
        Include(new SDS_Side_20_02_05_F(module, true));
        Include(new SDS_Side_20_02_05_G(module, true));
        Include(new SDS_Side_20_02_16_A(module, true));
        Include(new SDS_Side_20_02_16_B(module, true));
    }
}

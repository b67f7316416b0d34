/*
 * Groups ten edits. Three gender checks and a patient service check are built with false, and then
 * two DiagnosisCode_10_02_52 and four InterventionCode_11_02_51 variants are built with true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_Gender_Edits : cEdits
{
    public SDS_Gender_Edits(IModule module)
    {
        Include(new SDS_Gender_03_04_05_A(module, false));
        Include(new SDS_Gender_03_04_51(module, false));
        Include(new SDS_Gender_03_04_05_B(module, false));
        Include(new SDS_PatientService_07_01_51(module, false));
        Include(new SDS_DiagnosisCode_10_02_52_A(module, true));
        Include(new SDS_DiagnosisCode_10_02_52_B(module, true));
        Include(new SDS_InterventionCode_11_02_51_A(module, true));
        Include(new SDS_InterventionCode_11_02_51_B(module, true));
        Include(new SDS_InterventionCode_11_02_51_C(module, true));
        Include(new SDS_InterventionCode_11_02_51_D(module, true));
    }
}

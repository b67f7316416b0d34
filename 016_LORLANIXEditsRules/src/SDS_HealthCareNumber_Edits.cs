/*
 * Passes 23 edits to Include, all built with false. They cover HealthCareNumber 03_01_16 and
 * 03_01_05 A to D, a 03_01_52 edit for each listed prefix and the admit-category check. They also
 * include the ON, MB and BC 03_01 checks and HCNVersion_ZENNEVIK_0_1.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Note 03-01 HCN - Health Care Number
/// </summary>
public class SDS_HealthCareNumber_Edits : cEdits
{
    public SDS_HealthCareNumber_Edits(IModule module)
    {
        // Of this group and the two HCN groups SDS_HCNProvince_Edits and SDS_HCNVersion_Edits,
        // only this one lists 03_01_16 and 03_01_05 B, C and D. Each other member also sits in one
        // of those two groups.
        Include(new SDS_HealthCareNumber_03_01_16(module, false));
        Include(new SDS_HealthCareNumber_03_01_05_A(module, false));
        Include(new SDS_HealthCareNumber_03_01_05_B(module, false));
        Include(new SDS_HealthCareNumber_03_01_05_C(module, false));
        Include(new SDS_HealthCareNumberNT_03_01_52(module, false));
        Include(new SDS_HealthCareNumberPE_03_01_52(module, false));
        Include(new SDS_HealthCareNumberNL_03_01_52(module, false));
        Include(new SDS_HealthCareNumberQC_03_01_52(module, false));
        Include(new SDS_HealthCareNumberNS_03_01_52(module, false));
        Include(new SDS_HealthCareNumberNB_SK_AB_03_01_52(module, false));
        Include(new SDS_HealthCareNumberON_03_01_52(module, false));
        Include(new SDS_HealthCareNumberBC_03_01_52(module, false));
        Include(new SDS_HealthCareNumberYT_NU_03_01_52(module, false));
        Include(new SDS_HealthCareNumberMB_03_01_52(module, false));
        Include(new SDS_HealthCareNumberCA_03_01_52(module, false));
        Include(new SDS_HealthCareNumber_03_01_05_D(module, false));
        // SDS_HealthCareNumber_AdmitCategory is also part of SDS_HCNProvince_Edits and
        // SDS_InstitutionNumber_Edits.
        Include(new SDS_HealthCareNumber_AdmitCategory(module, false));
        Include(new SDS_ON_HealthCareNumber_03_01_09_A(module, false));
        Include(new SDS_ON_HealthCareNumber_03_01_09_B(module, false));
        Include(new SDS_MB_HealthCareNumber_03_01_XX(module, false));
        Include(new SDS_BC_HealthCareNumber_03_01_09_A(module, false));
        Include(new SDS_BC_HealthCareNumber_03_01_09_B(module, false));
        // HCNVersion_ZENNEVIK_0_1 is also run by SDS_HCNVersion_Edits and
        // SDS_InstitutionNumber_Edits, so it appears in three groups, each with its own instance.
        Include(new SDS_HCNVersion_ZENNEVIK_0_1(module, false));
    }
}

/*
 * Passes 22 edits to Include, all built with false. They cover the general HealthCareNumber
 * checks, one 03_01_52 edit for each listed prefix and the admit-category check. They also include
 * both ProvinceIssuingHCN edits, ResponsibilityForPayment B and C, and the ON, MB and BC 03_01
 * checks.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_HCNProvince_Edits : cEdits
{
    public SDS_HCNProvince_Edits(IModule module)
    {
        Include(new SDS_HealthCareNumber_03_01_05_A(module, false));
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
        Include(new SDS_HealthCareNumber_AdmitCategory(module, false));
        // ProvinceIssuingHCN and the two ResponsibilityForPayment edits are what this group adds
        // beyond SDS_HealthCareNumber_Edits. B and C also appear in
        // SDS_ResponsibleForPayment_Edits.
        Include(new SDS_ProvinceIssuingHCN_03_05_16(module, false));
        Include(new SDS_ProvinceIssuingHCN_03_05_05(module, false));
        Include(new SDS_ResponsibilityForPayment_03_06_05_B(module, false));
        Include(new SDS_ResponsibilityForPayment_03_06_05_C(module, false));
        // The ON, MB and BC 03_01 edits below are shared with SDS_HCNVersion_Edits, except
        // ON_03_01_09_B.
        Include(new SDS_ON_HealthCareNumber_03_01_09_A(module, false));
        Include(new SDS_ON_HealthCareNumber_03_01_09_B(module, false));
        Include(new SDS_MB_HealthCareNumber_03_01_XX(module, false));
        Include(new SDS_BC_HealthCareNumber_03_01_09_A(module, false));
        Include(new SDS_BC_HealthCareNumber_03_01_09_B(module, false));
    }
}

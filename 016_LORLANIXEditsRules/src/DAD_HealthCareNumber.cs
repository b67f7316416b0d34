/*
 * Defines three cEdits sets of health care number checks. Each set is filled in its constructor by
 * passing new rule instances to Include. Every rule here is built with the caller's module and
 * false. DAD_HealthCareNumber_Edits is the broadest set. DAD_HCNVersion_Edits holds a subset of
 * its code-specific rules plus the ZENNEVIK version rule. DAD_HCNProvince_Edits joins the
 * _03_01_52 rules with issuing-province and payment rules. A type listed in more than one set gets
 * a fresh instance in each constructor, so the sets share only the module reference.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This set starts with a general rule and the _03_01_05 variants. Then come one _03_01_52 rule
    /// per two-letter code group, the admit-category rule, the _03_01_09, _03_01_06 and _03_01_54
    /// code-specific rules, and finally the version rule.
    /// </summary>
    public class DAD_HealthCareNumber_Edits : cEdits
    {
        public DAD_HealthCareNumber_Edits(IModule module)
        {
            // The _03_01_16 rule reaches Include before any of the _03_01_05 or code-specific
            // rules.
            Include(new DAD_HealthCareNumber_03_01_16(module, false));

            Include(new DAD_HealthCareNumber_03_01_05_A(module, false));
            Include(new DAD_HealthCareNumber_03_01_05_B(module, false));
            Include(new DAD_HealthCareNumber_03_01_05_C(module, false));
            // There is one _03_01_52 rule per code group; NB_SK_AB and YT_NU each cover several
            // codes in a single class, and CA sits at the end of the run.
            Include(new DAD_HealthCareNumberNT_03_01_52(module, false));
            Include(new DAD_HealthCareNumberPE_03_01_52(module, false));
            Include(new DAD_HealthCareNumberNL_03_01_52(module, false));
            Include(new DAD_HealthCareNumberQC_03_01_52(module, false));
            Include(new DAD_HealthCareNumberNS_03_01_52(module, false));
            Include(new DAD_HealthCareNumberNB_SK_AB_03_01_52(module, false));
            Include(new DAD_HealthCareNumberON_03_01_52(module, false));
            Include(new DAD_HealthCareNumberBC_03_01_52(module, false));
            Include(new DAD_HealthCareNumberYT_NU_03_01_52(module, false));
            Include(new DAD_HealthCareNumberMB_03_01_52(module, false));
            Include(new DAD_HealthCareNumberCA_03_01_52(module, false));
            // _03_01_05_D is listed after the _03_01_52 rules, not with the A to C variants at the
            // top.
            Include(new DAD_HealthCareNumber_03_01_05_D(module, false));
            Include(new DAD_HealthCareNumber_AdmitCategory(module, false));
            // Most of these code-specific types also appear in DAD_HCNVersion_Edits,
            // DAD_HCNProvince_Edits or DAD_InstitutionNumber_Edits, and each of those constructors
            // builds its own instances.
            Include(new DAD_ON_HealthCareNumber_03_01_09_A(module, false));
            Include(new DAD_ON_HealthCareNumber_03_01_09_B(module, false));
            Include(new DAD_MB_HealthCareNumber_03_01_XX(module, false));
            Include(new DAD_BC_HealthCareNumber_03_01_09_A(module, false));
            Include(new DAD_BC_HealthCareNumber_03_01_09_B(module, false));
            Include(new DAD_BC_HealthCareNumber_03_01_09_B_2015(module, false));
            Include(new DAD_PE_HealthCareNumber_03_01_09(module, false));
            Include(new DAD_PE_HealthCareNumber_03_01_54(module, false));
            Include(new DAD_NL_HealthCareNumber_03_01_06(module, false));
            Include(new DAD_NS_HealthCareNumber_03_01_09_A(module, false));
            Include(new DAD_NS_HealthCareNumber_03_01_09_B(module, false));
            Include(new DAD_SK_HealthCareNumber_03_01_09(module, false));
            Include(new DAD_YT_HealthCareNumber_03_01_06(module, false));
            Include(new DAD_SK_HealthCareNumber_03_01_09(module, false));
            Include(new DAD_NT_HealthCareNumber_03_01_06(module, false));
            // The ZENNEVIK version rule is the last rule this constructor hands to Include, as it
            // is in DAD_HCNVersion_Edits.
            Include(new DAD_HCNVersion_ZENNEVIK_0_1(module, false));
        }
    }

    /// <summary>
    /// This set holds only seven code-specific rules and the ZENNEVIK version rule. It has none of
    /// the general _03_01_05 or _03_01_52 rules, and every type in it is also in
    /// DAD_HealthCareNumber_Edits.
    /// </summary>
    public class DAD_HCNVersion_Edits : cEdits
    {
        public DAD_HCNVersion_Edits(IModule module)
        {
            // ON
            Include(new DAD_ON_HealthCareNumber_03_01_09_A(module, false));
            // The MB rule sits under the ON comment but is its own type with an _XX suffix.
            Include(new DAD_MB_HealthCareNumber_03_01_XX(module, false));
            // BC
            Include(new DAD_BC_HealthCareNumber_03_01_09_A(module, false));
            Include(new DAD_BC_HealthCareNumber_03_01_09_B(module, false));
            Include(new DAD_BC_HealthCareNumber_03_01_09_B_2015(module, false));
            // PE
            Include(new DAD_PE_HealthCareNumber_03_01_09(module, false));
            // NS
            Include(new DAD_NS_HealthCareNumber_03_01_09_A(module, false));
            Include(new DAD_HCNVersion_ZENNEVIK_0_1(module, false));
        }
    }

    /// <summary>
    /// This set joins the _03_01_05_A and _03_01_52 rules with the admit-category, issuing-province
    /// and payment-responsibility rules. It then appends code-specific health care number rules
    /// that are also built in DAD_HealthCareNumber_Edits.
    /// </summary>
    public class DAD_HCNProvince_Edits : cEdits
    {
        public DAD_HCNProvince_Edits(IModule module)
        {
            Include(new DAD_HealthCareNumber_03_01_05_A(module, false));
            Include(new DAD_HealthCareNumberNT_03_01_52(module, false));
            Include(new DAD_HealthCareNumberPE_03_01_52(module, false));
            Include(new DAD_HealthCareNumberNL_03_01_52(module, false));
            Include(new DAD_HealthCareNumberQC_03_01_52(module, false));
            Include(new DAD_HealthCareNumberNS_03_01_52(module, false));
            Include(new DAD_HealthCareNumberNB_SK_AB_03_01_52(module, false));
            Include(new DAD_HealthCareNumberON_03_01_52(module, false));
            Include(new DAD_HealthCareNumberBC_03_01_52(module, false));
            Include(new DAD_HealthCareNumberYT_NU_03_01_52(module, false));
            Include(new DAD_HealthCareNumberMB_03_01_52(module, false));
            Include(new DAD_HealthCareNumberCA_03_01_52(module, false));
            Include(new DAD_HealthCareNumber_AdmitCategory(module, false));
            // The issuing-province _03_05_16 rule is passed before _03_05_05; the institution set
            // includes only _03_05_05.
            Include(new DAD_ProvinceIssuingHCN_03_05_16(module, false));
            Include(new DAD_ProvinceIssuingHCN_03_05_05(module, false));
            Include(new DAD_ResponsibilityForPayment_03_06_05_B(module, false));//TE16140026
            Include(new DAD_ResponsibilityForPayment_03_06_05_C(module, false));//TE16140026

//LORLANIX additions
Include(new DAD_ON_HealthCareNumber_03_01_09_A(module, false));
Include(new DAD_ON_HealthCareNumber_03_01_09_B(module, false));
Include(new DAD_MB_HealthCareNumber_03_01_XX(module, false));
Include(new DAD_BC_HealthCareNumber_03_01_09_A(module, false));
Include(new DAD_BC_HealthCareNumber_03_01_09_B(module, false));
// The SK payment-responsibility rule is placed among the appended health care number rules, not
// beside the B and C payment rules above. DAD_ResponsibleForPayment_Edits also builds its own
// instance of it.
Include(new DAD_SK_ResponsibilityForPayment_03_06_05(module, false));   //TE16100025
Include(new DAD_BC_HealthCareNumber_03_01_09_B_2015(module, false));
Include(new DAD_PE_HealthCareNumber_03_01_09(module, false));
Include(new DAD_PE_HealthCareNumber_03_01_54(module, false));
Include(new DAD_NL_HealthCareNumber_03_01_06(module, false));
Include(new DAD_NS_HealthCareNumber_03_01_09_A(module, false));
Include(new DAD_NS_HealthCareNumber_03_01_09_B(module, false));
Include(new DAD_SK_HealthCareNumber_03_01_09(module, false));
Include(new DAD_YT_HealthCareNumber_03_01_06(module, false)); //TE17170050
Include(new DAD_SK_HealthCareNumber_03_01_09(module, false)); 
Include(new DAD_NT_HealthCareNumber_03_01_06(module, false));
        }
    }
}

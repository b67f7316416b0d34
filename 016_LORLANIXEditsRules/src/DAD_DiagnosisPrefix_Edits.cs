using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Diagnosis Prefix Edits 
    /// </summary>
    public class DAD_DiagnosisPrefix_Edits : cEdits
    {
        public DAD_DiagnosisPrefix_Edits(IModule module)
        {
            // The prefix rules are interleaved: 05_B and 05_C each come after a group of numbered
            // prefix rules instead of next to 05_A.
            Include(new DAD_DiagnosisPrefix_10_01_05_A(module, false));//Diag prefix value is invalid or missing
            Include(new DAD_DiagnosisPrefix_10_01_08(module, false));//Invalid prefix and date of birth combination
            Include(new DAD_DiagnosisPrefix_10_01_51(module, false));//Diag prefix value should be 3
            Include(new DAD_DiagnosisPrefix_10_01_52(module, false));//Diag prefix value should be 5
            Include(new DAD_DiagnosisPrefix_10_01_05_B(module, false));//value is invalid or missing
            Include(new DAD_DiagnosisPrefix_10_01_53(module, false));//Prefix should be 3
            Include(new DAD_DiagnosisPrefix_10_01_54(module, false));//Not a valid prefix
            Include(new DAD_DiagnosisPrefix_10_01_55(module, false));//Prefix should be 5
            Include(new DAD_DiagnosisPrefix_10_01_05_C(module, false));//value is invalid or missing

            // This diagnosis type rule is the only type check in this list, and it precedes the
            // intervention rules.
            Include(new DAD_DiagnosisType_10_04_53_A(module, false));// invalid or missing

            // The intervention code rules are passed true, while the rest of this list is passed
            // false.
            Include(new DAD_InterventionCode_11_02_16(module, true));//Code not recognized by CIHI, Code not valid at Interv. Date, Invalid ICD-10-CA code,Invalid structure of code or ICD-10-CA qualifier excluded,CCI code
            Include(new DAD_InterventionCode_11_02_16_A(module, true));//Code not recognized by CIHI, Code not valid at Interv. Date, Invalid ICD-10-CA code,Invalid structure of code or ICD-10-CA qualifier excluded
            Include(new DAD_InterventionCode_11_02_16_B(module, true));//CCI code not found in table

            // The reference table checks W, X and Y are placed after the intervention rules. The
            // prefix rule 05_D is placed between W and X.
            Include(new DAD_DiagnosisCode_10_02_16_W(module, false));//Diagnosis code not in CIHI reference
            Include(new DAD_DiagnosisPrefix_10_01_05_D(module, false));//Diag prefix value is invalid or missing - NACRS Edit
            Include(new DAD_DiagnosisCode_10_02_16_X(module, false));//Diagnosis code not in CIHI reference - NACRS Edit
            Include(new DAD_DiagnosisCode_10_02_16_Y(module, false));//Diagnosis code not in CIHI reference - NACRS Edit

        }
    }
}

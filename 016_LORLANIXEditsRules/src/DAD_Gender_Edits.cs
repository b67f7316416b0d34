/*
 * Builds the gender-related edit set in the constructor. Every rule gets the same module that was
 * passed in. The first four rules get false as their second argument. The six diagnosis and
 * intervention rules after the comment get true, so the flag follows the comment's grouping.
 */
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.EditsRules
{
    public class DAD_Gender_Edits : cEdits
    {
        public DAD_Gender_Edits(IModule module)
        {
            Include(new DAD_Gender_03_04_05_A(module, false));
            // Gender from 16
            Include(new DAD_Gender_03_04_51(module, false));
            Include(new DAD_Gender_03_04_05_B(module, false));
            Include(new DAD_PatientService_07_01_51(module, false));
            //Diagnosis and Intervention
            Include(new DAD_DiagnosisCode_10_02_52_A(module, true));
            Include(new DAD_DiagnosisCode_10_02_52_B(module, true));
            Include(new DAD_InterventionCode_11_02_51_A(module, true));
            Include(new DAD_InterventionCode_11_02_51_B(module, true));
            Include(new DAD_InterventionCode_11_02_51_C(module, true));
            Include(new DAD_InterventionCode_11_02_51_D(module, true));
        }
    }
}

/*
 * Builds the cEdits group named for AbstractType by creating one rule object per Include call,
 * each constructed with the module this constructor receives. Every group in these files builds
 * its own instances, so a rule listed in several groups is created once per group that is
 * constructed.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AbstractType_Edits : cEdits
    {
        public MADE_DAD_AbstractType_Edits(IModule module)
        {
            // All six M01_60 variants, A to F, are listed here. D and E also appear in the
            // DiagnosisCode and PatientService groups, and F appears in AdmitCategory.
            Include(new MADE_DAD_AbstractType_M01_60_A(module));
            Include(new MADE_DAD_AbstractType_M01_60_B(module));
            Include(new MADE_DAD_AbstractType_M01_60_C(module));
            Include(new MADE_DAD_AbstractType_M01_60_D(module));
            Include(new MADE_DAD_AbstractType_M01_60_E(module));
            Include(new MADE_DAD_AbstractType_M01_60_F(module));
            // From here on every rule is a B variant except HealthCareNumber_M03_01. The four M18
            // B rules are the same four that the Gender group lists.
            Include(new MADE_DAD_SmokingQuitDate_M18_68_B(module));
            Include(new MADE_DAD_AlcoholDuringPregnancy_M18_69_B(module));
            Include(new MADE_DAD_RoutineCare_M30_61_B(module));
            Include(new MADE_DAD_FreeFlowOxygen_M30_62_B(module));
            Include(new MADE_DAD_BagVentilation_M30_63_B(module));
            Include(new MADE_DAD_Intubation_M30_64_B(module));
            Include(new MADE_DAD_MedicationsAdministered_M30_65_B(module));
            Include(new MADE_DAD_NarconMaloxone_M30_66_B(module));
            Include(new MADE_DAD_ChestCompressions_M30_67_B(module));
            Include(new MADE_DAD_Feeding_M30_68_B(module));
            Include(new MADE_DAD_Meconium_M30_69_B(module));
            Include(new MADE_DAD_Apgar1Min_M30_70_B(module));
            Include(new MADE_DAD_Apgar5Min_M30_71_B(module));
            Include(new MADE_DAD_Gestation_M30_72_B(module));
            Include(new MADE_DAD_MotherPHIN_M30_73_B(module));
            Include(new MADE_DAD_Position_M30_74_B(module));
            Include(new MADE_DAD_Presentation_M30_75_B(module));
            Include(new MADE_DAD_HealthCareNumber_M03_01(module));
            Include(new MADE_DAD_SmokingPregnancy_M18_67_B(module));
            Include(new MADE_DAD_AlcoholQuitDate_M18_80_B(module));
        }
    }
}

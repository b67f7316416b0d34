/*
 * Builds the PatientService cEdits group, the longest list in these files at thirty-five rules,
 * constructing each rule with the received module. Apart from AbstractType D and E, every rule it
 * lists is a B variant from the M15, M18 or M30 families.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PatientService_Edits : cEdits
    {
        public MADE_DAD_PatientService_Edits(IModule module)
        {
            // AbstractType D and E are the same pair that the DiagnosisCode group lists.
            Include(new MADE_DAD_AbstractType_M01_60_D(module));
            Include(new MADE_DAD_AbstractType_M01_60_E(module));
            Include(new MADE_DAD_Elopements_M15_60_B(module));
            Include(new MADE_DAD_LeaveCertificates_M15_61_B(module));
            // The M18 B rules follow in ascending number from M18_61 to M18_77. The M18_79, M18_67
            // and M18_80 B rules come after the M30 block.
            Include(new MADE_DAD_DateFirstPrenatalVisit_M18_61_B(module));
            Include(new MADE_DAD_NumberPrenatalVisits_M18_62_B(module));
            Include(new MADE_DAD_Gravida_M18_63_B(module));
            Include(new MADE_DAD_Para_M18_64_B(module));
            Include(new MADE_DAD_NewbornWeight_M18_65_B(module));
            Include(new MADE_DAD_SmokingQuitDate_M18_68_B(module));
            Include(new MADE_DAD_AlcoholDuringPregnancy_M18_69_B(module));
            Include(new MADE_DAD_PreConceptionalFolicAcid_M18_72_B(module));
            Include(new MADE_DAD_PostConceptionalFolicAcid_M18_73_B(module));
            Include(new MADE_DAD_StartFirstStageDate_M18_74_B(module));
            Include(new MADE_DAD_StartFirstStageTime_M18_75_B(module));
            Include(new MADE_DAD_StartSecondStageDate_M18_76_B(module));
            Include(new MADE_DAD_StartSecondStageTime_M18_77_B(module));
            // Every M30 field from 61 to 75 contributes its B rule here, the same fifteen rules
            // the AbstractType group lists.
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
            Include(new MADE_DAD_DeliveryDate_M18_79_B(module));
            Include(new MADE_DAD_SmokingPregnancy_M18_67_B(module));
            Include(new MADE_DAD_AlcoholQuitDate_M18_80_B(module));
        }
    }
}

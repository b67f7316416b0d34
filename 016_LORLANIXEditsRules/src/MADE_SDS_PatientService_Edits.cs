/*
 * Builds one wide edit set from rules that also belong to the field-level sets elsewhere in this
 * namespace. Apart from the two abstract type rules, every rule passed to Include here is a _B
 * variant. Each is created new for the given module with false as second argument, so these
 * instances are separate from those in the field sets.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PatientService_Edits : cEdits
    {
        public MADE_SDS_PatientService_Edits(IModule module)
        {
            // The same two abstract type rules, D and E, open the diagnosis code set.
            Include(new MADE_SDS_AbstractType_M01_60_D(module, false));
            Include(new MADE_SDS_AbstractType_M01_60_E(module, false));

            // B variants of the elopement and leave certificate rules.
            Include(new MADE_SDS_Elopements_M15_60_B(module, false));
            Include(new MADE_SDS_LeaveCertificates_M15_61_B(module, false));

            // M18
            Include(new MADE_SDS_DateFirstPrenatalVisit_M18_61_B(module, false));
            Include(new MADE_SDS_NumberPrenatalVisits_M18_62_B(module, false));
            Include(new MADE_SDS_Gravida_M18_63_B(module, false));
            Include(new MADE_SDS_Para_M18_64_B(module, false));
            Include(new MADE_SDS_NewbornWeight_M18_65_B(module, false));
            Include(new MADE_SDS_SmokingQuitDate_M18_68_B(module, false));
            Include(new MADE_SDS_AlcoholDuringPregnancy_M18_69_B(module, false));
            Include(new MADE_SDS_PreConceptionalFolicAcid_M18_72_B(module, false));
            Include(new MADE_SDS_PostConceptionalFolicAcid_M18_73_B(module, false));
            Include(new MADE_SDS_StartFirstStageDate_M18_74_B(module, false));
            Include(new MADE_SDS_StartFirstStageTime_M18_75_B(module, false));
            Include(new MADE_SDS_StartSecondStageDate_M18_76_B(module, false));
            Include(new MADE_SDS_StartSecondStageTime_M18_77_B(module, false));

            // M30
            Include(new MADE_SDS_RoutineCare_M30_61_B(module, false));
            Include(new MADE_SDS_FreeFlowOxygen_M30_62_B(module, false));
            Include(new MADE_SDS_BagVentilation_M30_63_B(module, false));
            Include(new MADE_SDS_Intubation_M30_64_B(module, false));
            Include(new MADE_SDS_MedicationsAdministered_M30_65_B(module, false));
            Include(new MADE_SDS_NarconMaloxone_M30_66_B(module, false));
            Include(new MADE_SDS_ChestCompressions_M30_67_B(module, false));
            Include(new MADE_SDS_Feeding_M30_68_B(module, false));
            Include(new MADE_SDS_Meconium_M30_69_B(module, false));
            Include(new MADE_SDS_Apgar1Min_M30_70_B(module, false));
            Include(new MADE_SDS_Apgar5Min_M30_71_B(module, false));
            Include(new MADE_SDS_Gestation_M30_72_B(module, false));
            Include(new MADE_SDS_MotherPHIN_M30_73_B(module, false));
            Include(new MADE_SDS_Position_M30_74_B(module, false));
            Include(new MADE_SDS_Presentation_M30_75_B(module, false));

            // The delivery date rule and the smoking and alcohol rules come after the M30 block,
            // though they carry M18 codes.
            Include(new MADE_SDS_DeliveryDate_M18_79_B(module, false));

            Include(new MADE_SDS_SmokingPregnancy_M18_67_B(module, false));
            Include(new MADE_SDS_AlcoholQuitDate_M18_80_B(module, false));
        }
    }
}

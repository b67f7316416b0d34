/*
 * Builds the EntryCode cEdits group by creating each rule with the received module and passing it
 * to Include. Besides the AbstractType, ER arrival and chart number rules, it lists the B and C
 * variants of the M30_61 to M30_75 rules, thirty-three rules in all.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_EntryCode_Edits : cEdits
    {
        public MADE_DAD_EntryCode_Edits(IModule module)
        {
            // The B variants of AbstractType M01_60, ArrivalDateER and ArrivalTimeER are the only
            // rules from those three families listed here.
            Include(new MADE_DAD_AbstractType_M01_60_B(module));
            Include(new MADE_DAD_ArrivalDateER_M04_61_B(module));
            Include(new MADE_DAD_ArrivalTimeER_M04_62_B(module));
            // From here on, rules come in B and C pairs for each M30 field. The B halves also
            // appear in both the AbstractType and PatientService groups.
            Include(new MADE_DAD_RoutineCare_M30_61_B(module));
            Include(new MADE_DAD_RoutineCare_M30_61_C(module));
            Include(new MADE_DAD_FreeFlowOxygen_M30_62_B(module));
            Include(new MADE_DAD_FreeFlowOxygen_M30_62_C(module));
            Include(new MADE_DAD_BagVentilation_M30_63_B(module));
            Include(new MADE_DAD_BagVentilation_M30_63_C(module));
            Include(new MADE_DAD_Intubation_M30_64_B(module));
            Include(new MADE_DAD_Intubation_M30_64_C(module));
            Include(new MADE_DAD_MedicationsAdministered_M30_65_B(module));
            Include(new MADE_DAD_MedicationsAdministered_M30_65_C(module));
            Include(new MADE_DAD_NarconMaloxone_M30_66_B(module));
            Include(new MADE_DAD_NarconMaloxone_M30_66_C(module));
            Include(new MADE_DAD_ChestCompressions_M30_67_B(module));
            Include(new MADE_DAD_ChestCompressions_M30_67_C(module));
            Include(new MADE_DAD_Feeding_M30_68_B(module));
            Include(new MADE_DAD_Feeding_M30_68_C(module));
            Include(new MADE_DAD_Meconium_M30_69_B(module));
            Include(new MADE_DAD_Meconium_M30_69_C(module));
            Include(new MADE_DAD_Apgar1Min_M30_70_B(module));
            Include(new MADE_DAD_Apgar1Min_M30_70_C(module));
            Include(new MADE_DAD_Apgar5Min_M30_71_B(module));
            Include(new MADE_DAD_Apgar5Min_M30_71_C(module));
            Include(new MADE_DAD_Gestation_M30_72_B(module));
            Include(new MADE_DAD_Gestation_M30_72_C(module));
            // MotherPHIN_M30_73 is the one M30 field in this list with a B rule and no C rule.
            Include(new MADE_DAD_MotherPHIN_M30_73_B(module));
            Include(new MADE_DAD_Position_M30_74_B(module));
            Include(new MADE_DAD_Position_M30_74_C(module));
            Include(new MADE_DAD_Presentation_M30_75_B(module));
            Include(new MADE_DAD_Presentation_M30_75_C(module));
            // ChartNumber_01_09 is constructed last and, like every other rule here, takes only
            // the module.
            Include(new MADE_DAD_ChartNumber_01_09(module));
        }
    }
}

/*
 * Defines thirteen edit sets, each filling itself in its constructor by passing new rule objects
 * to Include. Six of them, from free-flow oxygen to chest compressions, begin with routine care
 * rules D, E and F before their own A, B and C rules. Counting the routine care set itself, each
 * of those three routine care rule classes is therefore instantiated seven times. The remaining
 * sets hold only their field's own variants.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Takes all six M30_61 variants, A to F; D, E and F are the ones the six sets below reuse.
    /// </summary>
    public class MADE_SDS_RoutineCare_Edits : cEdits
    {
        public MADE_SDS_RoutineCare_Edits(IModule module)
        {
            Include(new MADE_SDS_RoutineCare_M30_61_A(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_B(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_C(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_D(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_E(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_F(module, false));
        }
    }

    public class MADE_SDS_FreeFlowOxygen_Edits : cEdits
    {
        public MADE_SDS_FreeFlowOxygen_Edits(IModule module)
        {
            // Routine care D, E and F come first, the same trio that opens each of the next five
            // sets.
            Include(new MADE_SDS_RoutineCare_M30_61_D(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_E(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_F(module, false));
            // The free-flow oxygen rules proper, M30_62 A to C.
            Include(new MADE_SDS_FreeFlowOxygen_M30_62_A(module, false));
            Include(new MADE_SDS_FreeFlowOxygen_M30_62_B(module, false));
            Include(new MADE_SDS_FreeFlowOxygen_M30_62_C(module, false));
        }
    }

    /// <summary>
    /// Same layout as the free-flow oxygen set: the routine care trio, then the M30_63 rules.
    /// </summary>
    public class MADE_SDS_BagVentilation_Edits : cEdits
    {
        public MADE_SDS_BagVentilation_Edits(IModule module)
        {
            Include(new MADE_SDS_RoutineCare_M30_61_D(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_E(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_F(module, false));
            Include(new MADE_SDS_BagVentilation_M30_63_A(module, false));
            Include(new MADE_SDS_BagVentilation_M30_63_B(module, false));
            Include(new MADE_SDS_BagVentilation_M30_63_C(module, false));
        }
    }

    /// <summary>
    /// Same layout, with the M30_64 intubation rules after the routine care trio.
    /// </summary>
    public class MADE_SDS_IntubationNotMeconium_Edits : cEdits
    {
        public MADE_SDS_IntubationNotMeconium_Edits(IModule module)
        {
            Include(new MADE_SDS_RoutineCare_M30_61_D(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_E(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_F(module, false));
            Include(new MADE_SDS_Intubation_M30_64_A(module, false));
            Include(new MADE_SDS_Intubation_M30_64_B(module, false));
            Include(new MADE_SDS_Intubation_M30_64_C(module, false));
        }
    }

    /// <summary>
    /// Same layout, ending with the M30_65 medication rules.
    /// </summary>
    public class MADE_SDS_MedicationResuscitation_Edits : cEdits
    {
        public MADE_SDS_MedicationResuscitation_Edits(IModule module)
        {
            Include(new MADE_SDS_RoutineCare_M30_61_D(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_E(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_F(module, false));
            Include(new MADE_SDS_MedicationsAdministered_M30_65_A(module, false));
            Include(new MADE_SDS_MedicationsAdministered_M30_65_B(module, false));
            Include(new MADE_SDS_MedicationsAdministered_M30_65_C(module, false));
        }
    }

    /// <summary>
    /// Same layout, ending with the M30_66 rules.
    /// </summary>
    public class MADE_SDS_NarconMaloxone_Edits : cEdits
    {
        public MADE_SDS_NarconMaloxone_Edits(IModule module)
        {
            Include(new MADE_SDS_RoutineCare_M30_61_D(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_E(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_F(module, false));
            Include(new MADE_SDS_NarconMaloxone_M30_66_A(module, false));
            Include(new MADE_SDS_NarconMaloxone_M30_66_B(module, false));
            Include(new MADE_SDS_NarconMaloxone_M30_66_C(module, false));
        }
    }

    /// <summary>
    /// Last set with this layout, ending with the M30_67 chest compression rules.
    /// </summary>
    public class MADE_SDS_ChestCompressions_Edits : cEdits
    {
        public MADE_SDS_ChestCompressions_Edits(IModule module)
        {
            Include(new MADE_SDS_RoutineCare_M30_61_D(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_E(module, false));
            Include(new MADE_SDS_RoutineCare_M30_61_F(module, false));
            Include(new MADE_SDS_ChestCompressions_M30_67_A(module, false));
            Include(new MADE_SDS_ChestCompressions_M30_67_B(module, false));
            Include(new MADE_SDS_ChestCompressions_M30_67_C(module, false));
        }
    }

    /// <summary>
    /// From here on the sets carry no routine care rules; this one holds the M30_68 feeding rules A
    /// to C.
    /// </summary>
    public class MADE_SDS_Feeding_Edits : cEdits
    {
        public MADE_SDS_Feeding_Edits(IModule module)
        {
            Include(new MADE_SDS_Feeding_M30_68_A(module, false));
            Include(new MADE_SDS_Feeding_M30_68_B(module, false));
            Include(new MADE_SDS_Feeding_M30_68_C(module, false));
        }
    }

    /// <summary>
    /// Holds only the M30_69 meconium rules A to C.
    /// </summary>
    public class MADE_SDS_Meconium_Edits : cEdits
    {
        public MADE_SDS_Meconium_Edits(IModule module)
        {
            Include(new MADE_SDS_Meconium_M30_69_A(module, false));
            Include(new MADE_SDS_Meconium_M30_69_B(module, false));
            Include(new MADE_SDS_Meconium_M30_69_C(module, false));
        }
    }

    /// <summary>
    /// Holds the M30_70 one-minute Apgar rules A to C.
    /// </summary>
    public class MADE_SDS_Apgar1Min_Edits : cEdits
    {
        public MADE_SDS_Apgar1Min_Edits(IModule module)
        {
            Include(new MADE_SDS_Apgar1Min_M30_70_A(module, false));
            Include(new MADE_SDS_Apgar1Min_M30_70_B(module, false));
            Include(new MADE_SDS_Apgar1Min_M30_70_C(module, false));
        }
    }

    /// <summary>
    /// Holds the M30_71 five-minute Apgar rules A to C.
    /// </summary>
    public class MADE_SDS_Apgar5Min_Edits : cEdits
    {
        public MADE_SDS_Apgar5Min_Edits(IModule module)
        {
            Include(new MADE_SDS_Apgar5Min_M30_71_A(module, false));
            Include(new MADE_SDS_Apgar5Min_M30_71_B(module, false));
            Include(new MADE_SDS_Apgar5Min_M30_71_C(module, false));
        }
    }

    /// <summary>
    /// Holds the M30_72 gestation rules; the weight set also builds C.
    /// </summary>
    public class MADE_SDS_Gestation_Edits : cEdits
    {
        public MADE_SDS_Gestation_Edits(IModule module)
        {
            Include(new MADE_SDS_Gestation_M30_72_A(module, false));
            Include(new MADE_SDS_Gestation_M30_72_B(module, false));
            Include(new MADE_SDS_Gestation_M30_72_C(module, false));
        }
    }

    /// <summary>
    /// Holds only A and B of M30_73, the one set in this file with two rules.
    /// </summary>
    public class MADE_SDS_MotherPHIN_Edits : cEdits
    {
        public MADE_SDS_MotherPHIN_Edits(IModule module)
        {
            Include(new MADE_SDS_MotherPHIN_M30_73_A(module, false));
            Include(new MADE_SDS_MotherPHIN_M30_73_B(module, false));
        }
    }
}

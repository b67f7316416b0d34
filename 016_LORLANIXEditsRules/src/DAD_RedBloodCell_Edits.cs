/*
 * Builds the red-blood-cell edit set from the blood-area rule, transfusion-indicator rules A and
 * B, and the red-blood-cells rule. Each is new and given the same module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_RedBloodCell_Edits : cEdits
{
    public DAD_RedBloodCell_Edits(IModule module)
    {
        Include(new DAD_BloodArea_17_00_51(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_B(module, false));
        Include(new DAD_RedBloodCells_17_02_05(module, false));
    }
}

/*
 * Builds the albumin edit set by creating four new rule objects and passing each to Include. Every
 * rule gets the same module and false as its second argument, and the blood-area rule comes first.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public class DAD_Albumin_Edits : cEdits
{
    public DAD_Albumin_Edits(IModule module)
    {
        Include(new DAD_BloodArea_17_00_51(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_A(module, false));
        Include(new DAD_TransfusionIndicator_17_01_05_B(module, false));
        Include(new DAD_Albumin_17_05_05(module, false));
    }
}

/*
 * Primary procedure group running nine procedure rules, A to C and J to O, plus femoral head
 * manufacturer rule C. Procedure rules J to O also sit in the manufacturer groups for the matching
 * implant parts.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_TypePrimaryProcedure_Edits : cEdits
  {
    public CJRRH_TypePrimaryProcedure_Edits(IModule module) : base()
    {
      Include(new CJRRH_TypeOfPrimaryProcedure_A(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_B(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_C(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_J(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_K(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_L(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_M(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_N(module, false));
      Include(new CJRRH_TypeOfPrimaryProcedure_O(module, false));
      // Sole entry in this group created with true as its second argument.
      Include(new CJRRH_FemoralHeadManufacturer_C(module, true));
    }
  }
}

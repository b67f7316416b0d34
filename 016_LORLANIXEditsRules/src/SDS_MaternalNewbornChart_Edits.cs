/*
 * Builds a cEdits set from the Maternal_Newborn_Chart_Register_Number rules, each created with the
 * constructor's module and false, then passed in order to the inherited Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_MaternalNewbornChart_Edits: cEdits
  {
    public SDS_MaternalNewbornChart_Edits(IModule module)
    {
      // SDS_EntryCode_Edits also builds the 16_A, 05_A, 05_C and Defect_0325 rules, and
      // SDS_AdmitCategory_Edits builds 05_C.
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_51(module,false));
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_A(module,false));
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_A(module,false));
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_B(module, false));
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_B(module, false));
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module, false));
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_Defect_0325(module, false));
    }
  }
}

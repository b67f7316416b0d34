/*
 * Builds a cEdits set from date-left, time-left and wait-time rules, each created with the
 * constructor's module and false, then passed in order to the inherited Include. Apart from
 * SDS_TimePatientLeftED_04_14_05, every rule here is also created in SDS_DatePatientLeftED_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_TimePatientLeftED_Edits: cEdits
  {
    public SDS_TimePatientLeftED_Edits(IModule module)
    {
      Include(new SDS_DatePatientLeftED_04_13_08(module, false));
      Include(new SDS_DatePatientLeftED_04_13_17_A(module, false));
      Include(new SDS_DatePatientLeftED_04_13_17_B(module, false));
      Include(new SDS_DatePatientLeftED_04_13_16(module, false));
      Include(new SDS_TimePatientLeftED_04_14_05(module, false));
      Include(new SDS_TimePatientLeftED_04_14_16(module, false));
      Include(new SDS_WaitTimeInED_04_15_54(module, false));
      Include(new SDS_WaitTimeInED_04_15_55(module, false));
    }
  }
}

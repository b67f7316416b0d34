/*
 * Builds a cEdits set by creating rule objects with the constructor's module and false, then
 * passing each to the inherited Include in order. Several of these rules are also built, as
 * separate instances, by the entry-code, admit-date, time-left and discharge sets.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_DatePatientLeftED_Edits: cEdits
  {
    public SDS_DatePatientLeftED_Edits(IModule module)
    {
      // SDS_EntryCode_04_06_51 comes first and is also included in SDS_EntryCode_Edits.
      Include(new SDS_EntryCode_04_06_51(module, false));
      Include(new SDS_DatePatientLeftED_04_13_08(module, false));
      Include(new SDS_DatePatientLeftED_04_13_01(module, false));
      Include(new SDS_DatePatientLeftED_04_13_19_A(module, false));
      Include(new SDS_DatePatientLeftED_04_13_17_A(module, false));
      Include(new SDS_DatePatientLeftED_04_13_19_B(module, false));
      Include(new SDS_DatePatientLeftED_04_13_17_B(module, false));
      Include(new SDS_DatePatientLeftED_04_13_16(module, false));
      Include(new SDS_TimePatientLeftED_04_14_16(module, false));
      Include(new SDS_WaitTimeInED_04_15_54(module, false));
      Include(new SDS_WaitTimeInED_04_15_55(module, false));
      // The ON_ and MB_ variants are added alongside the plain SDS_DatePatientLeftED_04_13_16
      // above; SDS_EntryCode_Edits includes the same pair.
      Include(new SDS_ON_DatePatientLeftED_04_13_16(module, false));
      Include(new SDS_MB_DatePatientLeftED_04_13_16(module, false));
    }
  }
}

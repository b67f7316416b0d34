using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Episode Start Date (11 01 55): Intrahospital transfer-must have prior episode at care site (No transfer from another ward within the same care site is matched AND More than 1 episode if hospital site is the same)
    /// Error Number: 30303
    /// MED 1
    /// </summary>
    public class SDS_EpisodeStartDate_11_01_55 : cEdit
    {
        /// <summary>
        /// The rule ID "11 01 55" goes to the base class.
        /// </summary>
        public SDS_EpisodeStartDate_11_01_55(IModule module, bool externalOccurrence) :
            base(module, "11 01 55", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number is not reset here, even for external occurrences. The whole
            // FK21304 and FK21309 lists are passed so the edit can look across episodes at the
            // same site.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeStartDate_11_01_55(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21304"].FieldEdits(), 
                Module.Fields["FK21309"].FieldEdits());
        }
    }
}

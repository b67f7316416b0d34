using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// British Columbia rule "16 18 08 BC". It checks the project number FK11703 against the
    /// facility.
    /// </summary>
    public class DAD_BC_ProjectNumber_16_18_08 : cEdit
    {
        public DAD_BC_ProjectNumber_16_18_08(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "16 18 08 BC", externalOccurrence)
        { }

        override public void Validate(int occurrenceNumber, IMessages messages)
        {
            // External runs always check occurrence 0, regardless of the caller's index.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The checker is chosen by the fiscal year. If there is no checker for that year, the
            // rule adds no messages.
            var editMethod =
                DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The facility number comes from the record settings. The repeating field passes all
            // its occurrences.
            editMethod?.BC_ProjectNumber_16_18_08(messages, occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                Module.Fields["FK11703"].FieldEdits()
                );
        }
    }
}

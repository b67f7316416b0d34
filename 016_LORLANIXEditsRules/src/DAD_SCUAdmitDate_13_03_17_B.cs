using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 03 17b: Special Care Unit Admit Date 
    /// 
    /// Related to 13 03 17a.
    /// 
    /// If [special care unit ] is not blank and is the same or later than the [date at start of medical service - type 1-11] but before the [date at completion of medical service - type 1-11], then [year - special care unit admit date] should not be later than the calendar year that contains the [date at start of medical service - type 1-11].
    /// </summary>
    public class DAD_SCUAdmitDate_13_03_17_B : cEdit
    {
        public DAD_SCUAdmitDate_13_03_17_B(IModule module, bool externalOccurrence) : base(module, "13 03 17b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                // An external occurrence is always checked as occurrence 0.
                occurrenceNumber = 0;
            }

            // This uses the same lists as 13 03 17a, but the single values are FK10402 and FK10403
            // instead of FK10302 and FK10303.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SCUAdmitDate_13_03_17_B(messages, occurrenceNumber,
                    this.Module.Fields["FK11404"].FieldEdits(),
                    this.Module.Fields["FK11405"].FieldEdits(),
                    this.Module.Fields["FK10402"].FieldEdit(),
                    this.Module.Fields["FK10403"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 03 17a: Special Care Unit Admit Date 
    /// 
    /// Related to 13 03 17b.
    /// 
    /// If [special care unit ] is not blank and is the same or later than the [date at start of medical service - type 1-11] but before the [date at completion of medical service - type 1-11], then [year - special care unit admit date] should equal to the calendar year that contains the [date at start of medical service - type 1-11].
    /// </summary>
    public class DAD_SCUAdmitDate_13_03_17_A : cEdit
    {
        public DAD_SCUAdmitDate_13_03_17_A(IModule module, bool externalOccurrence) : base(module, "13 03 17a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                // An external occurrence is always checked as occurrence 0.
                occurrenceNumber = 0;
            }

            // FK11404 and FK11405 are occurrence lists. FK10302 and FK10303 are single record
            // values, which occurrenceNumber does not index.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SCUAdmitDate_13_03_17_A(messages, occurrenceNumber,
                    this.Module.Fields["FK11404"].FieldEdits(),
                    this.Module.Fields["FK11405"].FieldEdits(),
                    this.Module.Fields["FK10302"].FieldEdit(),
                    this.Module.Fields["FK10303"].FieldEdit());
        }
    }
}

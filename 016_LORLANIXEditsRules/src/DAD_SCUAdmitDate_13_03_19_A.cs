using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 03 19a: Special Care Unit Admit Date 
    /// 
    /// If [special care unit ] is not blank and [date at start of medical service - type 1-11] is missing, then [year - special care unit admit date] should be missing.
    /// </summary>
    public class DAD_SCUAdmitDate_13_03_19_A : cEdit
    {
        public DAD_SCUAdmitDate_13_03_19_A(IModule module, bool externalOccurrence) : base(module, "13 03 19a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                // An external occurrence is always checked as occurrence 0.
                occurrenceNumber = 0;
            }

            // FK11404 goes in as an occurrence list and FK10402 as a single record value.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SCUAdmitDate_13_03_19_A(messages, occurrenceNumber,
                    this.Module.Fields["FK11404"].FieldEdits(),
                    this.Module.Fields["FK10402"].FieldEdit());
        }
    }
}

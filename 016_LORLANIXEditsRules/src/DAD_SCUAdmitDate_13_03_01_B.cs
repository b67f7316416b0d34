using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 03 01b: Special Care Unit Admit Date 
    /// 
    /// Related to 13 03 01a.
    /// 
    /// If [special care unit ] is not blank and is less or equal to [date at start of medical service - type 1-11], then [year - special care unit admit date] should equal to the calendar year that contains [date at start of medical service - type 1-11].
    /// </summary>
    public class DAD_SCUAdmitDate_13_03_01_B : cEdit
    {
        public DAD_SCUAdmitDate_13_03_01_B(IModule module, bool externalOccurrence) : base(module, "13 03 01b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the occurrence is external, the check is forced onto occurrence 0.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // FK11404 goes in as an occurrence list and FK10302 as a single record value.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SCUAdmitDate_13_03_01_B(messages, occurrenceNumber,
                    this.Module.Fields["FK11404"].FieldEdits(),
                    this.Module.Fields["FK10302"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 03 01a: Special Care Unit Admit Date 
    /// 
    /// Related to 13 03 01b.
    /// 
    /// If [special care unit ] is not blank and is less or equal to [date at start of medical service - type 1-11], then [year - special care unit admit date] should equal to the calendar year that contains [date at start of medical service - type 1-11].
    /// </summary>
    public class DAD_SCUAdmitDate_13_03_01_A : cEdit
    {
        public DAD_SCUAdmitDate_13_03_01_A(IModule module, bool externalOccurrence) : base(module, "13 03 01a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the FK11404 occurrence list is passed, and occurrenceNumber picks the entry. An
            // external occurrence keeps the caller's number.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SCUAdmitDate_13_03_01_A(messages, occurrenceNumber,
                    this.Module.Fields["FK11404"].FieldEdits());
        }
    }
}

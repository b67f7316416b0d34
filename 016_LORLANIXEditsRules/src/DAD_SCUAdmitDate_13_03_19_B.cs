using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 03 19b: Special Care Unit Admit Date 
    /// 
    /// If [special care unit ] is not blank and [date at start of medical service - type 1-11] is missing, then [year - special care unit admit date] should be missing.
    /// </summary>
    public class DAD_SCUAdmitDate_13_03_19_B : cEdit
    {
        public DAD_SCUAdmitDate_13_03_19_B(IModule module, bool externalOccurrence) : base(module, "13 03 19b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11404 and FK11406 are occurrence lists. Unlike 13 03 19a, an external occurrence
            // keeps the caller's occurrenceNumber.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SCUAdmitDate_13_03_19_B(messages, occurrenceNumber,
                    this.Module.Fields["FK11404"].FieldEdits(),
                    this.Module.Fields["FK11406"].FieldEdits());
        }
    }
}

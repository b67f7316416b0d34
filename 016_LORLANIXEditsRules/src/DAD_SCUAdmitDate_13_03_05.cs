using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 03 05: Special Care Unit Admit Date 
    /// 
    /// If [special care unit] is not blank, [year - special care unit admit date] should be blank.
    /// </summary>
    public class DAD_SCUAdmitDate_13_03_05 : cEdit
    {
        public DAD_SCUAdmitDate_13_03_05(IModule module, bool externalOccurrence) : base(module, "13 03 05", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This takes the same pair as 13 03 16, but the 13 03 05 rule method judges it. Both
            // fields are passed as occurrence lists.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SCUAdmitDate_13_03_05(messages, occurrenceNumber,
                    this.Module.Fields["FK11404"].FieldEdits(),
                    this.Module.Fields["FK11403"].FieldEdits());
        }
    }
}

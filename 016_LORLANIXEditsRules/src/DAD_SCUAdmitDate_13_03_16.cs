using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 03 16: Special Care Unit Admit Date 
    /// 
    /// Related to 13 03 05, 13 03 01a, 13 03 01b, 13 03 17a, 13 03 19a, 13 03 17b, and 13 03 19b.
    /// 
    /// 
    /// If [institution identifier] is included in Attachment 6 (date of opening), then [special care unit] should not be 54 Intensive Care Unit.
    /// </summary>
    public class DAD_SCUAdmitDate_13_03_16 : cEdit
    {
        public DAD_SCUAdmitDate_13_03_16(IModule module, bool externalOccurrence) : base(module, "13 03 16", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11404 and FK11403 are parallel occurrence lists indexed by occurrenceNumber. A
            // fiscal year without a rule set produces no message.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SCUAdmitDate_13_03_16(messages, occurrenceNumber,
                    this.Module.Fields["FK11404"].FieldEdits(),
                    this.Module.Fields["FK11403"].FieldEdits());
        }
    }
}

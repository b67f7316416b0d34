using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 02 16: Special Care Unit 
    /// 
    /// Related to 13 02 05a, 13 02 05b, 13 02 05c, and 13 02 51.
    /// 
    /// If [institution identifier] is included in Attachment 6 (date of opening), then [special care unit] should not be '54 Intensive Care Unit - not defined'.
    /// </summary>
    public class DAD_SpecialCareUnit_13_02_16 : cEdit
    {
        public DAD_SpecialCareUnit_13_02_16(IModule module, bool externalOccurrence) : base(module, "13 02 16", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                // The occurrence is set to 0 for external occurrences, but the call below never
                // passes it.
                occurrenceNumber = 0;
            }
            // The rule reads the value stored under the DatabaseNameErrorM record setting and the
            // single FK11403 value through FieldEdit.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SpecialCareUnit_13_02_16(messages, 
                    this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DatabaseNameErrorM],
                    this.Module.Fields["FK11403"].FieldEdit());
        }
    }
}

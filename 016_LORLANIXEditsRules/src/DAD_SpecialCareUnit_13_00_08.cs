using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 00 08: Special Care Unit
    /// 
    /// If [institution identifier] is included in Attachment 6 (date of opening), then [special care unit] should not be '54 Intensive Care Unit - not defined' in the acute care (G1, G2) and multi-level care (G1, G2) files only.
    /// </summary>
    public class DAD_SpecialCareUnit_13_00_08 : cEdit
    {
        public DAD_SpecialCareUnit_13_00_08(IModule module, bool externalOccurrence) : base(module, "13 00 08", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        { if (this.ExternalOccurrence)
            {
                // occurrenceNumber is reset for external occurrences, but the call below never
                // passes it. The reset has no effect on this check.
                occurrenceNumber = 0;
            }
            // The rule reads the value stored under the DatabaseNameErrorM record setting along
            // with every occurrence of FK11403. No occurrence number is passed.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SpecialCareUnit_13_00_08(messages, 
                    this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DatabaseNameErrorM],
                        this.Module.Fields["FK11403"].FieldEdits());
        }
    }
}

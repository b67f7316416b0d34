using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    ///             2024-07-30  Adjusted to the Edit Redesign since the code will now have an extra FY depended class. The Edit logic should be in one place per FY - X+1.
    /// </summary>
    /// <remarks>
    /// NACRS(NACRS-NAC_CodeTable-BCHSCNACRSNACCodeTable),MIS,DAD,CCRS
    /// </remarks>
    public class NACRS_ProjectField2_80a01 : cEdit
    {
        public NACRS_ProjectField2_80a01 (IModule module, bool externalOccurrence) : base(module, "80a01", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK31203 is passed first and FK31205 second, both through FieldEdits, together with
            // the occurrence number. The parameter order is the activity code, messages, the
            // occurrence number, then the fields. A null rule set for the year skips the rule.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField2_80a01(Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], messages, occurrenceNumber, Module.Fields["FK31203"].FieldEdits(), Module.Fields["FK31205"].FieldEdits());
        }
    }
}

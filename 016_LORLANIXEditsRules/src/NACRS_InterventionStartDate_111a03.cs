/*
 * Runs edit 111a03, which sends the repeating fields FK30804 and FK30805, read with FieldEdits(),
 * along with the single values of FK30204 and FK30205, read with FieldEdit(1). They go with the
 * facility number, messages and an occurrence number to the same-named fiscal-year method.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartDate_111a03 : cEdit
    {
        public NACRS_InterventionStartDate_111a03(IModule module, bool externalOccurrence) : base(module, "111a03", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When ExternalOccurrence is true, the occurrence number is set to 0. Otherwise the
            // caller's value is used.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // The facility number precedes messages, followed by the occurrence number. The
            // arguments are positional, so this order must match the target method.
            NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.InterventionStartDate_111a03(
                this.Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityNumber],
                messages,
                occurrenceNumber,
                this.Module.Fields["FK30804"].FieldEdits(),
                this.Module.Fields["FK30805"].FieldEdits(),
                this.Module.Fields["FK30204"].FieldEdit(1),
                this.Module.Fields["FK30205"].FieldEdit(1));
        }
    }
}

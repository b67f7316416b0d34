/*
 * Runs edit 3911 by passing the last result and fields FK30409 and FK30303 to the fiscal-year edit
 * method object from NACRS_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InstitutionTo_3911 : cEdit
    {
        public NACRS_InstitutionTo_3911(IModule module, bool externalOccurrence) : base(module, "3911", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edit 3912 takes the same two fields in the reverse order. A null factory result
            // skips the call.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_3911(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.Fields["FK30409"].FieldEdit(1),
                Module.Fields["FK30303"].FieldEdit(1));
        }
    }
}

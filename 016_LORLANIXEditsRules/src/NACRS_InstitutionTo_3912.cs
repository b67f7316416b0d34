/*
 * Runs edit 3912 by handing the last result, then FK30303 and FK30409, to InstitutionTo_3912 on
 * the object the factory returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InstitutionTo_3912 : cEdit
    {
        public NACRS_InstitutionTo_3912(IModule module, bool externalOccurrence) : base(module, "3912", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create yields null, the null-conditional operator means no check runs and
            // messages is left untouched.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_3912(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult],
                Module.Fields["FK30303"].FieldEdit(1),
                Module.Fields["FK30409"].FieldEdit(1));
        }
    }
}

/*
 * Edit 0802 runs BirthDate_0802 on FK30109, choosing the edit-method object by the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_BirthDate_0802 : cEdit
    {
        public NACRS_BirthDate_0802(IModule module, bool externalOccurrence) : base(module, "0802", externalOccurrence)
        {
        }

        /// <summary>
        /// The record's DataElementID setting is passed through beside the field value.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethod?.BirthDate_0802(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30109"].FieldEdit(1));
        }
    }
}

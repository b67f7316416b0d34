/*
 * Edit 0502 passes FK30106 and the record's DataElementID setting to PostalCode_0502 of the fiscal
 * year's edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_PostalCode_0502 : cEdit
    {
        public NACRS_PostalCode_0502(IModule module, bool externalOccurrence) : base(module, "0502", externalOccurrence)
        {
        }

        /// <summary>
        /// The methods object is looked up fresh on every call to Validate.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethod?.PostalCode_0502(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30106"].FieldEdit(1));
        }
    }
}

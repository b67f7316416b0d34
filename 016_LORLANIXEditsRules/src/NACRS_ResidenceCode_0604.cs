/*
 * Edit 0604 checks FK30107 alone through ResidenceCode_0604 of the edit methods chosen by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ResidenceCode_0604 : cEdit
    {
        public NACRS_ResidenceCode_0604(IModule module, bool externalOccurrence) : base(module, "0604", externalOccurrence)
        {
        }

        /// <summary>
        /// The methods object is fetched on every call; ?. skips the check on null.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethod?.ResidenceCode_0604(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30107"].FieldEdit(1));
        }
    }
}

/*
 * Runs PostalCode_0505 of the edit methods chosen by the record's fiscal year, with the
 * DataElementID setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Checks postal code FK30106; the edit is registered under code "0505".
    /// </summary>
    public class NACRS_PostalCode_0505 : cEdit
    {
        public NACRS_PostalCode_0505(IModule module, bool externalOccurrence) : base(module, "0505", externalOccurrence)
        {
        }

        /// <summary>
        /// Re-reads the fiscal year on each call; ?. skips the check if the factory returns null
        /// for it.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethod?.PostalCode_0505(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30106"].FieldEdit(1));
        }
    }
}

/*
 * Two edit rules, 05 05 05E and 05 05 05F, each check a record through the validation method set
 * that DAD_EditMethodFactory returns for the record's fiscal year. Both hand over the same inputs:
 * FK20405 read at occurrence 1 and every occurrence of FK21104 as a list, so the callee receives
 * one value plus the whole list.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 05 05 05 E - Effective 01/04/2014
    /// </summary>
    public class SDS_DischargeDisposition_05_05_05_E : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_DischargeDisposition_05_05_05_E(IModule module,  bool externalOccurrence) :
                    base(module,  "05 05 05E", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null for the fiscal year, the null-conditional call is
            // skipped and this method writes nothing to messages; the occurrenceNumber given to
            // Validate is not passed on.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DischargeDisposition_05_05_05_E(messages,
                Module.Fields["FK20405"].FieldEdit(1), Module.Fields["FK21104"].FieldEdits());
        }
    }
    /// <summary>
    /// 05 05 05 F - Effective 01/04/2014
    /// </summary>
    public class SDS_DischargeDisposition_05_05_05_F : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_DischargeDisposition_05_05_05_F(IModule module,  bool externalOccurrence) :
                    base(module,  "05 05 05F", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments match the E rule exactly, so the two rules differ only in their edit
            // codes and the factory method they call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DischargeDisposition_05_05_05_F(messages,
                Module.Fields["FK20405"].FieldEdit(1), Module.Fields["FK21104"].FieldEdits());
        }
    }
}

/*
 * Runs HCNVersion_ZENNEVIK_0_1 of the fiscal year's edit methods, registered under code
 * ZENNEVIK_0_1.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HCNVersion_ZENNEVIK_0_1 : cEdit
    {
        public NACRS_HCNVersion_ZENNEVIK_0_1(IModule module, bool externalOccurrence) : base(module, "ZENNEVIK_0_1", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The whole Module is passed instead of chosen field values or settings.
            editMethod?.HCNVersion_ZENNEVIK_0_1(messages, Module);
        }
    }
}

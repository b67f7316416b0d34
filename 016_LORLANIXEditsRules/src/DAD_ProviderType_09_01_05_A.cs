/*
 * Runs edit 09 01 05a. It passes the messages and the single FK11003 edit from FieldEdit(1) to the
 * fiscal-year edit methods. The occurrence number is not forwarded.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderType_09_01_05_A : cEdit
    {
        public DAD_ProviderType_09_01_05_A(IModule module, bool externalOccurrence) : base(module, "09 01 05a", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create returns null, nothing is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProviderType_09_01_05_A(messages,
                Module.Fields["FK11003"].FieldEdit(1)
                );
        }
    }
}

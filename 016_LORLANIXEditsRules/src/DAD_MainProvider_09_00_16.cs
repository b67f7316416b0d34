/*
 * Runs edit 09 00 16. It passes the messages and the single FK11004 edit from FieldEdit(1) to the
 * fiscal-year edit methods. The incoming occurrence number is not forwarded.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MainProvider_09_00_16 : cEdit
    {
        public DAD_MainProvider_09_00_16(IModule module, bool externalOccurrence) : base(module, "09 00 16", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainProvider_09_00_16(messages,
       Module.Fields["FK11004"].FieldEdit(1)
       );
        }
    }
}

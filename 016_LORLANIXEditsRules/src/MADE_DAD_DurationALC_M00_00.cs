/*
 * Check "M00 00 ALC" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK10611 and FK12707.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DurationALC_M00_00 : cEdit
    {
        /// <summary>
        /// There is no default for externalOccurrence, so callers must pass it.
        /// </summary>
        public MADE_DAD_DurationALC_M00_00(IModule module, bool externalOccurrence) : base(module, "M00 00 ALC", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is not forwarded.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DurationALC_M00_00(messages, Module.Fields["FK10611"].FieldEdit(1), Module.Fields["FK12707"].FieldEdit(1));
        }
    }
}

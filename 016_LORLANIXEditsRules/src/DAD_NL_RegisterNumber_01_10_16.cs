/*
 * Validates edit "01 10 16 NL" by handing FK10014, FK10022, FK10306 and FK10305, in that order, to
 * the edit methods picked by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_RegisterNumber_01_10_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, and Validate does not use occurrenceNumber.
        /// </summary>
        public DAD_NL_RegisterNumber_01_10_16(IModule module, bool externalOccurrence = false)
            : base(module, "01 10 16 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.NL_RegisterNumber_01_10_16(messages, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10022"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
        }
    }
}

/*
 * Runs rule "13 09 05a" on field FK10504 through the edit-method set selected by the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_GlasgowComaScale_13_09_05_A : cEdit
    {
        /// <summary>
        /// The externalOccurrence flag defaults to false, so callers may omit it.
        /// </summary>
        public DAD_GlasgowComaScale_13_09_05_A(IModule module, bool externalOccurrence = false) : base(module, "13 09 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, ?. skips the call and the FK10504 lookup.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GlasgowComaScale_13_09_05_A(messages, Module.Fields["FK10504"].FieldEdit(1));
        }
    }
}

/*
 * Runs edit "M04 61A" by giving the messages and FieldEdit(1) of FK10604 to the edit-method object
 * chosen for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_ArrivalDateER_M04_61_A : cEdit
    {
        public MADE_DAD_ArrivalDateER_M04_61_A(IModule module, bool externalOccurrence = false) : base(module, "M04 61A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If MADE_EditMethodFactory returns null for the year, ?. skips the check and nothing
            // is reported.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDateER_M04_61_A(messages, Module.Fields["FK10604"].FieldEdit(1));
        }
    }
}

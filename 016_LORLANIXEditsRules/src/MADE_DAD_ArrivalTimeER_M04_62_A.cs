/*
 * Runs edit "M04 62A" by handing the messages and FieldEdit(1) of FK10605 to the edit-method
 * object for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_ArrivalTimeER_M04_62_A : cEdit
    {
        public MADE_DAD_ArrivalTimeER_M04_62_A(IModule module, bool externalOccurrence = false) : base(module, "M04 62A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If no edit-method object comes back for the year, ?. skips the check silently.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalTimeER_M04_62_A(messages, Module.Fields["FK10605"].FieldEdit(1));
        }
    }
}

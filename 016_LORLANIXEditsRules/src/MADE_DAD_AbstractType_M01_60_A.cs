/*
 * Runs edit "M01 60A" by fetching the fiscal-year edit-method object and passing it the messages
 * and FieldEdit(1) of field FK10602.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_AbstractType_M01_60_A : cEdit
    {
        public MADE_DAD_AbstractType_M01_60_A(IModule module, bool externalOccurrence = false) : base(module, "M01 60A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is not used; if the factory returns null for the year, ?. skips the
            // check and nothing is reported.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractType_M01_60_A(messages, Module.Fields["FK10602"].FieldEdit(1));
        }
    }
}

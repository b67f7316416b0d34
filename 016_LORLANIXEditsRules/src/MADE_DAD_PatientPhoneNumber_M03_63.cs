/*
 * Runs edit "M03 63" by passing the messages and FieldEdit(1) of FK10703 to the fiscal-year
 * edit-method object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_PatientPhoneNumber_M03_63 : cEdit
    {
        public MADE_DAD_PatientPhoneNumber_M03_63(IModule module, bool externalOccurrence = false) : base(module, "M03 63", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If the factory returns null for the year, ?. skips the call and no message is added.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPhoneNumber_M03_63(messages, Module.Fields["FK10703"].FieldEdit(1));
        }
    }
}

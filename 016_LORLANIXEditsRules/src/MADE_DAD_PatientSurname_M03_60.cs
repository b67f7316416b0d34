/*
 * Runs edit "M03 60" by handing the messages and FieldEdit(1) of FK10115 to the edit-method object
 * for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_PatientSurname_M03_60 : cEdit
    {
        public MADE_DAD_PatientSurname_M03_60(IModule module, bool externalOccurrence = false) : base(module, "M03 60", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result turns this call into a silent no-op through ?..
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientSurname_M03_60(messages, Module.Fields["FK10115"].FieldEdit(1));
        }
    }
}

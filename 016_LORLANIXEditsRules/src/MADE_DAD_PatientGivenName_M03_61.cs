/*
 * Runs edit "M03 61" by handing the messages and FieldEdit(1) of FK10117 to the edit-method object
 * chosen for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_PatientGivenName_M03_61 : cEdit
    {
        public MADE_DAD_PatientGivenName_M03_61(IModule module, bool externalOccurrence = false) : base(module, "M03 61", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is not used; a null factory result makes ?. skip the check.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientGivenName_M03_61(messages, Module.Fields["FK10117"].FieldEdit(1));
        }
    }
}

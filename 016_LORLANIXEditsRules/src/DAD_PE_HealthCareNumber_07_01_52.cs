/*
 * Checks the "07 01 52 PE" edit by handing FK10014, FK10305 and FK10903 to the edit methods for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "07 01 52 PE", checking FK10305 and the first occurrence of FK10903.
    /// </summary>
    public class DAD_PE_HealthCareNumber_07_01_52 : cEdit
    {
        public DAD_PE_HealthCareNumber_07_01_52(IModule module, bool externalOccurrence = false)
            : base(module, "07 01 52 PE", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // This uses the same field keys as "07 01 05 NL" but sends them to a different rule
            // method. occurrenceNumber is not used.
            mod?.PE_HealthCareNumber_07_01_52(messages, Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1), Module.Fields["FK10903"].FieldEdit(1));
        }
    }
}

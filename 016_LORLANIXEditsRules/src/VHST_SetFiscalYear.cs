/*
 * Derives the fiscal year from the system value of FK2050203 through GetFiscalYear and stores it
 * on the record, overwriting the earlier value on every run.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_SetFiscalYear : cFunction
    {
        public VHST_SetFiscalYear(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "VHST_DischDate_FiscalYear")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement.FiscalYear = LORLANIX.Common.cCommonMethods.GetFiscalYear(Module.Fields["FK2050203"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System]);
        }
    }
}

/*
 * Runs edit "LOS MB A": the fiscal-year edit-method object gets the record type, the fiscal year
 * as an integer, and FieldEdit(1) of FK10302 and FK10402.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TotalLengthOfStay_MB_A : cEdit
    {
        public MADE_DAD_TotalLengthOfStay_MB_A(IModule module, bool externalOccurrence = false) : base(module, "LOS MB A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The fiscal year is used twice: once to pick the method object, and again after
            // ToString and cCommonMethods.ParseInteger as an argument. Everything after ?. is
            // skipped when the factory returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TotalLengthOfStay_MB_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement.FiscalYear.ToString()),
                Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1));
        }
    }
}

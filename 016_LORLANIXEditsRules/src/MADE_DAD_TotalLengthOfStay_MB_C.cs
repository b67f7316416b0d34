/*
 * Runs edit "LOS MB C" with exactly the arguments of "LOS MB A": record type, integer fiscal year,
 * and FieldEdit(1) of FK10302 and FK10402.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TotalLengthOfStay_MB_C : cEdit
    {
        public MADE_DAD_TotalLengthOfStay_MB_C(IModule module, bool externalOccurrence = false) : base(module, "LOS MB C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the called method differs from the A variant; the fiscal year is sent through
            // ToString and ParseInteger, and ?. skips everything when the factory returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TotalLengthOfStay_MB_C(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement.FiscalYear.ToString()),
                Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1));
        }
    }
}

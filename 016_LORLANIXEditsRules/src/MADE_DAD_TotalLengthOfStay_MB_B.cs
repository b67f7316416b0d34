/*
 * Runs edit "LOS MB B" with the inputs of "LOS MB A" plus FieldEdit(1) of FK10306, giving record
 * type, integer fiscal year, and FK10302, FK10402, FK10306.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_TotalLengthOfStay_MB_B : cEdit
    {
        public MADE_DAD_TotalLengthOfStay_MB_B(IModule module, bool externalOccurrence = false) : base(module, "LOS MB B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arguments are positional, so FK10306 must stay last. The fiscal year passes through
            // ToString and ParseInteger before it is handed on, and ?. skips the call when the
            // factory returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TotalLengthOfStay_MB_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement.FiscalYear.ToString()),
                Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10402"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}

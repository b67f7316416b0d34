using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "03 06 05c" takes the same three inputs as "03 06 05b" but calls its own factory
    /// method, so the two can diverge per fiscal year.
    /// </summary>
    public class DAD_ResponsibilityForPayment_03_06_05_C : cEdit
    {
        public DAD_ResponsibilityForPayment_03_06_05_C(IModule module, bool externalOccurrence) : base(module, "03 06 05c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Keep the order submitting province (the record's province code, DAD_SetProvinceCode), FK10108, FK10107. A fiscal year without a rule set leaves
            // the record unchecked.
            factory?.ResponsibilityForPayment_03_06_05_C(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry],
                Module.Fields["FK10108"].FieldEdit(1),
                Module.Fields["FK10107"].FieldEdit(1)
             );
        }

    }
}

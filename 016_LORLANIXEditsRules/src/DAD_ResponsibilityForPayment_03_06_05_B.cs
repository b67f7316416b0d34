using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit "03 06 05b" also passes the fiscal-year start date from the record settings, so the
    /// rule can compare field values against that boundary.
    /// </summary>
    public class DAD_ResponsibilityForPayment_03_06_05_B : cEdit
    {
        public DAD_ResponsibilityForPayment_03_06_05_B(IModule module, bool externalOccurrence) : base(module, "03 06 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The argument order must match the factory method's signature: submitting province (the record's province code, DAD_SetProvinceCode), then
            // FK10108, then FK10107. A null factory skips the edit.
            factory?.ResponsibilityForPayment_03_06_05_B(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry],
                Module.Fields["FK10108"].FieldEdit(1),
                Module.Fields["FK10107"].FieldEdit(1)
             );
        }

    }
}

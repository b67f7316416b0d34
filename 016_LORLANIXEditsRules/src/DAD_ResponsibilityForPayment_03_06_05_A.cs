/*
 * Edit "03 06 05a" checks FK10108 alone through ResponsibilityForPayment_03_06_05_A of the rule
 * set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_ResponsibilityForPayment_03_06_05_A : cEdit
    {
        /// <summary>
        /// externalOccurrence has no default here, so every caller must pass it explicitly.
        /// </summary>
        public DAD_ResponsibilityForPayment_03_06_05_A(IModule module, bool externalOccurrence) : base(module, "03 06 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            factory?.ResponsibilityForPayment_03_06_05_A(messages,
             Module.Fields["FK10108"].FieldEdit(1)
             );
        }

    }
}

/*
 * Edit "04 01 19" sends FK10302 to AdmitDate_04_01_19 in the rule set picked by the record's
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitDate_04_01_19 : cEdit
    {
        public DAD_AdmitDate_04_01_19(IModule module, bool externalOccurrence = false) : base(module, "04 01 19", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If there is no rule set for the year, this edit leaves messages untouched.
            factory?.AdmitDate_04_01_19(messages,
             Module.Fields["FK10302"].FieldEdit(1)
             );
        }

    }
}

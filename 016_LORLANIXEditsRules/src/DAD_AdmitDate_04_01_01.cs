/*
 * Edit "04 01 01" passes FK10302 to AdmitDate_04_01_01 of the fiscal year's rule set, which
 * reports problems through messages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitDate_04_01_01 : cEdit
    {
        public DAD_AdmitDate_04_01_01(IModule module, bool externalOccurrence = false) : base(module, "04 01 01", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Declared nullable because Create may find no rule set for the year.
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            factory?.AdmitDate_04_01_01(messages,
             Module.Fields["FK10302"].FieldEdit(1)
             );
        }

    }
}

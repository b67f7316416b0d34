/*
 * Runs the edit named "AdmissionCategory_S" on FK10305 and FK10306 through the fiscal year's rule
 * set, taking the same two fields as AdmissionCategory_N.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmissionCategory_S : cEdit
    {
        public DAD_AdmissionCategory_S(IModule module, bool externalOccurrence = false) : base(module, "AdmissionCategory_S", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Keep FK10305 first and FK10306 second; the call is skipped when no rule set exists
            // for the year.
            factory?.AdmissionCategory_S(messages,
             Module.Fields["FK10305"].FieldEdit(1),
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}

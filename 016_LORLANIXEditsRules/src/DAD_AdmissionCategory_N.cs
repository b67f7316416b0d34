/*
 * Runs the edit registered under the name "AdmissionCategory_N", handing FK10305 and FK10306 to
 * the matching method of the fiscal year's rule set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmissionCategory_N : cEdit
    {
        /// <summary>
        /// Unlike the numbered edits, the code given to cEdit here is the plain name string.
        /// </summary>
        public DAD_AdmissionCategory_N(IModule module, bool externalOccurrence = false) : base(module, "AdmissionCategory_N", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            factory?.AdmissionCategory_N(messages,
             Module.Fields["FK10305"].FieldEdit(1),
             Module.Fields["FK10306"].FieldEdit(1)
             );
        }

    }
}

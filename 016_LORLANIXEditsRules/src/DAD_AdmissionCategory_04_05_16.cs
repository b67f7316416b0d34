/*
 * Edit "04 05 16" sends FK10305's FieldEdit(1) to AdmissionCategory_04_05_16 of the rule set
 * chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmissionCategory_04_05_16 : cEdit
    {
        public DAD_AdmissionCategory_04_05_16(IModule module, bool externalOccurrence = false) : base(module, "04 05 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // With no rule set for the fiscal year, this call does nothing, and messages stays as
            // it was.
            factory?.AdmissionCategory_04_05_16(messages,
             Module.Fields["FK10305"].FieldEdit(1)
             );
        }

    }
}

/*
 * Edit "04 01 16" is a single-field check of FK10302, routed to AdmitDate_04_01_16 of the rule set
 * chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class DAD_AdmitDate_04_01_16 : cEdit
    {
        public DAD_AdmitDate_04_01_16(IModule module, bool externalOccurrence = false) : base(module, "04 01 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            // The fiscal year is read from the record element on each call, so the rule set
            // follows whatever year the current record holds.
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            factory?.AdmitDate_04_01_16(messages,
             Module.Fields["FK10302"].FieldEdit(1)
             );
        }

    }
}

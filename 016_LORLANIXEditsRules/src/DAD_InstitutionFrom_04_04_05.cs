/*
 * Edit "04 04 05" checks FK10304 together with FK10014 through InstitutionFrom_04_04_05 of the
 * rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionFrom_04_04_05 : cEdit
    {
        public DAD_InstitutionFrom_04_04_05(IModule module, bool externalOccurrence = false) : base(module, "04 04 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase? factory;
            factory = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Edit "04 04 52" passes this same pair, in the same order, to a different rule
            // method.
            factory?.InstitutionFrom_04_04_05(messages,
             Module.Fields["FK10304"].FieldEdit(1),
             Module.Fields["FK10014"].FieldEdit(1)
             );
        }

    }
}

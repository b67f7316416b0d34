/*
 * Validates the hospital ID and, for profile modules, also the region ID, using one fiscal-year
 * method set for both checks; the region ID rule mirrors this with the two checks swapped.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HospitalID : cState
    {
        public NACRS_HospitalID(IModule module, Boolean externalOccurrence) : base(module, "FK30013", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Created once so both checks share the same instance; if Create returns null, both ?.
            // calls yield null.
            NACRS_StateMethodsBase oMethodsBase = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The hospital check gets the user's hospital count, the profile flag and the FK30012
            // value, the region rule's key.
            stateResults.Include(
                oMethodsBase?.NACRS_HospitalID(Module.CoreController.CoreControlDetail.User.HospitalCount, Module.ModuleElement.IsProfile, Module.Fields["FK30012"].FieldEdit(1)));

            // Only profile modules run the region check too, so validating either ID there
            // includes both results, this rule's own first.
            if (Module.ModuleElement.IsProfile == true)
            {
                stateResults.Include(
                    oMethodsBase?.NACRS_RegionID(Module.CoreController.CoreControlDetail.User.RegionCount, Module.ModuleElement.IsProfile, Module.Fields["FK30013"].FieldEdit(1)));
            }
        }
    }
}

/*
 * Validates the region ID and, for profile modules, also the hospital ID, sharing one fiscal-year
 * method set; it mirrors the hospital ID rule with the two checks swapped.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RegionID : cState
    {
        public NACRS_RegionID(IModule module, Boolean externalOccurrence) : base(module, "FK30012", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Created once so both checks share the same instance; if Create returns null, both ?.
            // calls yield null.
            NACRS_StateMethodsBase oMethodsBase = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The region check gets the user's region count, the profile flag and the FK30013
            // value, the hospital rule's key.
            stateResults.Include(
                oMethodsBase?.NACRS_RegionID(Module.CoreController.CoreControlDetail.User.RegionCount, Module.ModuleElement.IsProfile, Module.Fields["FK30013"].FieldEdit(1)));

            // Only profile modules run the hospital check too, with the same inputs the hospital
            // ID rule uses, so both results are included, this rule's first.
            if (Module.ModuleElement.IsProfile == true)
            {
                stateResults.Include(
                    oMethodsBase?.NACRS_HospitalID(Module.CoreController.CoreControlDetail.User.HospitalCount, Module.ModuleElement.IsProfile, Module.Fields["FK30012"].FieldEdit(1)));
            }
        }
    }
}

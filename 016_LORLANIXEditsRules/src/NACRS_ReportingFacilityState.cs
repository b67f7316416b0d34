/*
 * Validates the reporting facility by running a facility number check and then nineteen numbered
 * basic option checks, all against one fiscal-year method set, adding each result to the shared
 * collection in turn.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ReportingFacilityState : cState
    {
        public NACRS_ReportingFacilityState(IModule module, Boolean externalOccurrence) : base(module, "FK30015", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Fetched once and reused by all twenty calls; when Create returns null, every ?. call
            // yields null and twenty nulls reach Include.
            NACRS_StateMethodsBase oMethodsBase = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The facility number check gets the profile flag and the FK32304 value read with
            // FieldEdit(1), not this rule's own FK30015 value.
            IStateResult oStateResult1 = oMethodsBase?.NACRS_ReportingFacilityNumber(Module.ModuleElement.IsProfile, Module.Fields["FK32304"].FieldEdit(1));
            // The facility number result is included before any option check runs.
            stateResults.Include(oStateResult1);

            //Basic options only
            stateResults.Include(oMethodsBase?.NACRS_BasicOption1(Module.CoreController, Module.ModuleElement));
            // Every option check, like option 1 above, receives the same core controller and
            // module element; each is called unconditionally, so one option's outcome never stops
            // the later ones.
            stateResults.Include(oMethodsBase?.NACRS_BasicOption2(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption3(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption4(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption5(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption6(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption7(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption8(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption9(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption10(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption11(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption12(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption13(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption14(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption15(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption16(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption17(Module.CoreController, Module.ModuleElement));
            stateResults.Include(oMethodsBase?.NACRS_BasicOption18(Module.CoreController, Module.ModuleElement));
            // Options run in fixed order from 1 to 19; nothing iterates over them, so each check
            // has its own explicit call.
            stateResults.Include(oMethodsBase?.NACRS_BasicOption19(Module.CoreController, Module.ModuleElement));
        }
    }
}

/*
 * Runs the abstract identification number check for the record's fiscal year and adds the outcome
 * to the caller's results collection.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AbstractIdentificationNumberState : cState
    {
        public NACRS_AbstractIdentificationNumberState(IModule module, Boolean externalOccurrence) : base(module, "FK30020", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // No arguments are passed; if Create returns null for the fiscal year, the ?. call
            // yields null, which Include still receives.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AbstractIdentificationNumber();

            stateResults.Include(oStateResult);
        }
    }
}

/*
 * Runs the highest level of education check for the record's fiscal year and adds its outcome to
 * the shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HighestLevelEducationState : cState
    {
        public NACRS_HighestLevelEducationState(IModule module, Boolean externalOccurrence) : base(module, "FK30113", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Only the module ID is passed to the check, not any field value or record setting.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_HighestLevelEducation(Module.ModuleElement.ModuleID);

            stateResults.Include(oStateResult);
        }
    }
}

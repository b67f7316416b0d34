/*
 * Checks the field under key FK200208, the same key the factory maps to the assessment-date
 * function group. It fetches the fiscal-year state methods and adds the result of
 * CCRS_AssessmentReferenceDate_A3 for the module ID.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State class that validates Assessment Reference Date
    /// </summary>
    [Serializable]
    public class CCRS_AssessmentReferenceDate_A3 : cState
    {
        public CCRS_AssessmentReferenceDate_A3(IModule module, bool externalOccurrence)
            : base(module, "FK200208", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            CCRS_StateMethodsBase stateMethodBase = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If no method set exists for the fiscal year, the null-conditional operator passes
            // null to Include.
            stateResults.Include(stateMethodBase?.CCRS_AssessmentReferenceDate_A3(Module.ModuleElement.ModuleID));
        }
    }
}

/*
 * Checks the field under key FK200506, which the factory maps to the update-date function group.
 * It calls CCRS_ElementEffectiveDate_Z12 on the fiscal-year state methods with the module ID.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State class that validates Element_EFFECTIVE_DATE
    /// </summary>
    [Serializable]
    public class CCRS_ElementEffectiveDate_Z12 : cState
    {
        public CCRS_ElementEffectiveDate_Z12(IModule module, bool externalOccurrence)
            : base(module, "FK200506", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // If the factory returns null for this fiscal year, stateResult stays null and is
            // still included.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ElementEffectiveDate_Z12(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
    
    }
}

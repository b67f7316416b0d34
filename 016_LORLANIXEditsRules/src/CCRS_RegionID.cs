/*
 * Checks the field under key FK200103 by calling the parameterless CCRS_RegionID on the state
 * methods chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State class that validates the RegionID  of the Module
    /// </summary>
    [Serializable]
    public class CCRS_RegionID : cState
    {
        public CCRS_RegionID(IModule module, bool externalOccurrence)
            : base(module, "FK200103", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            CCRS_StateMethodsBase stateMethodBase = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
            // No module data is passed here. A null method set yields null, which is still given
            // to Include.
            stateResults.Include(stateMethodBase?.CCRS_RegionID());
        }
    }
}

/*
 * Checks the field under key FK200104 by calling the parameterless CCRS_HospitalID on the state
 * methods chosen by the record's fiscal year.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State Class which validates the Hospital ID
    /// </summary>
    [Serializable]
    public class CCRS_HospitalID : cState
    {
        public CCRS_HospitalID(IModule module, bool externalOccurrence)
            : base(module, "FK200104", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // No module data is passed here. If no method set exists for the fiscal year, the
            // result is null and is still included.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_HospitalID();
            stateResults.Include(stateResult);

        }
    }
}

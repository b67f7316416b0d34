/*
 * Checks the field under key FK200302. It fetches the state methods for the record's fiscal year
 * and adds the result of CCRS_AdmissionDate_AB1 to the shared results.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State class that validates AdmissionDate
    /// </summary>
    [Serializable]
    public class CCRS_AdmissionDate_AB1 : cState
    { 
        public CCRS_AdmissionDate_AB1(IModule module, bool externalOccurrence)
            : base(module, "FK200302", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            CCRS_StateMethodsBase stateMethodBase = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // This check passes the whole module rather than only its ID. A null method set gives
            // a null result, which is still included.
            stateResults.Include(stateMethodBase?.CCRS_AdmissionDate_AB1(Module));
        }
    }
}

/*
 * Checks the field under key FK200124. It picks the state-method set for the record's fiscal year
 * and calls its CCRS_AboriginalIdentity_AA4b with the module ID only.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State class that validates Aboriginal Identity Status
    /// </summary>
    [Serializable]
    public class CCRS_AboriginalIdentity_AA4b : cState
    {
        public CCRS_AboriginalIdentity_AA4b(IModule module, bool externalOccurrence)
            : base(module, "FK200124", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // If the factory returns null for this fiscal year, the null-conditional call leaves
            // stateResult null, and that null still goes to Include.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AboriginalIdentity_AA4b(Module.ModuleElement.ModuleID); 
            stateResults.Include(stateResult);
        }
    }
}

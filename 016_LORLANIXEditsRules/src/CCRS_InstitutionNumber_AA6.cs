using LORLANIX.ClassInterfaces;
using System;



namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State Class that validates Institution Number
    /// </summary>
    [Serializable]
    public class CCRS_InstitutionNumber_AA6 : cState
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public CCRS_InstitutionNumber_AA6(IModule module, bool externalOccurrence)
            : base(module, "FK200140", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate the state
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="stateResults"></param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The module is passed in so that the year's rule can read other fields. If the
            // factory returns null, the result is null.
            CCRS_StateMethodsBase stateMethodBase = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethodBase?.CCRS_InstitutionNumber_AA6(Module));
        }
    }
   

}

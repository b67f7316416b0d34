/*
 * Checks the gender field under key FK200120, which the factory maps to the gender function group.
 * It gets the state methods for the record's fiscal year and calls CCRS_Gender_AA2.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State class that validates Gender field
    /// </summary>
    [Serializable]
    public class CCRS_Gender_AA2 : cState
    {
        /// <summary>
        /// The FK200120 key binds this validator to the gender field, and the factory uses the same
        /// key to return CCRS_Gender_Functions.
        /// </summary>
        public CCRS_Gender_AA2(IModule module, bool externalOccurrence)
            : base(module, "FK200120", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate the state
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="stateResults"></param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The module ID and the current-format setting are passed as read from the record,
            // without ToString. If the factory returns null, stateResult is null and is still
            // handed to Include.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Gender_AA2(Module.ModuleElement.ModuleID,
                                                              Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentFormatKey]);
            stateResults.Include(stateResult); 
        }
    }
}

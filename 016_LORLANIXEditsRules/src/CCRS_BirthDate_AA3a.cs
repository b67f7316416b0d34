/*
 * Checks the field under key FK200121, the key the factory maps to the birth-date function group.
 * It calls the fiscal-year state method CCRS_BirthDate_AA3a with the module ID.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State class that validates birth date
    /// </summary>
    [Serializable]
    public class CCRS_BirthDate_AA3a : cState
    {

        public CCRS_BirthDate_AA3a(IModule module, bool externalOccurrence)
            : base(module, "FK200121", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The current-format setting is turned into a string with ToString before it is
            // passed. If the factory returns null, stateResult is null and is still included.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BirthDate_AA3a(Module.ModuleElement.ModuleID,
                                                    Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentFormatKey].ToString());
            stateResults.Include(stateResult); 
        }
    }
}

/*
 * Checks the field under key FK200122. It calls the fiscal-year state method
 * CCRS_BirthDateEstimated_AA3b with the module ID and the record's current-format setting.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State class that validates birth date estimated
    /// </summary>
    [Serializable]
    public class CCRS_BirthDateEstimated_AA3b : cState
    {
        public CCRS_BirthDateEstimated_AA3b(IModule module, bool externalOccurrence)
            : base(module, "FK200122", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The format setting is passed as read from the record, without the ToString
            // conversion the birth-date check applies. A null method set yields a null result,
            // which is still included.
            IStateResult stateResult =  CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BirthDateEstimated_AA3b(Module.ModuleElement.ModuleID,
                                                             Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentFormatKey]);
            stateResults.Include(stateResult); 
        }
    }
}

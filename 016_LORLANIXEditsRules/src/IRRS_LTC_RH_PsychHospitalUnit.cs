/*
 * Wraps one check that depends on the record's fiscal year as a state under the key "FK700805" and
 * passes its result straight into the shared results collection.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RH_PsychHospitalUnit : cState
    {

        #region IRRS_LTC_RH_PsychHospitalUnit (module, external-occurence)
        public IRRS_LTC_RH_PsychHospitalUnit(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700805.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RH_PsychHospitalUnit (module, external-occurence)
        #endregion

        #region IRRS_LTC_RH_PsychHospitalUnit (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // The factory is called on every validation rather than once in the constructor, so
            // each run reads the fiscal year the record holds at that moment.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iB5c_RH_PsychHospitalUnit(Module));

        }
        #endregion
    }
}

/*
 * Checks the admit-by-ambulance field through the method set for the record's fiscal year and adds
 * the outcome to the shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AdmitAmbulanceState : cState
    {
        public NACRS_AdmitAmbulanceState(IModule module, Boolean externalOccurrence) : base(module, "FK30202", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The coder ID record setting is converted with ToString here, whereas the other rules
            // in this group pass that setting unconverted.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AdmitAmbulance(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID].ToString());

            stateResults.Include(oStateResult);
        }
    }
}

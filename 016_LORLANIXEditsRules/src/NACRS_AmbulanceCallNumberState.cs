/*
 * Checks the ambulance call number through the method set for the record's fiscal year and adds
 * the result to the shared collection.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceCallNumberState : cState
    {
        public NACRS_AmbulanceCallNumberState(IModule module, Boolean externalOccurrence) : base(module, "FK30203", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The check receives just the module ID, not any field value or record setting.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AmbulanceCallNumber(Module.ModuleElement.ModuleID);

            stateResults.Include(oStateResult);
        }
    }
}

/*
 * Validates the residence code through the method set for the record's fiscal year and adds its
 * outcome to the shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ResidenceCodeState : cState
    {
        public NACRS_ResidenceCodeState(IModule module, Boolean externalOccurrence) : base(module, "FK30107", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The coder ID comes before the abstract status bits here, the reverse of the
            // ambulance rules, which put the status bits first.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ResidenceCode(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID], Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_ABSTRACT_STATUS]);

            stateResults.Include(oStateResult);
        }
    }
}

/*
 * Runs the reporting facility province check for the record's fiscal year and adds its outcome to
 * the shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ReportingProvinceState : cState
    {
        public NACRS_ReportingProvinceState(IModule module, Boolean externalOccurrence) : base(module, "FK30014", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The method called is NACRS_ReportingFacilityProvince, although the class is named
            // for the reporting province; it takes no arguments.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ReportingFacilityProvince();

            stateResults.Include(oStateResult);
        }
    }
}

/*
 * Checks the chart-number field under key FK200211, the same key the factory maps to the
 * chart-number function group. CCRS_ChartNumber_A6a is called with no arguments on the fiscal-year
 * method set.
 */
using LORLANIX.ClassInterfaces;
using System;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State class that validates Chart Number
    /// </summary>
    [Serializable]
    public class CCRS_ChartNumber : cState
    {
        public CCRS_ChartNumber(IModule module, bool externalOccurrence)
            : base(module, "FK200211", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            CCRS_StateMethodsBase stateMethodBase = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If no method set exists for the record's fiscal year, null is passed to Include.
            stateResults.Include(stateMethodBase?.CCRS_ChartNumber_A6a());
        }
    }
}

/*
 * A one-field state whose Validate looks up rule methods by the record's fiscal year and adds the
 * result of the signed-as-complete date rule.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_DateAssessmentSignedAsComplete: cState
    {
        public IRRS_LTC_DateAssessmentSignedAsComplete(IModule module, bool externalOccurrence) : base(module, "FK703502", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The null-conditional call skips the rule when the factory has nothing for the year,
            // and Include then gets null.
            stateResults.Include(stateMethods?.IRRS_LTC_iU2_DateAssessmentSignedAsComplete(Module));
        }
    }
}

/*
 * Defines two discharge potential checks, Q1b and Q1c, keyed to FK202104 and FK202105, that act
 * only on records whose SubmissionType setting is "FA". Each one picks a rule set by the record's
 * fiscal year through CCRS_StateMethodFactory. It then calls its matching method with the module
 * ID and hands the result to stateResults.Include.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_DischargePotential_Q1b : cState
    {
        public CCRS_DischargePotential_Q1b(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202104", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Any other submission type returns before the factory is touched, so no result is
            // added for this occurrence.
            if (Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.SubmissionType] != "FA") return;

            // If Create yields null for this fiscal year, the ?. operator makes stateResult null,
            // and that null is what Include receives.
            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_DischargePotential_Q1b(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
    public class CCRS_DischargePotential_Q1c : cState
    {
        public CCRS_DischargePotential_Q1c(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202105", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Same "FA" gate as Q1b; it is written out in each class, so a change to it must be
            // made in both.
            if (Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.SubmissionType] != "FA") return;

            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_DischargePotential_Q1c(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}

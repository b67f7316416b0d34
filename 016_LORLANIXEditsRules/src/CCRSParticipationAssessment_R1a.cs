/*
 * Three participation assessment checks, R1a, R1b and R1c, keyed to fields FK202203, FK202204 and
 * FK202205. Each runs only when the record's SubmissionType setting is "FA". It then picks a rule
 * set by fiscal year through CCRS_StateMethodFactory, calls the matching method with the module
 * ID, and passes the result to stateResults.Include.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_ParticipationAssessment_R1a : cState
    {
        public CCRS_ParticipationAssessment_R1a(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202203", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // For any other submission type the check adds nothing, since it returns before the
            // factory is called.
            if (Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.SubmissionType] != "FA") return;

            // A null from Create leaves stateResult null, and that null is still handed to
            // Include.
            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ParticipationAssessment_R1a(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
    public class CCRS_ParticipationAssessment_R1b : cState
    {
        public CCRS_ParticipationAssessment_R1b(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202204", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Same "FA" gate as R1a; the gate is repeated in each class rather than shared, so
            // changing it means editing all three.
            if (Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.SubmissionType] != "FA") return;

            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ParticipationAssessment_R1b(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
    public class CCRS_ParticipationAssessment_R1c : cState
    {
        public CCRS_ParticipationAssessment_R1c(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202205", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Third copy of the gate; R1c differs from R1a and R1b only in its base key and
            // factory method.
            if (Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.SubmissionType] != "FA") return;

            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ParticipationAssessment_R1c(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}

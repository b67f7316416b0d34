using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    /// <summary>
    /// Edit : NACRS_NonPhysicianInitialAssessmentProviderService_13504
    /// Edit Description (Non-Physician Initial Assessment Provider Service)
    /// Error/Warning Message: When Visit Length is greater than 1 day, Non-Physician Initial Assessment Provider Service code should be null.
    /// Fields Involved: NPIA Visit Lenth
    ///                  NPIA Provider Service Code
    /// </summary>

    public class NACRS_NonPhysicianInitialAssessmentProviderService_13504: cEdit
    {
        /// <summary>
        /// The edit code "13504" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentProviderService_13504(IModule module, bool externalOccurrence) : base(module, "13504", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Visit length is read from record settings and passed before field 30513. A null
            // factory result for the fiscal year skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonPhysicianInitialAssessmentProviderService_13504(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.ModuleElement.RecordElement[eRecordSettingKey.CIHIVisitLength], Module.Fields["FK30513"].FieldEdit());
        }
    }
}

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    /// <summary>
    /// Edit : NACRS_NonPhysicianInitialAssessmentProviderService_13503
    /// Edit Description (Non-Physician Initial Assessment Provider Service)
    /// Error/Warning Message: When a valid Non-Physician Initial Assessment Professional Service Code is entered, Non-Physician Initial Assessment Provider Service code must be Null.
    /// Fields Involved: NPIA Professional Service Code
    ///                  NPIA Provider Service Code
    /// </summary>

    public class NACRS_NonPhysicianInitialAssessmentProviderService_13503 : cEdit
    {
        /// <summary>
        /// The edit code "13503" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentProviderService_13503(IModule module, bool externalOccurrence) : base(module, "13503", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Fields 30513 and 30511 are passed as single values in that order. When no rule set
            // exists for the fiscal year, the factory returns null and nothing is reported.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonPhysicianInitialAssessmentProviderService_13503(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30513"].FieldEdit(), Module.Fields["FK30511"].FieldEdit());
        }

    }
}

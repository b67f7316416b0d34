using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    /// <summary>
    /// Edit : NACRS_NonPhysicianInitialAssessmentProviderService_13502
    /// Edit Description (Non-Physician Initial Assessment Provider Service)
    /// Error/Warning Message: When Non-Physician Initial Assessment Professional Service Code is Orders (9595), Non-Physician Initial Assessment Provider Service code must be Null.
    /// Fields Involved: NPIA Professional Service Code
    ///                  NPIA Provider Service Code
    /// </summary>

    public class NACRS_NonPhysicianInitialAssessmentProviderService_13502: cEdit
    {
        /// <summary>
        /// The edit code "13502" passed to the base identifies this rule.
        /// </summary>
        public NACRS_NonPhysicianInitialAssessmentProviderService_13502(IModule module, bool externalOccurrence) : base(module, "13502", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Fields 30513 and 30014 are passed as single values in that order. When no rule set
            // exists for the fiscal year, the factory returns null and nothing is reported.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonPhysicianInitialAssessmentProviderService_13502(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.CIHITempDataRecordID], Module.Fields["FK30513"].FieldEdit(), Module.Fields["FK30014"].FieldEdit());
        }
    }
}

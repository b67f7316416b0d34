/*
 * Declares the full set of field-state rules that a yearly state-methods class must supply, one
 * method per field, each returning an IStateResult. A rule whose outcome depends on another field
 * takes that field's IFieldEdit, or a plain string, as input; the other rules take nothing. The
 * abstract methods are grouped into identity and personal details, diagnosis, the clinical,
 * pathological and post-therapy staging blocks, extent of disease, and a final completion rule. A
 * single protected helper builds a plain result for any key.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// Can be subclassed only inside this assembly, because its sole constructor is internal.
    /// ZENVAFEN_StateMethods2014 implements it, and ZENVAFEN_StateMethods2020 extends that class.
    /// </summary>
    public abstract class ZENVAFEN_StateMethodsBase
    {
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_RegionID();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_HospitalID();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ChartNumber();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_InstitutionNumber();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_RegistrationDate();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_DiseaseSequence();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_FirstName();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_BirthDate();
        /// <summary>
        /// The only rule in this first group that takes an input: the field edit whose value
        /// decides whether the death date is enabled.
        /// </summary>
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_DeathDate( LORLANIX.ClassInterfaces.IFieldEdit deathIndicator );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_Gender();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostalCode();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_HealthCareNumber();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_HCNProvince();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ResponsiblePayment();
       
        /// <summary>
        /// Takes a string rather than a field edit, as ZENVAFEN_IsCompleted does at the end.
        /// </summary>
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_InitialDiagnosisDate(string reginalCancerCentres);

        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_FirstSurgTreatFlag();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_FirstSurgTreatDate( LORLANIX.ClassInterfaces.IFieldEdit firstSurgFlag );

        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_DiagnosisCode();
        /// <summary>
        /// Each diagnosis rule receives the field it depends on; an implementation may ignore it,
        /// as the 2014 TopoMorphVersion does with diagnosisCode.
        /// </summary>
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_TopographyCode( LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_TopoMorphVersion( LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_MorphologyCode02( LORLANIX.ClassInterfaces.IFieldEdit topoMorphVersion );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_MorphologyCode03( LORLANIX.ClassInterfaces.IFieldEdit topoMorphVersion, LORLANIX.ClassInterfaces.IFieldEdit topographyCode );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_Laterality( LORLANIX.ClassInterfaces.IFieldEdit topographyCode );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_AnalyticCaseFlag();

        /// <summary>
        /// Only the chapter rule also receives a search date, which the 2014 implementation passes
        /// to its staging lookup. The parameterless staging methods below get no input, so an
        /// implementation has to keep their state on the instance between calls.
        /// </summary>
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageChapter( LORLANIX.ClassInterfaces.IFieldEdit topographyCode, LORLANIX.ClassInterfaces.IFieldEdit morphologyCode, LORLANIX.ClassInterfaces.IFieldEdit stageVersion, string searchDate ); 
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis( LORLANIX.ClassInterfaces.IFieldEdit clincalStageChapter );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis_T();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis_T_S();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis_N();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis_N_S();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis_M();

        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageChapter(); 
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis( LORLANIX.ClassInterfaces.IFieldEdit pathologicalStageChapter );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis_T();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis_T_S();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis_N();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis_N_S();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis_M();

        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStageChapter();
        /// <summary>
        /// The parameter is named pathologicalStageChapter here, while the 2014 override names it
        /// postTherapyStageChapter. C# allows this, but a caller using a named argument must use
        /// the name declared by the type it calls through.
        /// </summary>
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage( LORLANIX.ClassInterfaces.IFieldEdit pathologicalStageChapter );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage_T();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage_T_S();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage_N();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage_N_S();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage_M();

        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_cTNM( LORLANIX.ClassInterfaces.IFieldEdit clincalStageChapter );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_cT();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_cN();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_cM();

        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_pTNM( LORLANIX.ClassInterfaces.IFieldEdit pathologicalStageChapter );
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_pT();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_pN();
        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_pM();

        public abstract LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_IsCompleted( string ShowCompletedMessage );
      
        /// <summary>
        /// Internal, so no type outside this assembly can derive from the class.
        /// </summary>
        internal ZENVAFEN_StateMethodsBase() {
        }

        /// <summary>
        /// Builds a result for any key and occurrence, with status None and false as the final
        /// flag; the parameter called status becomes the enabled value of the result.
        /// </summary>
        protected virtual LORLANIX.ClassInterfaces.IStateResult SetFieldsStatus(string fieldKey, int occurrenceNumber, LORLANIX.ClassInterfaces.eFieldEnabled status)
        {
            return new cStateResult(fieldKey, occurrenceNumber, status, LORLANIX.ClassInterfaces.eFieldStatus.None, false);
        }
    }
}

/*
 * Decides, field by field, whether each data-entry field of a record is enabled, and returns a
 * cStateResult for that field key at occurrence 1. Most fields get a fixed result. Others depend
 * on the current value of another field, passed in as an IFieldEdit, and the clinical stage
 * chapter also queries staging information. Every status produced is None, so only the enabled
 * flag and the final boolean vary. The staging sub-fields share one enabled/status pair held on
 * the instance: ZENVAFEN_ClincalStageChapter and ZENVAFEN_PathologicalStageDiagnosis set it, and
 * each parameterless sub-field returns it, so results depend on which of those ran last on the
 * same instance.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using System;

    /// <summary>
    /// Created only inside this assembly through the internal constructor;
    /// ZENVAFEN_StateMethods2020 derives from it and changes a single rule.
    /// </summary>
    public class ZENVAFEN_StateMethods2014 : LORLANIX.EditsRules.ZENVAFEN_StateMethodsBase
    {
        /// <summary>
        /// Starts the shared staging state as disabled, so sub-fields read before any chapter
        /// method has run come back disabled.
        /// </summary>
        internal ZENVAFEN_StateMethods2014() {
            this.stageStatus = LORLANIX.ClassInterfaces.eFieldStatus.None;
            this.stageEnable = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;
        }

        /// <summary>
        /// Shared by the clinical, pathological, post-therapy and extent-of-disease sub-fields.
        /// Only ZENVAFEN_ClincalStageChapter and ZENVAFEN_PathologicalStageDiagnosis overwrite it.
        /// </summary>
        private LORLANIX.ClassInterfaces.eFieldStatus stageStatus { get; set; }
        /// <summary>
        /// Enabled flag shared by the same sub-fields; set to Enable only by a staging lookup that
        /// finds rows in ZENVAFEN_ClincalStageChapter, or by a non-empty chapter in
        /// ZENVAFEN_PathologicalStageDiagnosis.
        /// </summary>
        private LORLANIX.ClassInterfaces.eFieldEnabled stageEnable { get; set; }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_RegionID() {
            // Fixed rule: always disabled, with status None and false as the final flag;
            // HospitalID and ChartNumber below follow the same pattern.
            return new cStateResult( "FK400012", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Disable, LORLANIX.ClassInterfaces.eFieldStatus.None, false );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_HospitalID() {
            return new cStateResult( "FK400013", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Disable, LORLANIX.ClassInterfaces.eFieldStatus.None, false );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ChartNumber() {
            return new cStateResult( "FK400020", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Disable, LORLANIX.ClassInterfaces.eFieldStatus.None, false );
        }

        /// <summary>
        /// From here the fixed rules keep the field enabled; of the fixed rules after this point,
        /// only DiseaseSequence returns to disabled.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_InstitutionNumber() {
            return new cStateResult( "FK400203", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_RegistrationDate() {
            return new cStateResult( "FK400202", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_DiseaseSequence() {
            return new cStateResult( "FK400204", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Disable, LORLANIX.ClassInterfaces.eFieldStatus.None, false );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_FirstName() {
            return new cStateResult( "FK400104", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_BirthDate() {
            return new cStateResult( "FK400109", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_Gender() {
            return new cStateResult( "FK400106", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false );
        }

        /// <summary>
        /// Enables FK400111 only when the death indicator is exactly "1"; "0", empty or any other
        /// text leaves it disabled. Unlike the fixed fields, the final flag is true in both cases.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_DeathDate( LORLANIX.ClassInterfaces.IFieldEdit deathIndicator ) {
            LORLANIX.ClassInterfaces.eFieldEnabled enable = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            if ( deathIndicator.ValidateValue == "1" ) {
                enable = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
            }

            return new cStateResult( "FK400111", 1, enable, LORLANIX.ClassInterfaces.eFieldStatus.None, true );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostalCode() {
            return new cStateResult( "FK400115", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_HealthCareNumber() {
            return new cStateResult("FK400118", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_HCNProvince() { 
            return new cStateResult("FK400117", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ResponsiblePayment() {
            return new cStateResult("FK400120", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Both branches leave status at None, so every reginalCancerCentres value gives the same
        /// result: enabled, with status None.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_InitialDiagnosisDate( string reginalCancerCentres ) {
            LORLANIX.ClassInterfaces.eFieldStatus status = LORLANIX.ClassInterfaces.eFieldStatus.None;

            if ( reginalCancerCentres == "Y" || reginalCancerCentres == "1") {
                status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            }

            // This uses the same field key as ZENVAFEN_BirthDate, so both results address the same
            // field.
            return new cStateResult( "FK400109", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, status, false );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_FirstSurgTreatFlag() {
            return new cStateResult("FK400215", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_FirstSurgTreatDate( LORLANIX.ClassInterfaces.IFieldEdit firstSurgFlag ) {
            // The match is case-sensitive and only "Y" passes. Unlike ZENVAFEN_InitialDiagnosisDate,
            // "1" is not accepted, so a flag stored as "1" leaves the date disabled.
            if ( firstSurgFlag.ValidateValue == "Y") {
                return new cStateResult("FK400216", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false);
            }

            // The disabled result carries true as its final flag, while the enabled one above
            // carries false.
            return new cStateResult("FK400216", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Disable, LORLANIX.ClassInterfaces.eFieldStatus.None, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_DiagnosisCode() {
            return new cStateResult("FK400218", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Helper for the topography rule, with the target key passed in. It enables the field when
        /// the diagnosis code is empty or starts with C or D. The empty check comes first because
        /// Substring(0, 1) would throw on an empty string. For example, "C50" enables, while "E11"
        /// and a lower-case "c50" disable.
        /// </summary>
        private LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_Topography_State( LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode, string field ) {
            LORLANIX.ClassInterfaces.eFieldStatus status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            LORLANIX.ClassInterfaces.eFieldEnabled enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            if ( diagnosisCode.ValidateValue.Length == 0 ) {
                enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
            }
            else if ( "CD".IndexOf( diagnosisCode.ValidateValue.Substring( 0, 1 )) >= 0 ) {
                enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
            }

            return new cStateResult(field, 1, enabled, status, true );
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_TopographyCode( LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode ) {
            return ZENVAFEN_Topography_State( diagnosisCode, "FK400219" );
        }

        /// <summary>
        /// Ignores diagnosisCode: FK400220 is always enabled.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_TopoMorphVersion( LORLANIX.ClassInterfaces.IFieldEdit diagnosisCode ) {
            return new cStateResult("FK400220", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Enabled only when the version is exactly "2"; "02" or " 2" stays disabled.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_MorphologyCode02( LORLANIX.ClassInterfaces.IFieldEdit topoMorphVersion ) {
            LORLANIX.ClassInterfaces.eFieldStatus status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            LORLANIX.ClassInterfaces.eFieldEnabled enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            if ( topoMorphVersion.ValidateValue == "2" ) {
                enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
                status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            }

            return new cStateResult("FK400221", 1, enabled, status, true);
        }

        /// <summary>
        /// Enabled only when the version is exactly "3". topographyCode is read only in that case,
        /// and status stays None whether or not it is empty.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_MorphologyCode03( LORLANIX.ClassInterfaces.IFieldEdit topoMorphVersion, LORLANIX.ClassInterfaces.IFieldEdit topographyCode ) {
            LORLANIX.ClassInterfaces.eFieldStatus status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            LORLANIX.ClassInterfaces.eFieldEnabled enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            if ( topoMorphVersion.ValidateValue == "3" ) {
                enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;

                if ( topographyCode.ValidateValue.Length > 0 ) {
                    status = LORLANIX.ClassInterfaces.eFieldStatus.None;
                }
            }

            return new cStateResult("FK400222", 1, enabled, status, true);
        }

        /// <summary>
        /// FK400223 follows the topography code: any non-empty value enables it.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_Laterality( LORLANIX.ClassInterfaces.IFieldEdit topographyCode ) {
            LORLANIX.ClassInterfaces.eFieldStatus status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            LORLANIX.ClassInterfaces.eFieldEnabled enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            if ( topographyCode.ValidateValue.Length > 0 ) {
                enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
            }

            return new cStateResult("FK400223", 1, enabled, status, true);
        }

        /// <summary>
        /// Always enabled, with true as the final flag; ZENVAFEN_StateMethods2020 overrides this
        /// rule to pass false.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_AnalyticCaseFlag() { 
            return new cStateResult("FK400224", 1, LORLANIX.ClassInterfaces.eFieldEnabled.Enable, LORLANIX.ClassInterfaces.eFieldStatus.None, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageChapter( LORLANIX.ClassInterfaces.IFieldEdit topographyCode, LORLANIX.ClassInterfaces.IFieldEdit morphologyCode, LORLANIX.ClassInterfaces.IFieldEdit stageVersion, string searchDate ) {
            // The shared state is reset first, so a skipped or empty lookup cannot leave the
            // sub-fields enabled from an earlier call.
            this.stageStatus = LORLANIX.ClassInterfaces.eFieldStatus.None;
            this.stageEnable = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            // All three inputs must be non-empty before the lookup runs. If any is empty, FK400303
            // and every sub-field that reads the shared state come back disabled.
            if (topographyCode.ValidateValue.Length > 0 && morphologyCode.ValidateValue.Length > 0 && stageVersion.ValidateValue.Length > 0) {
                // The dataset is disposed at the end of the block. Only whether its first table
                // has at least one row matters, not what the rows hold, and a null dataset leaves
                // the state disabled.
                using ( System.Data.DataSet dataset = LORLANIX.EditsRules.cGetStagingInformation.Execute( topographyCode.ValidateValue, morphologyCode.ValidateValue, stageVersion.ValidateValue, searchDate ) ) {
                    if (dataset != null && dataset.Tables[0].Rows.Count > 0) {
                        this.stageEnable = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
                    }
                }
            }

            // Returns the shared state, so after this call the chapter agrees with the clinical T,
            // N and M sub-fields.
            return new cStateResult("FK400303", 1, this.stageEnable, this.stageStatus, true);
        }

        /// <summary>
        /// Uses a local flag, not the shared state: FK400304 is enabled whenever a clinical chapter
        /// value is present, regardless of the staging lookup.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis( LORLANIX.ClassInterfaces.IFieldEdit clincalStageChapter ) {
            LORLANIX.ClassInterfaces.eFieldStatus status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            LORLANIX.ClassInterfaces.eFieldEnabled enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            if ( clincalStageChapter.ValidateValue.Length > 0 ) {
                enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
            }

            return new cStateResult("FK400304", 1, enabled, status, true);
        }

        /// <summary>
        /// Like every parameterless staging sub-field here, returns the shared state as last set by
        /// ZENVAFEN_ClincalStageChapter or ZENVAFEN_PathologicalStageDiagnosis, or the
        /// constructor's disabled state if neither has run.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis_T() {
            return new cStateResult("FK400305", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis_T_S() {
            return new cStateResult("FK400324", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis_N() {
            return new cStateResult("FK400306", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis_N_S() {
            return new cStateResult("FK400325", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ClincalStageDiagnosis_M() {
            return new cStateResult("FK400307", 1, this.stageEnable, this.stageStatus, true);
        }

        /// <summary>
        /// Takes no input, so the pathological chapter is enabled exactly when the last clinical
        /// staging lookup found rows, unless ZENVAFEN_PathologicalStageDiagnosis has run since.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageChapter() {
            return new cStateResult("FK400308", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis( LORLANIX.ClassInterfaces.IFieldEdit pathologicalStageChapter ) {
            // The shared state is reset again here, so every field read after this call
            // (pathological T/N/M, post-therapy and extent-of-disease sub-fields) follows the
            // pathological chapter instead of the clinical lookup. Calling this before
            // ZENVAFEN_PathologicalStageChapter changes what the chapter gets.
            this.stageStatus = LORLANIX.ClassInterfaces.eFieldStatus.None;
            this.stageEnable = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            // Enabled when the pathological chapter has any value; no lookup is made here.
            if ( pathologicalStageChapter.ValidateValue.Length > 0 ) {
                this.stageEnable = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
            }

            return new cStateResult("FK400309", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis_T() {
            return new cStateResult("FK400310", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis_T_S() {
            return new cStateResult("FK400326", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis_N() {
            return new cStateResult("FK400311", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis_N_S() {
            return new cStateResult("FK400327", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PathologicalStageDiagnosis_M() {
            return new cStateResult("FK400312", 1, this.stageEnable, this.stageStatus, true);
        }

        /// <summary>
        /// Post-therapy sub-fields use the shared state, not the value that ZENVAFEN_PostTherapyStage
        /// checks.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStageChapter() {
            return new cStateResult("FK400334", 1, this.stageEnable, this.stageStatus, true);
        }

        /// <summary>
        /// Local flag: FK400328 is enabled when the post-therapy chapter value is non-empty, and
        /// the shared state is not touched.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage( LORLANIX.ClassInterfaces.IFieldEdit postTherapyStageChapter ) {
            LORLANIX.ClassInterfaces.eFieldStatus status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            LORLANIX.ClassInterfaces.eFieldEnabled enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            if ( postTherapyStageChapter.ValidateValue.Length > 0 ) {
                enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
            }

            return new cStateResult("FK400328", 1, enabled, status, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage_T() {
            return new cStateResult("FK400329", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage_T_S() {
            return new cStateResult("FK400330", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage_N() {
            return new cStateResult("FK400331", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage_N_S() {
            return new cStateResult("FK400332", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_PostTherapyStage_M() {
            return new cStateResult("FK400333", 1, this.stageEnable, this.stageStatus, true);
        }

        /// <summary>
        /// Local flag from the clinical chapter value; the cT, cN and cM fields below read the
        /// shared state, not this result.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_cTNM(LORLANIX.ClassInterfaces.IFieldEdit clincalStageChapter) {
            LORLANIX.ClassInterfaces.eFieldStatus status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            LORLANIX.ClassInterfaces.eFieldEnabled enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            if ( clincalStageChapter.ValidateValue.Length > 0 ) {
                enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
            }

            return new cStateResult("FK400313", 1, enabled, status, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_cT() {
            return new cStateResult("FK400314", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_cN() {
            return new cStateResult("FK400315", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_cM() {
            return new cStateResult("FK400316", 1, this.stageEnable, this.stageStatus, true);
        }

        /// <summary>
        /// Same pattern as cTNM, applied to the pathological chapter value; pT, pN and pM again
        /// read the shared state.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_pTNM( LORLANIX.ClassInterfaces.IFieldEdit pathologicalStageChapter ) {
            LORLANIX.ClassInterfaces.eFieldStatus status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            LORLANIX.ClassInterfaces.eFieldEnabled enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            if ( pathologicalStageChapter.ValidateValue.Length > 0 ) {
                enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
            }

            return new cStateResult("FK400317", 1, enabled, status, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_pT() {
            return new cStateResult("FK400318", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_pN() {
            return new cStateResult("FK400319", 1, this.stageEnable, this.stageStatus, true);
        }

        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_ExtentDisease_pM() {
            return new cStateResult("FK400320", 1, this.stageEnable, this.stageStatus, true);
        }

        /// <summary>
        /// Enabled unless the argument is exactly "Y" or "1"; "y", "0", an empty string and null
        /// all enable it.
        /// </summary>
        public override LORLANIX.ClassInterfaces.IStateResult ZENVAFEN_IsCompleted( string ShowCompletedMessage ) {
            LORLANIX.ClassInterfaces.eFieldStatus status = LORLANIX.ClassInterfaces.eFieldStatus.None;
            LORLANIX.ClassInterfaces.eFieldEnabled enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Disable;

            if ( ShowCompletedMessage != "Y" && ShowCompletedMessage != "1") {
                enabled = LORLANIX.ClassInterfaces.eFieldEnabled.Enable;
            }

            // This reuses key FK400320, which ZENVAFEN_ExtentDisease_pM also returns.
            return new cStateResult("FK400320", 1, enabled, status, true);
        }
    }
}

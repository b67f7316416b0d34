/*
 * Defines one cState per field key. Each class passes its key and external-occurrence flag to the
 * base constructor and overrides Validate. Every Validate reads the record's fiscal year at call
 * time, asks ZENVAFEN_StateMethodFactory for the matching rule object, calls the method named
 * after the state and adds the result to stateResults. Some checks also receive the FieldEdit()
 * value of related fields, so the topography, morphology, laterality and stage results depend on
 * other keys in Module.Fields. If the factory returns null, the ?. operator skips the call and
 * Include is given null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Binds FK400012 and passes no field values to its check. ZENVAFEN_FunctionsFactory has no
    /// case for this key.
    /// </summary>
    public class ZENVAFEN_RegionID : cState
    {
        public ZENVAFEN_RegionID(IModule module, bool externalOccurrence) : base(module, "FK400012", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The fiscal year is fetched on every call rather than stored at construction, so a
            // record whose year changes is checked under the new year's rule object.
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_RegionID());
        }
    }

    /// <summary>
    /// Binds FK400013, another key with no factory case, so this field has a state check but no
    /// function set.
    /// </summary>
    public class ZENVAFEN_HospitalID : cState
    {
        public ZENVAFEN_HospitalID(IModule module, bool externalOccurrence) : base(module, "FK400013", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_HospitalID());
        }
    }

    /// <summary>
    /// Binds FK400020, the same key the factory maps to ZENVAFEN_ChartNumber_Functions, so this
    /// field has both a state and a function set.
    /// </summary>
    public class ZENVAFEN_ChartNumber : cState
    {
        public ZENVAFEN_ChartNumber(IModule module, bool externalOccurrence) : base(module, "FK400020", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_ChartNumber());
        }
    }

    /// <summary>
    /// FK400203 matches the factory's ZENVAFEN_InstitutionNumber_Functions case.
    /// </summary>
    public class ZENVAFEN_InstitutionNumber : cState
    {
        public ZENVAFEN_InstitutionNumber(IModule module, bool externalOccurrence) : base(module, "FK400203", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_InstitutionNumber());
        }
    }

    /// <summary>
    /// Binds FK400118 with a no-argument check. The province state below binds FK400117, and
    /// neither state passes the other's value to its check.
    /// </summary>
    public class ZENVAFEN_HealthCareNumber : cState
    {
        public ZENVAFEN_HealthCareNumber(IModule module, bool externalOccurrence) : base(module, "FK400118", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_HealthCareNumber());
        }
    }

    /// <summary>
    /// Binds FK400117, which has no factory case.
    /// </summary>
    public class ZENVAFEN_HCNProvince : cState
    {
        public ZENVAFEN_HCNProvince(IModule module, bool externalOccurrence) : base(module, "FK400117", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_HCNProvince());
        }
    }

    /// <summary>
    /// Binds FK400106 and calls a no-argument check chosen by fiscal year. The factory's FK400106
    /// case builds the gender function set.
    /// </summary>
    public class ZENVAFEN_FirstName : cState
    {
        public ZENVAFEN_FirstName(IModule module, bool externalOccurrence) : base(module, "FK400106", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_FirstName());
        }
    }

    /// <summary>
    /// Binds FK400106, the key the factory maps to ZENVAFEN_Gender_Functions.
    /// </summary>
    public class ZENVAFEN_Gender : cState
    {
        public ZENVAFEN_Gender(IModule module, bool externalOccurrence) : base(module, "FK400106", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_Gender());
        }
    }

    /// <summary>
    /// FK400109 is also the factory's birth-date key, so this field has both this state and
    /// ZENVAFEN_BirthDate_Functions.
    /// </summary>
    public class ZENVAFEN_BirthDate : cState
    {
        public ZENVAFEN_BirthDate(IModule module, bool externalOccurrence) : base(module, "FK400109", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_BirthDate());
        }
    }

    /// <summary>
    /// FK400115 pairs with ZENVAFEN_PostalCode_Functions, whose default residence code rule is
    /// separate from this state check.
    /// </summary>
    public class ZENVAFEN_PostalCode : cState
    {
        public ZENVAFEN_PostalCode(IModule module, bool externalOccurrence) : base(module, "FK400115", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PostalCode());
        }
    }

    /// <summary>
    /// Unlike the other states here, this one passes its own field's value into the check. It reads
    /// FieldEdit() from Module.Fields under FK400110, the same key given to the base constructor.
    /// </summary>
    public class ZENVAFEN_DeathDate : cState
    {
        public ZENVAFEN_DeathDate(IModule module, bool externalOccurrence) : base(module, "FK400110", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_DeathDate(Module.Fields["FK400110"].FieldEdit()));
        }
    }

    /// <summary>
    /// Binds FK400120, which has no factory case, and passes no field values to its check.
    /// </summary>
    public class ZENVAFEN_ResponsiblePayment : cState
    {
        public ZENVAFEN_ResponsiblePayment(IModule module, bool externalOccurrence) : base(module, "FK400120", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_ResponsiblePayment());
        }
    }

    /// <summary>
    /// FK400202 is also the factory's register-date key.
    /// </summary>
    public class ZENVAFEN_RegistrationDate : cState
    {
        public ZENVAFEN_RegistrationDate(IModule module, bool externalOccurrence) : base(module, "FK400202", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_RegistrationDate());
        }
    }

    /// <summary>
    /// Binds FK400022; no other state and no factory case uses this key.
    /// </summary>
    public class ZENVAFEN_DiseaseSequence : cState
    {
        public ZENVAFEN_DiseaseSequence(IModule module, bool externalOccurrence) : base(module, "FK400022", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_DiseaseSequence());
        }
    }

    /// <summary>
    /// FK400215 is the field whose value ZENVAFEN_FirstSurgTreatDate passes to its own check, so
    /// this flag also feeds the date rule.
    /// </summary>
    public class ZENVAFEN_FirstSurgTreatFlag : cState
    {
        public ZENVAFEN_FirstSurgTreatFlag(IModule module, bool externalOccurrence) : base(module, "FK400215", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_FirstSurgTreatFlag());
        }
    }

    /// <summary>
    /// Validates FK400216 using the FieldEdit() value of flag field FK400215, so changing the flag
    /// can change this field's result even when FK400216 is untouched.
    /// </summary>
    public class ZENVAFEN_FirstSurgTreatDate : cState
    {
        public ZENVAFEN_FirstSurgTreatDate(IModule module, bool externalOccurrence) : base(module, "FK400216", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_FirstSurgTreatDate(Module.Fields["FK400215"].FieldEdit()));
        }
    }

    /// <summary>
    /// FK400218 is read by the topography, topo/morph version and morphology 02 states below, so
    /// this field feeds three other checks.
    /// </summary>
    public class ZENVAFEN_DiagnosisCode : cState
    {
        public ZENVAFEN_DiagnosisCode(IModule module, bool externalOccurrence) : base(module, "FK400218", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_DiagnosisCode());
        }
    }

    public class ZENVAFEN_TopographyCode : cState
    {
        public ZENVAFEN_TopographyCode(IModule module, bool externalOccurrence) : base(module, "FK400219", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The value passed here comes from FK400218, the diagnosis code field, not from this
            // state's own key FK400219.
            stateResults.Include(stateMethod?.ZENVAFEN_TopographyCode(Module.Fields["FK400218"].FieldEdit()));
        }
    }

    /// <summary>
    /// FK400220 is checked against FK400218, and its own value becomes the first argument of the
    /// morphology 03 check.
    /// </summary>
    public class ZENVAFEN_TopoMorphVersion : cState
    {
        public ZENVAFEN_TopoMorphVersion(IModule module, bool externalOccurrence) : base(module, "FK400220", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_TopoMorphVersion(Module.Fields["FK400218"].FieldEdit()));
        }
    }

    /// <summary>
    /// Takes only the diagnosis code from FK400218, whereas MorphologyCode03 takes the version from
    /// FK400220 and the topography from FK400219.
    /// </summary>
    public class ZENVAFEN_MorphologyCode02 : cState
    {
        public ZENVAFEN_MorphologyCode02(IModule module, bool externalOccurrence) : base(module, "FK400221", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_MorphologyCode02(Module.Fields["FK400218"].FieldEdit()));
        }
    }

    public class ZENVAFEN_MorphologyCode03 : cState
    {
        public ZENVAFEN_MorphologyCode03(IModule module, bool externalOccurrence) : base(module, "FK400222", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The arguments go version (FK400220) first, then topography (FK400219). Swapping them
            // would hand each parameter the other field's value.
            stateResults.Include(stateMethod?.ZENVAFEN_MorphologyCode03(Module.Fields["FK400220"].FieldEdit(), Module.Fields["FK400219"].FieldEdit()));
        }
    }

    /// <summary>
    /// Binds FK400223 and checks it against the topography value read from FK400219.
    /// </summary>
    public class ZENVAFEN_Laterality : cState
    {
        public ZENVAFEN_Laterality(IModule module, bool externalOccurrence) : base(module, "FK400223", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_Laterality(Module.Fields["FK400219"].FieldEdit()));
        }
    }

    /// <summary>
    /// Calls a no-argument check chosen by fiscal year, with FK400223 given as the base key.
    /// </summary>
    public class ZENVAFEN_AnalyticCaseFlag : cState
    {
        public ZENVAFEN_AnalyticCaseFlag(IModule module, bool externalOccurrence) : base(module, "FK400223", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_AnalyticCaseFlag());
        }
    }

    /// <summary>
    /// The only state that reads a record value outside Module.Fields. The search date, formatted
    /// by cCommonMethods.GetDateFormatWithBackSlash, is the fourth argument, after topography
    /// FK400219, morphology FK400222 and stage version FK400302.
    /// </summary>
    public class ZENVAFEN_ClincalStageChapter : cState
    {
        public ZENVAFEN_ClincalStageChapter(IModule module, bool externalOccurrence) : base(module, "FK400303", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_ClincalStageChapter(Module.Fields["FK400219"].FieldEdit(), Module.Fields["FK400222"].FieldEdit(), Module.Fields["FK400302"].FieldEdit(), cCommonMethods.GetDateFormatWithBackSlash(Module.ModuleElement.RecordElement.SearchDate)));
        }
    }

    /// <summary>
    /// Passes chapter value FK400303, so the clinical stage result depends on the chapter that
    /// ZENVAFEN_ClincalStageChapter validates.
    /// </summary>
    public class ZENVAFEN_ClincalStageDiagnosis : cState
    {
        public ZENVAFEN_ClincalStageDiagnosis(IModule module, bool externalOccurrence) : base(module, "FK400304", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_ClincalStageDiagnosis(Module.Fields["FK400303"].FieldEdit()));
        }
    }

    /// <summary>
    /// FK400305 to FK400307, together with FK400324 and FK400325, form the clinical TNM group that
    /// the factory routes to one shared function set. Each state here still calls its own
    /// no-argument check.
    /// </summary>
    public class ZENVAFEN_ClincalStageDiagnosis_T : cState
    {
        public ZENVAFEN_ClincalStageDiagnosis_T(IModule module, bool externalOccurrence) : base(module, "FK400305", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_ClincalStageDiagnosis_T());
        }
    }

    /// <summary>
    /// FK400324 comes second in the factory's clinical TNM cases, right after FK400305, though its
    /// number is higher than every main stage key.
    /// </summary>
    public class ZENVAFEN_ClincalStageDiagnosis_T_S : cState
    {
        public ZENVAFEN_ClincalStageDiagnosis_T_S(IModule module, bool externalOccurrence) : base(module, "FK400324", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_ClincalStageDiagnosis_T_S());
        }
    }

    /// <summary>
    /// Binds FK400306. Like the other clinical TNM states, it passes nothing from FK400303 or
    /// FK400304 to its check.
    /// </summary>
    public class ZENVAFEN_ClincalStageDiagnosis_N : cState
    {
        public ZENVAFEN_ClincalStageDiagnosis_N(IModule module, bool externalOccurrence) : base(module, "FK400306", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_ClincalStageDiagnosis_N());
        }
    }

    /// <summary>
    /// Binds FK400325, the fourth key of the clinical TNM group.
    /// </summary>
    public class ZENVAFEN_ClincalStageDiagnosis_N_S : cState
    {
        public ZENVAFEN_ClincalStageDiagnosis_N_S(IModule module, bool externalOccurrence) : base(module, "FK400325", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_ClincalStageDiagnosis_N_S());
        }
    }

    /// <summary>
    /// Binds FK400307, the last key of the clinical TNM group.
    /// </summary>
    public class ZENVAFEN_ClincalStageDiagnosis_M : cState
    {
        public ZENVAFEN_ClincalStageDiagnosis_M(IModule module, bool externalOccurrence) : base(module, "FK400307", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_ClincalStageDiagnosis_M());
        }
    }

    /// <summary>
    /// Unlike the clinical chapter, this check takes no topography, morphology, version or date
    /// arguments.
    /// </summary>
    public class ZENVAFEN_PathologicalStageChapter : cState
    {
        public ZENVAFEN_PathologicalStageChapter(IModule module, bool externalOccurrence) : base(module, "FK400308", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PathologicalStageChapter());
        }
    }

    /// <summary>
    /// Passes chapter field FK400308, in the same way the clinical stage state reads FK400303.
    /// </summary>
    public class ZENVAFEN_PathologicalStageDiagnosis : cState
    {
        public ZENVAFEN_PathologicalStageDiagnosis(IModule module, bool externalOccurrence) : base(module, "FK400309", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PathologicalStageDiagnosis(Module.Fields["FK400308"].FieldEdit()));
        }
    }

    /// <summary>
    /// The pathological TNM states use FK400310 to FK400312 with _S keys FK400326 and FK400327,
    /// which make up the factory's second five-key group.
    /// </summary>
    public class ZENVAFEN_PathologicalStageDiagnosis_T : cState
    {
        public ZENVAFEN_PathologicalStageDiagnosis_T(IModule module, bool externalOccurrence) : base(module, "FK400310", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PathologicalStageDiagnosis_T());
        }
    }

    /// <summary>
    /// Binds FK400326, which the factory places between FK400310 and FK400311 in the pathological
    /// group.
    /// </summary>
    public class ZENVAFEN_PathologicalStageDiagnosis_T_S : cState
    {
        public ZENVAFEN_PathologicalStageDiagnosis_T_S(IModule module, bool externalOccurrence) : base(module, "FK400326", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PathologicalStageDiagnosis_T_S());
        }
    }

    /// <summary>
    /// Binds FK400311 and, like the other pathological TNM states, passes no chapter or stage
    /// value.
    /// </summary>
    public class ZENVAFEN_PathologicalStageDiagnosis_N : cState
    {
        public ZENVAFEN_PathologicalStageDiagnosis_N(IModule module, bool externalOccurrence) : base(module, "FK400311", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PathologicalStageDiagnosis_N());
        }
    }

    /// <summary>
    /// Binds FK400327, the fourth key of the pathological TNM group.
    /// </summary>
    public class ZENVAFEN_PathologicalStageDiagnosis_N_S : cState
    {
        public ZENVAFEN_PathologicalStageDiagnosis_N_S(IModule module, bool externalOccurrence) : base(module, "FK400327", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PathologicalStageDiagnosis_N_S());
        }
    }

    /// <summary>
    /// Binds FK400312, which closes the pathological TNM group.
    /// </summary>
    public class ZENVAFEN_PathologicalStageDiagnosis_M : cState
    {
        public ZENVAFEN_PathologicalStageDiagnosis_M(IModule module, bool externalOccurrence) : base(module, "FK400312", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PathologicalStageDiagnosis_M());
        }
    }

    /// <summary>
    /// FK400334 is numbered after the post-therapy TNM keys but is read as the chapter by
    /// ZENVAFEN_PostTherapyStage.
    /// </summary>
    public class ZENVAFEN_PostTherapyStageChapter : cState
    {
        public ZENVAFEN_PostTherapyStageChapter(IModule module, bool externalOccurrence) : base(module, "FK400334", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PostTherapyStageChapter());
        }
    }

    /// <summary>
    /// Reads chapter FK400334, in the same way the clinical and pathological stage states read
    /// their chapter fields.
    /// </summary>
    public class ZENVAFEN_PostTherapyStage : cState
    {
        public ZENVAFEN_PostTherapyStage(IModule module, bool externalOccurrence) : base(module, "FK400328", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PostTherapyStage(Module.Fields["FK400334"].FieldEdit()));
        }
    }

    /// <summary>
    /// The post-therapy TNM keys run consecutively from FK400329 to FK400333, with the _S states at
    /// FK400330 and FK400332.
    /// </summary>
    public class ZENVAFEN_PostTherapyStage_T : cState
    {
        public ZENVAFEN_PostTherapyStage_T(IModule module, bool externalOccurrence) : base(module, "FK400329", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PostTherapyStage_T());
        }
    }

    /// <summary>
    /// Binds FK400330, the _T_S key of the post-therapy group.
    /// </summary>
    public class ZENVAFEN_PostTherapyStage_T_S : cState
    {
        public ZENVAFEN_PostTherapyStage_T_S(IModule module, bool externalOccurrence) : base(module, "FK400330", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PostTherapyStage_T_S());
        }
    }

    /// <summary>
    /// Binds FK400331; its check receives neither the chapter FK400334 nor the stage FK400328.
    /// </summary>
    public class ZENVAFEN_PostTherapyStage_N : cState
    {
        public ZENVAFEN_PostTherapyStage_N(IModule module, bool externalOccurrence) : base(module, "FK400331", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PostTherapyStage_N());
        }
    }

    /// <summary>
    /// Binds FK400332, the fourth key of the post-therapy TNM group.
    /// </summary>
    public class ZENVAFEN_PostTherapyStage_N_S : cState
    {
        public ZENVAFEN_PostTherapyStage_N_S(IModule module, bool externalOccurrence) : base(module, "FK400332", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PostTherapyStage_N_S());
        }
    }

    /// <summary>
    /// The last of the post-therapy group. Like every TNM state here, it passes no other field's
    /// value to its check.
    /// </summary>
    public class ZENVAFEN_PostTherapyStage_M : cState
    {
        public ZENVAFEN_PostTherapyStage_M(IModule module, bool externalOccurrence) : base(module, "FK400333", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethod = ZENVAFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethod?.ZENVAFEN_PostTherapyStage_M());
        }
    }
}

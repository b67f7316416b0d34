/*
 * Thirty state checks cover fields FK32602 to FK32648, and each calls one rule on the object that
 * NACRS_StateMethodFactory.Create returns for the record's fiscal year. FK32602 is checked against
 * the core controller alone, and its first edit then feeds most of the other checks. The first
 * edit of FK32606 feeds the group from FK32642 on. Eleven checks also take the FK32623 list,
 * stateResults and the occurrence number, so their rules add results themselves. The rest receive
 * one IStateResult and add it with Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State for FK32602; its rule gets only Module.CoreController, and no field value of this
    /// module is passed in.
    /// </summary>
    public class NACRS_ZENVAFEN_CancerCareVisitState : cState
    {
        public NACRS_ZENVAFEN_CancerCareVisitState(IModule module, bool externalOccurrence) : base(module, "FK32602", externalOccurrence) { }
        /// <summary>
        /// Unlike the other states in this file, Validate has no ExternalOccurrence check, and the
        /// rule call takes no occurrence number.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            // If Create returns null, ?. skips the call and a null result is handed to Include;
            // every Include-based state in this file works the same way.
            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_CancerCareVisit
                (Module.CoreController);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32603, checked against the whole module together with the first edit of FK32602,
    /// the field keyed by the state above.
    /// </summary>
    public class NACRS_ZENVAFEN_VisitProgramCodeState : cState
    {
        public NACRS_ZENVAFEN_VisitProgramCodeState(IModule module, bool externalOccurrence) : base(module, "FK32603", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_VisitProgramCode
                (Module,
                Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32604; its rule receives only the first edit of FK32602, and FK32604's own value
    /// is not an argument.
    /// </summary>
    public class NACRS_ZENVAFEN_ZENVAFENVisitTypeState : cState
    {
        public NACRS_ZENVAFEN_ZENVAFENVisitTypeState(IModule module, bool externalOccurrence) : base(module, "FK32604", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_ZENVAFENVisitType
                (Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32605, also computed from the FK32602 first edit alone; FK32606 through FK32608
    /// and FK32610 below take the same single input.
    /// </summary>
    public class NACRS_ZENVAFEN_InpatientFlagState : cState
    {
        public NACRS_ZENVAFEN_InpatientFlagState(IModule module, bool externalOccurrence) : base(module, "FK32605", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_InpatientFlag
                (Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32606. Besides being checked from FK32602, its own first edit becomes the sole
    /// input of the seven states from FK32642 to FK32648 at the end of this file.
    /// </summary>
    public class NACRS_ZENVAFEN_RadiationReviewFlagState : cState
    {
        public NACRS_ZENVAFEN_RadiationReviewFlagState(IModule module, bool externalOccurrence) : base(module, "FK32606", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_RadiationReviewFlag
                (Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32607, with the FK32602 first edit as its only input.
    /// </summary>
    public class NACRS_ZENVAFEN_ChemoFlagState : cState
    {
        public NACRS_ZENVAFEN_ChemoFlagState(IModule module, bool externalOccurrence) : base(module, "FK32607", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_ChemoFlag
                (Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32608, with the FK32602 first edit as its only input.
    /// </summary>
    public class NACRS_ZENVAFEN_ClinicalTrialFlagState : cState
    {
        public NACRS_ZENVAFEN_ClinicalTrialFlagState(IModule module, bool externalOccurrence) : base(module, "FK32608", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_ClinicalTrialFlag
                (Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32609; like FK32603, it passes the whole module as well as the FK32602 first
    /// edit.
    /// </summary>
    public class NACRS_ZENVAFEN_HealthCareProviderNumberState : cState
    {
        public NACRS_ZENVAFEN_HealthCareProviderNumberState(IModule module, bool externalOccurrence) : base(module, "FK32609", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_HealthCareProviderNumber
                (Module,
                Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32610, with the FK32602 first edit as its only input.
    /// </summary>
    public class NACRS_ZENVAFEN_WeightState : cState
    {
        public NACRS_ZENVAFEN_WeightState(IModule module, bool externalOccurrence) : base(module, "FK32610", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_Weight
                (Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32621; its rule gets Module.CoreController along with the FK32602 first edit,
    /// the same pair that FK32622 uses.
    /// </summary>
    public class NACRS_ZENVAFEN_SystemicDrugDeliveryState : cState
    {
        public NACRS_ZENVAFEN_SystemicDrugDeliveryState(IModule module, bool externalOccurrence) : base(module, "FK32621", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_SystemicDrugDelivery
                (Module.CoreController,
                Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32622, fed the same controller and FK32602 value as FK32621.
    /// </summary>
    public class NACRS_ZENVAFEN_SystemicDrugDeliveryCountsState : cState
    {
        public NACRS_ZENVAFEN_SystemicDrugDeliveryCountsState(IModule module, bool externalOccurrence) : base(module, "FK32622", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_SystemicDrugDeliveryCounts
                (Module.CoreController,
                Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// This is the first of eleven states (FK32624 to FK32635, with FK32634 handled separately)
    /// that pass stateResults, the occurrence number, the FK32602 first edit and the FK32623 list.
    /// Their rules add results directly, so Validate calls no Include.
    /// </summary>
    public class NACRS_ZENVAFEN_CCORegimenState : cState
    {
        public NACRS_ZENVAFEN_CCORegimenState(IModule module, bool externalOccurrence) : base(module, "FK32624", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // With ExternalOccurrence set, the rule receives occurrence 0. For example, a call
            // with occurrenceNumber 3 passes 0, while without the flag it passes 3. In this file
            // only the eleven list-based states hand this value on.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // When Create returns null, nothing is called, so this state adds nothing to
            // stateResults rather than a null result.
            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_CCORegimen
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32625, with the same four inputs and occurrence handling as FK32624.
    /// </summary>
    public class NACRS_ZENVAFEN_CCODrugCodeState : cState
    {
        public NACRS_ZENVAFEN_CCODrugCodeState(IModule module, bool externalOccurrence) : base(module, "FK32625", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_CCODrugCode
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32626, with the same four inputs and occurrence handling as FK32624.
    /// </summary>
    public class NACRS_ZENVAFEN_CCMDINState : cState
    {
        public NACRS_ZENVAFEN_CCMDINState(IModule module, bool externalOccurrence) : base(module, "FK32626", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_CCMDIN
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32627; the occurrence number is reset to 0 for external occurrences before it
    /// reaches the rule.
    /// </summary>
    public class NACRS_ZENVAFEN_DrugOriginFlagState : cState
    {
        public NACRS_ZENVAFEN_DrugOriginFlagState(IModule module, bool externalOccurrence) : base(module, "FK32627", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_DrugOriginFlag
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32628, taking the FK32602 value and the FK32623 list like its neighbours.
    /// </summary>
    public class NACRS_ZENVAFEN_BodySurfaceAreaState : cState
    {
        public NACRS_ZENVAFEN_BodySurfaceAreaState(IModule module, bool externalOccurrence) : base(module, "FK32628", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_BodySurfaceArea
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32629; its results come only from what the rule adds to stateResults.
    /// </summary>
    public class NACRS_ZENVAFEN_DoseAdministeredState : cState
    {
        public NACRS_ZENVAFEN_DoseAdministeredState(IModule module, bool externalOccurrence) : base(module, "FK32629", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_DoseAdministered
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32630, with the same four inputs as FK32624.
    /// </summary>
    public class NACRS_ZENVAFEN_MeasurementUnitState : cState
    {
        public NACRS_ZENVAFEN_MeasurementUnitState(IModule module, bool externalOccurrence) : base(module, "FK32630", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_MeasurementUnit
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32631, with the same four inputs as FK32624.
    /// </summary>
    public class NACRS_ZENVAFEN_RouteState : cState
    {
        public NACRS_ZENVAFEN_RouteState(IModule module, bool externalOccurrence) : base(module, "FK32631", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_Route
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32632, with the same four inputs as FK32624.
    /// </summary>
    public class NACRS_ZENVAFEN_IntentOfSystemicTreatmentState : cState
    {
        public NACRS_ZENVAFEN_IntentOfSystemicTreatmentState(IModule module, bool externalOccurrence) : base(module, "FK32632", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_IntentOfSystemicTreatment
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32633, with the same four inputs as FK32624.
    /// </summary>
    public class NACRS_ZENVAFEN_LineOfTherapyState : cState
    {
        public NACRS_ZENVAFEN_LineOfTherapyState(IModule module, bool externalOccurrence) : base(module, "FK32633", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_LineOfTherapy
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32635, the last list-based state in file order; the key FK32634 between them is
    /// handled by the Include-based state below.
    /// </summary>
    public class NACRS_ZENVAFEN_CMIR_SeverityState : cState
    {
        public NACRS_ZENVAFEN_CMIR_SeverityState(IModule module, bool externalOccurrence) : base(module, "FK32635", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_CMIR_Severity
                (stateResults,
                occurrenceNumber,
                Module.Fields["FK32602"].FieldEdit(1),
                Module.Fields["FK32623"].FieldEditsList());
        }
    }

    /// <summary>
    /// State for FK32634; unlike its list-based neighbours, it gets one result from the FK32602
    /// first edit and adds it with Include.
    /// </summary>
    public class NACRS_ZENVAFEN_ArrivedByNotTreatedFlagState : cState
    {
        public NACRS_ZENVAFEN_ArrivedByNotTreatedFlagState(IModule module, bool externalOccurrence) : base(module, "FK32634", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_ArrivedByNotTreatedFlag
                (Module.Fields["FK32602"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32642, the first of seven states whose only input is the first edit of FK32606
    /// rather than of FK32602.
    /// </summary>
    public class NACRS_ZENVAFEN_CourseOfRadiationTreatmentState : cState
    {
        public NACRS_ZENVAFEN_CourseOfRadiationTreatmentState(IModule module, bool externalOccurrence) : base(module, "FK32642", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Here FieldEdit(1) reads FK32606, the field checked by
            // NACRS_ZENVAFEN_RadiationReviewFlagState above.
            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_CourseOfRadiationTreatment
                (Module.Fields["FK32606"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32643, fed only by the FK32606 first edit.
    /// </summary>
    public class NACRS_ZENVAFEN_CourseCompleteFlagState : cState
    {
        public NACRS_ZENVAFEN_CourseCompleteFlagState(IModule module, bool externalOccurrence) : base(module, "FK32643", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_CourseCompleteFlag
                (Module.Fields["FK32606"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32644, fed only by the FK32606 first edit.
    /// </summary>
    public class NACRS_ZENVAFEN_NHPIPCodeState : cState
    {
        public NACRS_ZENVAFEN_NHPIPCodeState(IModule module, bool externalOccurrence) : base(module, "FK32644", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_NHPIPCode
                (Module.Fields["FK32606"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32645, fed only by the FK32606 first edit.
    /// </summary>
    public class NACRS_ZENVAFEN_BodyRegionCodeState : cState
    {
        public NACRS_ZENVAFEN_BodyRegionCodeState(IModule module, bool externalOccurrence) : base(module, "FK32645", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_BodyRegionCode
                (Module.Fields["FK32606"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32646, fed only by the FK32606 first edit.
    /// </summary>
    public class NACRS_ZENVAFEN_DosePerFractionState : cState
    {
        public NACRS_ZENVAFEN_DosePerFractionState(IModule module, bool externalOccurrence) : base(module, "FK32646", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_DosePerFraction
                (Module.Fields["FK32606"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32647, fed only by the FK32606 first edit.
    /// </summary>
    public class NACRS_ZENVAFEN_IntentOfRadiationTreatmentState : cState
    {
        public NACRS_ZENVAFEN_IntentOfRadiationTreatmentState(IModule module, bool externalOccurrence) : base(module, "FK32647", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_IntentOfRadiationTreatment
                (Module.Fields["FK32606"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// State for FK32648, the last of the FK32606-fed group.
    /// </summary>
    public class NACRS_ZENVAFEN_DecisionToTreatDateState : cState
    {
        public NACRS_ZENVAFEN_DecisionToTreatDateState(IModule module, bool externalOccurrence) : base(module, "FK32648", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_ZENVAFEN_DecisionToTreatDate
                (Module.Fields["FK32606"].FieldEdit(1));

            // The single result, or null when Create returned null, is what goes into
            // stateResults.
            stateResults.Include(stateResult);
        }
    }
}

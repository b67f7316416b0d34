using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    #region SDS Field State Classes

    /// <summary>
    /// Check for FK22020. It runs the yearly rule set with the module name and every FK20903
    /// occurrence.
    /// </summary>
    public class MADE_SDS_SecondStageDate : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_SecondStageDate"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_SecondStageDate(IModule module, bool externalOccurrence)
            : base(module, "FK22020", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Picks the shared rule set for the record's fiscal year. Repeated Validate calls for
            // the same year reuse one cached object rather than building a new one.
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory gave null, the null-conditional call skips the rule and passes null
            // to Include. This check reads every occurrence of FK20903, so only the
            // patient-service group re-runs it. occurrenceNumber is not used here.
            stateResults.Include(baseObj?.MADE_SecondStageDate(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits()));
        }

        #endregion

    } // end class MADE_SDS_SecondStageDate

    /// <summary>
    /// Check for FK22021, with the same inputs as the second-stage date check.
    /// </summary>
    public class MADE_SDS_SecondStageTime : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_SecondStageTime"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_SecondStageTime(IModule module, bool externalOccurrence)
            : base(module, "FK22021", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Rule set chosen by the record's fiscal year. Years outside 2013 to 2017 get the 2018
            // set.
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Depends only on the module name and all FK20903 occurrences, so it is listed only in
            // the patient-service trigger group.
            stateResults.Include(baseObj?.MADE_SecondStageTime(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits()));
        }

        #endregion

    } // end class MADE_SDS_SecondStageTime

    /// <summary>
    /// Check for FK22102, which uses the older presentation rule with only the module name as
    /// input.
    /// </summary>
    public class MADE_SDS_PresentationAtDelivery_old : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_PresentationAtDelivery_old"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_PresentationAtDelivery_old(IModule module, bool externalOccurrence)
            : base(module, "FK22102", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Passes only the module name, with no field values. It is listed only in the
            // patient-service group, while the newer presentation check is listed in three groups.
            stateResults.Include(baseObj?.MADE_PresentationAtDelivery_old(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName]));
        }

        #endregion

    } // end class MADE_SDS_PresentationAtDelivery_old

    /// <summary>
    /// Check for FK22103, run against the yearly SDS rule set.
    /// </summary>
    public class MADE_SDS_PresentationAtDelivery : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_PresentationAtDelivery"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_PresentationAtDelivery(IModule module, bool externalOccurrence)
            : base(module, "FK22103", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Reads all FK20903 occurrences plus occurrence 1 of FK20602 and FK20306. This is why
            // it appears in the patient-service, abstract-type and entry-code groups. A new input
            // field here needs a matching entry in that field's trigger group.
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(baseObj?.MADE_PresentationAtDelivery(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_PresentationAtDelivery

    /// <summary>
    /// Check for FK22104, run against the yearly SDS rule set.
    /// </summary>
    public class MADE_SDS_PositionAtDelivery : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_PositionAtDelivery"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_PositionAtDelivery(IModule module, bool externalOccurrence)
            : base(module, "FK22104", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Same inputs as the presentation check: service list, first abstract type and first
            // FK20306 value. It is registered in the same three trigger groups.
            stateResults.Include(baseObj?.MADE_PositionAtDelivery(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_PositionAtDelivery

    /// <summary>
    /// Check for FK22105, the field that drives the routine-care trigger group.
    /// </summary>
    public class MADE_SDS_RoutineCare : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_RoutineCare"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_RoutineCare(IModule module, bool externalOccurrence)
            : base(module, "FK22105", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Its own field, FK22105, is an input to the resuscitation checks that follow. Those
            // checks re-run as the routine-care group when FK22105 is the trigger.
            stateResults.Include(baseObj?.MADE_RoutineCare(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_RoutineCare

    /// <summary>
    /// Check for FK22106, which depends on routine care.
    /// </summary>
    public class MADE_SDS_FreeFlowOxygen : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_FreeFlowOxygen"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_FreeFlowOxygen(IModule module, bool externalOccurrence)
            : base(module, "FK22106", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Also reads FK22105 occurrence 1. The routine-care group lists this check so that
            // editing routine care re-validates it.
            stateResults.Include(baseObj?.MADE_FreeFlowOxygen(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1), this.Module.Fields["FK22105"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_FreeFlowOxygen

    public class MADE_SDS_BagVentilation : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_BagVentilation"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_BagVentilation(IModule module, bool externalOccurrence)
            : base(module, "FK22107", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Same five inputs as free-flow oxygen. Keep the argument order matched to the rule
            // set method's parameters, because every value is passed by position.
            stateResults.Include(baseObj?.MADE_BagVentilation(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1), this.Module.Fields["FK22105"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_BagVentilation

    public class MADE_SDS_IntubationNotMeconium : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_IntubationNotMeconium"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_IntubationNotMeconium(IModule module, bool externalOccurrence)
            : base(module, "FK22108", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Depends on FK22105 as well as the service, abstract-type and FK20306 values. It is
            // listed in four trigger groups.
            stateResults.Include(baseObj?.MADE_IntubationNotMeconium(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1), this.Module.Fields["FK22105"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_IntubationNotMeconium

    public class MADE_SDS_MedicationResuscitation : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_MedicationResuscitation"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_MedicationResuscitation(IModule module, bool externalOccurrence)
            : base(module, "FK22109", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Reads FK22105 occurrence 1. A change to routine care must re-run this check through
            // the routine-care group.
            stateResults.Include(baseObj?.MADE_MedicationResuscitation(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1), this.Module.Fields["FK22105"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_MedicationResuscitation

    public class MADE_SDS_NarconMaloxone : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_NarconMaloxone"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_NarconMaloxone(IModule module, bool externalOccurrence)
            : base(module, "FK22110", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Same input set as the other resuscitation checks, including routine care occurrence
            // 1.
            stateResults.Include(baseObj?.MADE_NarconMaloxone(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1), this.Module.Fields["FK22105"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_NarconMaloxone

    public class MADE_SDS_ChestCompressions : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_ChestCompressions"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_ChestCompressions(IModule module, bool externalOccurrence)
            : base(module, "FK22111", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Last of the checks that read FK22105. It appears in the routine-care, entry-code,
            // abstract-type and patient-service groups.
            stateResults.Include(baseObj?.MADE_ChestCompressions(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1), this.Module.Fields["FK22105"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_ChestCompressions

    public class MADE_SDS_Feeding : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_Feeding"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_Feeding(IModule module, bool externalOccurrence)
            : base(module, "FK22112", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Takes no routine-care input, so it is not in the routine-care group. It is in the
            // other three birth groups.
            stateResults.Include(baseObj?.MADE_Feeding(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_Feeding

    public class MADE_SDS_Meconium : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_Meconium"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_Meconium(IModule module, bool externalOccurrence)
            : base(module, "FK22113", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Inputs are the service list, the first abstract type and the first FK20306 value. A
            // change to any of these re-runs it through its group.
            stateResults.Include(baseObj?.MADE_Meconium(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_Meconium

    public class MADE_SDS_Apgar1Min : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_Apgar1Min"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_Apgar1Min(IModule module, bool externalOccurrence)
            : base(module, "FK22114", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Same inputs as the other non-resuscitation birth checks. Only occurrence 1 of the
            // single-valued fields is passed.
            stateResults.Include(baseObj?.MADE_Apgar1Min(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_Apgar1Min

    public class MADE_SDS_Apgar5Min : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_Apgar5Min"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_Apgar5Min(IModule module, bool externalOccurrence)
            : base(module, "FK22115", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Mirrors the one-minute check with the same field set.
            stateResults.Include(baseObj?.MADE_Apgar5Min(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_Apgar5Min

    public class MADE_SDS_Gestation : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_Gestation"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_Gestation(IModule module, bool externalOccurrence)
            : base(module, "FK22116", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Reads the service list, the first abstract type and the first FK20306 value.
            stateResults.Include(baseObj?.MADE_Gestation(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_Gestation

    public class MADE_SDS_MotherPHIN : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_MotherPHIN"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_MotherPHIN(IModule module, bool externalOccurrence)
            : base(module, "FK22117", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Has the widest input set in this file. It adds FK20108 and FK20107 occurrence 1 to
            // the birth inputs, and is listed in the responsible-payment group as well as the
            // three birth groups.
            stateResults.Include(baseObj?.MADE_MotherPHIN(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20903"].FieldEdits(), this.Module.Fields["FK20602"].FieldEdit(1), this.Module.Fields["FK20306"].FieldEdit(1), this.Module.Fields["FK20108"].FieldEdit(1), this.Module.Fields["FK20107"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_MotherPHIN

    public class MADE_SDS_PrimaryAddress : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_PrimaryAddress"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_PrimaryAddress(IModule module, bool externalOccurrence)
            : base(module, "FK20704", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Depends only on FK20108 occurrence 1, so the responsible-payment group re-runs it.
            stateResults.Include(baseObj?.MADE_PrimaryAddress(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20108"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_PrimaryAddress

    public class MADE_SDS_PrimaryAddress2 : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_PrimaryAddress2"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_PrimaryAddress2(IModule module, bool externalOccurrence)
            : base(module, "FK20705", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Same single dependency as the first address check, FK20108.
            stateResults.Include(baseObj?.MADE_PrimaryAddress2(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20108"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_PrimaryAddress2

    public class MADE_SDS_HealthInsuranceExpiryDate : cState
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_HealthInsuranceExpiryDate"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        /// <param name="externalOccurrence">If true occurrence passed in externally </param>
        public MADE_SDS_HealthInsuranceExpiryDate(IModule module, bool externalOccurrence)
            : base(module, "FK20709", externalOccurrence)
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validate the state.
        /// </summary>
        /// <param name="occurrenceNumber"> The occurrence number if externally managed. </param>
        /// <param name="stateResults"> The state results. </param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase baseObj = MADE_SDS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);

            // Reads both FK20107 and FK20108 occurrence 1. For that reason it is included in both
            // the HCN-province and the responsible-payment groups.
            stateResults.Include(baseObj?.MADE_HealthInsuranceExpiryDate(this.Module.ModuleElement.RecordElement[eRecordSettingKey.ModuleName], this.Module.Fields["FK20107"].FieldEdit(1), this.Module.Fields["FK20108"].FieldEdit(1)));
        }

        #endregion

    } // end class MADE_SDS_HealthInsuranceExpiryDate

    #endregion

    #region SDS State Classes

    /// <summary>
    /// Checks re-run when FK20014 changes.
    /// </summary>
    public class MADE_SDS_InstitutionNumber_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_InstitutionNumber_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_InstitutionNumber_States(IModule module)
        {
            // --FK20014 <-> MADE_SDS_InstitutionNumber_States <-> MADE_SDS_PersonForm_FiscalYearBase:Validate() <-- MADE SDS Module.InterEdits() loop over the States list

            this.Include(new MADE_SDS_Elopements(module, false));
            this.Include(new MADE_SDS_LeaveCertificates(module, false));
        }
        #endregion

    } // end class MADE_SDS_InstitutionNumber_States

    /// <summary>
    /// Checks re-run when FK20107 changes. It holds only the expiry-date check here, because that
    /// is the check that reads FK20107.
    /// </summary>
    public class MADE_SDS_HCNProvince_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_HCNProvince_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_HCNProvince_States(IModule module)
        {
            // --FK20107 <-> MADE_SDS_HCNProvince_States <-> MADE_SDS_PersonForm_FiscalYearBase:Validate() <-- MADE SDS Module.InterEdits() loop over the States list

            this.Include(new MADE_SDS_HealthInsuranceExpiryDate(module, false));

        }
        #endregion

    } // end class MADE_SDS_HCNProvince_States

    /// <summary>
    /// Checks re-run when FK20108 changes. Every check here passes FK20108 occurrence 1 to its
    /// rule.
    /// </summary>
    public class MADE_SDS_ResponsiblePayment_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_ResponsiblePayment_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_ResponsiblePayment_States(IModule module)
        {
            // --FK20108 <-> MADE_SDS_ResponsiblePayment_States <-> MADE_SDS_PersonForm_FiscalYearBase:Validate() <-- MADE SDS Module.InterEdits() loop over the States list

            this.Include(new MADE_SDS_DeclarationNumber(module, false));
            // Also reads the birth input fields, so it is repeated in the birth trigger groups.
            this.Include(new MADE_SDS_MotherPHIN(module, false));
            this.Include(new MADE_SDS_PrimaryAddress(module, false));
            this.Include(new MADE_SDS_PrimaryAddress2(module, false));
            // Also listed under FK20107, since this check reads both payment fields.
            this.Include(new MADE_SDS_HealthInsuranceExpiryDate(module, false));

        }
        #endregion

    } // end class MADE_SDS_ResponsiblePayment_States

    /// <summary>
    /// Checks re-run when FK20405 changes.
    /// </summary>
    public class MADE_SDS_DischargeDisposition_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_DischargeDisposition_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_DischargeDisposition_States(IModule module)
        {
            // --FK20405 <-> MADE_SDS_DischargeDisposition_States <-> MADE_SDS_PersonForm_FiscalYearBase:Validate() <-- MADE SDS Module.InterEdits() loop over the States list

            this.Include(new MADE_SDS_TransferToFacility(module, false));
            // Runs after the transfer check. Inclusion order is the order the group holds the
            // checks in.
            this.Include(new MADE_SDS_Autopsy(module, false));

        }
        #endregion

    } // end class MADE_SDS_DischargeDisposition_States

    /// <summary>
    /// Checks re-run when FK20304 changes.
    /// </summary>
    public class MADE_SDS_InstitutionFrom_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_InstitutionFrom_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_InstitutionFrom_States(IModule module)
        {
            // --FK20304 <-> MADE_SDS_InstitutionFrom_States <-> MADE_SDS_PersonForm_FiscalYearBase:Validate() <-- MADE SDS Module.InterEdits() loop over the States list

            this.Include(new MADE_SDS_TransferFromFacility(module, false));

        }
        #endregion

    } // end class MADE_SDS_InstitutionFrom_States

    /// <summary>
    /// Checks re-run when FK20404 changes. The transfer-to check is also in the
    /// discharge-disposition group, so it re-runs for either field.
    /// </summary>
    public class MADE_SDS_InstitutionTo_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_InstitutionTo_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_InstitutionTo_States(IModule module)
        {
            // --FK20404 <-> MADE_SDS_InstitutionTo_States <-> MADE_SDS_PersonForm_FiscalYearBase:Validate() <-- MADE SDS Module.InterEdits() loop over the States list

            this.Include(new MADE_SDS_TransferToFacility(module, false));

        }
        #endregion

    } // end class MADE_SDS_InstitutionTo_States

    /// <summary>
    /// Re-run group for FK20305 and FK20306. The factory maps both keys here.
    /// </summary>
    public class MADE_SDS_EntryCode_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_EntryCode_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_EntryCode_States(IModule module)
        {
            // --FK20305 <-> MADE_SDS_EntryCode_States <-> MADE_SDS_OccurrenceSet_EntryCode_FormBase:Validate() <-- MADE SDS OccurrenceSetClass.InterEdits() loop over the States list

            this.Include(new MADE_SDS_ERArrivalDate(module, false));
            this.Include(new MADE_SDS_ERArrivalTime(module, false));


            // Birth checks that read FK20306 occurrence 1 start here. Keep this list in step with
            // the same list in the patient-service and abstract-type groups.
            this.Include(new MADE_SDS_PresentationAtDelivery(module, false));
            this.Include(new MADE_SDS_PositionAtDelivery(module, false));
            this.Include(new MADE_SDS_RoutineCare(module, false));
            this.Include(new MADE_SDS_FreeFlowOxygen(module, false));
            this.Include(new MADE_SDS_BagVentilation(module, false));
            this.Include(new MADE_SDS_IntubationNotMeconium(module, false));
            this.Include(new MADE_SDS_MedicationResuscitation(module, false));
            this.Include(new MADE_SDS_NarconMaloxone(module, false));
            this.Include(new MADE_SDS_ChestCompressions(module, false));
            this.Include(new MADE_SDS_Feeding(module, false));
            this.Include(new MADE_SDS_Meconium(module, false));
            this.Include(new MADE_SDS_Apgar1Min(module, false));
            this.Include(new MADE_SDS_Apgar5Min(module, false));
            this.Include(new MADE_SDS_Gestation(module, false));
            // Also present in the responsible-payment group, because of its FK20108 input.
            this.Include(new MADE_SDS_MotherPHIN(module, false));

        }
        #endregion

    } // end class MADE_SDS_EntryCode_States


    //Not needed for SDS
    public class MADE_SDS_AdmitCategory_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_AdmitCategory_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_AdmitCategory_States(IModule module)
        {
            // These checks are created with the same module and each is evaluated on its own.
            this.Include(new MADE_SDS_DateDesignatedALC(module, false));
            this.Include(new MADE_SDS_DateReassignedAcute(module, false));
            this.Include(new MADE_SDS_Elopements(module, false));
            this.Include(new MADE_SDS_LeaveCertificates(module, false));

        }
        #endregion

    } // end class MADE_SDS_AdmitCategory_States

    /// <summary>
    /// Largest group. Every check that reads FK20903 re-runs when the service list changes.
    /// </summary>
    public class MADE_SDS_PatientService_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_PatientService_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_PatientService_States(IModule module)
        {
            // --FK20903 <-> MADE_SDS_PatientService_States <-> MADE_SDS_StayRecord_FiscalYearBase:Validate() <-- MADE SDS StayRecord.EditServicesList() directly

            this.Include(new MADE_SDS_Elopements(module, false));
            this.Include(new MADE_SDS_LeaveCertificates(module, false));
            this.Include(new MADE_SDS_AnestheticLabor(module, false));
            this.Include(new MADE_SDS_PrenatalVisitDate(module, false));
            this.Include(new MADE_SDS_NumberPrenatalVisits_old(module, false));
            this.Include(new MADE_SDS_NumberPrenatalVisits(module, false));
            this.Include(new MADE_SDS_Gravida(module, false));
            this.Include(new MADE_SDS_Para(module, false));
            this.Include(new MADE_SDS_Weight(module, false));
            this.Include(new MADE_SDS_Education(module, false));
            this.Include(new MADE_SDS_SmokingPerDay(module, false));
            this.Include(new MADE_SDS_SmokingDuringPregnancy(module, false));
            this.Include(new MADE_SDS_SmokingQuitDate(module, false));
            this.Include(new MADE_SDS_AlcoholDuringPregnancy(module, false));
            this.Include(new MADE_SDS_AlcoholQuitDate(module, false));
            this.Include(new MADE_SDS_DaysAlcoholConsumed(module, false));
            this.Include(new MADE_SDS_DrinksPerDay(module, false));
            this.Include(new MADE_SDS_PreConceptionFolicAcid(module, false));
            this.Include(new MADE_SDS_PostConceptionFolicAcid(module, false));
            this.Include(new MADE_SDS_FirstStageDate(module, false));
            this.Include(new MADE_SDS_FirstStageTime(module, false));
            // Both second-stage checks read only FK20903, so this is the only group that lists
            // them.
            this.Include(new MADE_SDS_SecondStageDate(module, false));
            this.Include(new MADE_SDS_SecondStageTime(module, false));


            // Kept beside the newer presentation check, so both rules run on a service change.
            this.Include(new MADE_SDS_PresentationAtDelivery_old(module, false));

            this.Include(new MADE_SDS_PresentationAtDelivery(module, false));
            this.Include(new MADE_SDS_PositionAtDelivery(module, false));
            this.Include(new MADE_SDS_RoutineCare(module, false));
            this.Include(new MADE_SDS_FreeFlowOxygen(module, false));
            this.Include(new MADE_SDS_BagVentilation(module, false));
            this.Include(new MADE_SDS_IntubationNotMeconium(module, false));
            this.Include(new MADE_SDS_MedicationResuscitation(module, false));
            this.Include(new MADE_SDS_NarconMaloxone(module, false));
            this.Include(new MADE_SDS_ChestCompressions(module, false));
            this.Include(new MADE_SDS_Feeding(module, false));
            this.Include(new MADE_SDS_Meconium(module, false));
            this.Include(new MADE_SDS_Apgar1Min(module, false));
            this.Include(new MADE_SDS_Apgar5Min(module, false));
            this.Include(new MADE_SDS_Gestation(module, false));
            this.Include(new MADE_SDS_MotherPHIN(module, false));
        }
        #endregion

    } // end class MADE_SDS_PatientService_States

    /// <summary>
    /// Checks re-run when FK20602 changes. Each birth check below reads FK20602 occurrence 1.
    /// </summary>
    public class MADE_SDS_AbstractType_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_AbstractType_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_AbstractType_States(IModule module)
        {
            // --FK20602 <-> MADE_SDS_AbstractType_States <-> MADE_SDS_OccurrenceSet_AbstractType_FormBase:Validate() <-- MADE SDS OccurrenceSetClass.InterEdits() loop over the States list

            this.Include(new MADE_SDS_AbstractType(module, false));


            // Same birth list as the entry-code group.
            this.Include(new MADE_SDS_PresentationAtDelivery(module, false));
            this.Include(new MADE_SDS_PositionAtDelivery(module, false));
            this.Include(new MADE_SDS_RoutineCare(module, false));
            this.Include(new MADE_SDS_FreeFlowOxygen(module, false));
            this.Include(new MADE_SDS_BagVentilation(module, false));
            this.Include(new MADE_SDS_IntubationNotMeconium(module, false));
            this.Include(new MADE_SDS_MedicationResuscitation(module, false));
            this.Include(new MADE_SDS_NarconMaloxone(module, false));
            this.Include(new MADE_SDS_ChestCompressions(module, false));
            this.Include(new MADE_SDS_Feeding(module, false));
            this.Include(new MADE_SDS_Meconium(module, false));
            this.Include(new MADE_SDS_Apgar1Min(module, false));
            this.Include(new MADE_SDS_Apgar5Min(module, false));
            this.Include(new MADE_SDS_Gestation(module, false));
            this.Include(new MADE_SDS_MotherPHIN(module, false));

        }
        #endregion

    } // end class MADE_SDS_AbstractType_States

    /// <summary>
    /// Checks re-run when FK22503 changes.
    /// </summary>
    public class MADE_SDS_FacilityStudyDate_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_FacilityStudyDate_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_FacilityStudyDate_States(IModule module)
        {
            // --FK22503 <-> MADE_SDS_FacilityStudyDate_States <-> MADE_SDS_FacilityStudyDate_FormBase:Validate() <-- MADE SDS OccurrenceSetClass.InterEdits() loop over the States list
            this.Include(new MADE_SDS_StudyCode(module, false));

        }
        #endregion

    } // end class MADE_SDS_FacilityStudyDate_States

    /// <summary>
    /// Re-run group for FK22023 as mapped by the factory.
    /// </summary>
    public class MADE_SDS_SmokingInPregnancy_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_SmokingInPregnancy_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_SmokingInPregnancy_States(IModule module)
        {
            // A smoking change re-validates only the quit date.
            this.Include(new MADE_SDS_SmokingQuitDate(module, false));
        }
        #endregion

    } // end class MADE_SDS_SmokingInPregnancy_States

    /// <summary>
    /// Re-run group for FK22012.
    /// </summary>
    public class MADE_SDS_AlcoholDuringPregnancy_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_AlcoholDuringPregnancy_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_AlcoholDuringPregnancy_States(IModule module)
        {
            // --FK22012 <-> MADE_SDS_AlcoholDuringPregnancy_States <-> MADE_SDS_AlcoholDuringPregnancy_FormBase:Validate() <-- MADE SDS OccurrenceSetClass.InterEdits() loop over the States list

            this.Include(new MADE_SDS_AlcoholQuitDate(module, false));
        }
        #endregion

    } // end class MADE_SDS_AlcoholDuringPregnancy_States

    /// <summary>
    /// The checks here are exactly the ones whose rules take FK22105 occurrence 1.
    /// </summary>
    public class MADE_SDS_RoutineCare_States : cStates
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MADE_SDS_RoutineCare_States"/> class.
        /// </summary>
        /// <param name="module"> Module </param>
        public MADE_SDS_RoutineCare_States(IModule module)
        {
            // Same order as in the birth lists elsewhere in this file.
            this.Include(new MADE_SDS_FreeFlowOxygen(module, false));
            this.Include(new MADE_SDS_BagVentilation(module, false));
            this.Include(new MADE_SDS_IntubationNotMeconium(module, false));
            this.Include(new MADE_SDS_MedicationResuscitation(module, false));
            this.Include(new MADE_SDS_NarconMaloxone(module, false));
            this.Include(new MADE_SDS_ChestCompressions(module, false));
        }
        #endregion

    } // end class MADE_SDS_RoutineCare_States

    /// <summary>
    /// Maps a changed trigger field key to the group of checks that must re-run after that change.
    /// Each call to Create builds a new group with new check objects, all bound to the module given
    /// to this factory. A key with no case gets null, which means no related checks run for that
    /// field.
    /// </summary>
    public class MADE_SDS_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// The module is stored so that every group built later is bound to it.
        /// </summary>
        public MADE_SDS_StatesFactory(IModule module)
        {
            this.Module = module;
        }

        /// <summary>
        /// Set once, when the factory is built.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// fieldKey is compared exactly and is case-sensitive.
        /// </summary>
        public IStates Create(string fieldKey)
        {
            // Stays null unless a case below matches. Callers must handle a null return.
            IStates states = null;
            switch (fieldKey)
            {
                case "FK20014":
                    states = new MADE_SDS_InstitutionNumber_States(Module);
                    break;
                case "FK20107":
                    states = new MADE_SDS_HCNProvince_States(Module);
                    break;
                case "FK20108":
                    states = new MADE_SDS_ResponsiblePayment_States(Module);
                    break;
                case "FK20405":
                    states = new MADE_SDS_DischargeDisposition_States(Module);
                    break;
                case "FK20304":
                    states = new MADE_SDS_InstitutionFrom_States(Module);
                    break;
                case "FK20404":
                    states = new MADE_SDS_InstitutionTo_States(Module);
                    break;
                // FK20306 and FK20305 both map to the entry-code group. Many birth checks read
                // FK20306 occurrence 1, so a change to either field re-runs that same set.
                case "FK20306":
                case "FK20305":
                    states = new MADE_SDS_EntryCode_States(Module);
                    break;
                case "FK20903":
                    states = new MADE_SDS_PatientService_States(Module);
                    break;
                case "FK20602":
                    states = new MADE_SDS_AbstractType_States(Module);
                    break;
                case "FK22503":
                    states = new MADE_SDS_FacilityStudyDate_States(Module);
                    break;
                case "FK22023":
                    states = new MADE_SDS_SmokingInPregnancy_States(Module);
                    break;
                case "FK22012":
                    states = new MADE_SDS_AlcoholDuringPregnancy_States(Module);
                    break;
                // This key builds the routine-care group. The group is bound to this module.
                case "FK22105":
                    states = new MADE_SDS_RoutineCare_States(Module);
                    break;
                // An unlisted key leaves states null, so the caller gets no group and no dependent
                // check re-runs.
                default:
                    break;
            }

            // Null means the key has no dependents.
            return states;
        }
    }

    #endregion
}

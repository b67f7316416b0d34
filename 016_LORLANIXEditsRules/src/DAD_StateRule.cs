/*
 * Defines validation states for single fields of an abstract record, and the collections that
 * group them. Each state class gives the cState base its own field key and an externalOccurrence
 * flag. Its Validate override asks DAD_StateMethodFactory for the rule set that matches the
 * record's fiscal year. It then reads the values its rule needs from Module.Fields or the record
 * settings and calls the like-named method on that rule set. All but the two intervention states
 * pass the returned result to stateResults.Include; those two pass stateResults and the occurrence
 * number down to the rule. The cStates classes at the end build collections by including state
 * instances in a fixed order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{   

    /// <summary>
    /// State for field FK11824. It and the eight classes that follow take the same inputs: the
    /// record's corporate data version plus seventeen single field values. They differ only in the
    /// key given to the base and the rule-set method they call. The nine argument lists are
    /// separate copies, so editing one of them leaves the other eight unchanged.
    /// </summary>
    public class DAD_CryoprecipitatePlasma : cState
    {
        /// <summary>
        /// The key FK11824 registers this state against its own field, and the same field is the
        /// ninth field value in the rule's argument list.
        /// </summary>
        public DAD_CryoprecipitatePlasma(IModule module, bool externalOccurrence) : base(module, "FK11824", externalOccurrence)
        {

        }
        /// <summary>
        /// FieldEdit() is called on each field when Validate runs, so the rule judges the values
        /// the fields hold at validation time, not when the state was constructed.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The rule set is chosen by the record's fiscal year, so the same field can be judged
            // by different rules in different years. The ?. on the next line allows for a null
            // rule set: the rule call is then skipped and Include is handed null.
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Arguments are positional and must follow the rule method's parameter order. The list
            // is not in numeric order: FK11836 comes fifteenth, after FK11848, while sorting would
            // put it twelfth. Tidying the order would therefore move values onto other parameters.
            stateResults.Include(dad_State?.DAD_CryoprecipitatePlasma(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                , Module.Fields["FK10014"].FieldEdit()
                , Module.Fields["FK10305"].FieldEdit()
                , Module.Fields["FK11802"].FieldEdit()
                , Module.Fields["FK11803"].FieldEdit()
                , Module.Fields["FK11807"].FieldEdit()
                , Module.Fields["FK11811"].FieldEdit()
                , Module.Fields["FK11815"].FieldEdit()
                , Module.Fields["FK11819"].FieldEdit()
                , Module.Fields["FK11824"].FieldEdit()
                , Module.Fields["FK11828"].FieldEdit()
                , Module.Fields["FK11832"].FieldEdit()
                , Module.Fields["FK11840"].FieldEdit()
                , Module.Fields["FK11844"].FieldEdit()
                , Module.Fields["FK11848"].FieldEdit()
                , Module.Fields["FK11836"].FieldEdit()
                , Module.Fields["FK11852"].FieldEdit()
                , Module.Fields["FK11856"].FieldEdit()));
        }
    }

    /// <summary>
    /// Registered under FK11828, the tenth field value in the shared list, and checked by the rule
    /// set's DAD_CryosupernatantPlasma method with the same inputs as the cryoprecipitate state.
    /// </summary>
    public class DAD_CryosupernatantPlasma : cState
    {
        public DAD_CryosupernatantPlasma(IModule module, bool externalOccurrence) : base(module, "FK11828", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // A rule set is requested from the factory on every call and held only in a local, so
            // the state keeps no reference to it between validations. A change to the record's
            // fiscal year therefore takes effect at the next Validate.
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // All seventeen values go to the rule even though this state is keyed by FK11828
            // alone. If the rule methods gain or lose a parameter, all nine calls must change at
            // the same position.
            stateResults.Include(dad_State?.DAD_CryosupernatantPlasma(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                , Module.Fields["FK10014"].FieldEdit()
                , Module.Fields["FK10305"].FieldEdit()
                , Module.Fields["FK11802"].FieldEdit()
                , Module.Fields["FK11803"].FieldEdit()
                , Module.Fields["FK11807"].FieldEdit()
                , Module.Fields["FK11811"].FieldEdit()
                , Module.Fields["FK11815"].FieldEdit()
                , Module.Fields["FK11819"].FieldEdit()
                , Module.Fields["FK11824"].FieldEdit()
                , Module.Fields["FK11828"].FieldEdit()
                , Module.Fields["FK11832"].FieldEdit()
                , Module.Fields["FK11840"].FieldEdit()
                , Module.Fields["FK11844"].FieldEdit()
                , Module.Fields["FK11848"].FieldEdit()
                , Module.Fields["FK11836"].FieldEdit()
                , Module.Fields["FK11852"].FieldEdit()
                , Module.Fields["FK11856"].FieldEdit()));
        }
    }

    /// <summary>
    /// Registered under FK11832, the eleventh field value in the shared list, and checked by the
    /// rule set's DAD_IVIG_SCIG method.
    /// </summary>
    public class DAD_IVIG_SCIG : cState
    {
        public DAD_IVIG_SCIG(IModule module, bool externalOccurrence) : base(module, "FK11832", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The corporate data version is read by key from the record settings and passed first,
            // ahead of all field values, as in every blood product state.
            stateResults.Include(dad_State?.DAD_IVIG_SCIG(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                , Module.Fields["FK10014"].FieldEdit()
                , Module.Fields["FK10305"].FieldEdit()
                , Module.Fields["FK11802"].FieldEdit()
                , Module.Fields["FK11803"].FieldEdit()
                , Module.Fields["FK11807"].FieldEdit()
                , Module.Fields["FK11811"].FieldEdit()
                , Module.Fields["FK11815"].FieldEdit()
                , Module.Fields["FK11819"].FieldEdit()
                , Module.Fields["FK11824"].FieldEdit()
                , Module.Fields["FK11828"].FieldEdit()
                , Module.Fields["FK11832"].FieldEdit()
                , Module.Fields["FK11840"].FieldEdit()
                , Module.Fields["FK11844"].FieldEdit()
                , Module.Fields["FK11848"].FieldEdit()
                , Module.Fields["FK11836"].FieldEdit()
                , Module.Fields["FK11852"].FieldEdit()
                , Module.Fields["FK11856"].FieldEdit()));
        }
    }

    /// <summary>
    /// Registered under FK11836. In the argument list this field sits fifteenth, between FK11848
    /// and FK11852, so its value reaches whichever parameter the rule method declares in that
    /// position.
    /// </summary>
    public class DAD_Fibrinogen : cState
    {
        public DAD_Fibrinogen(IModule module, bool externalOccurrence) : base(module, "FK11836", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only the method name differs from the other blood product calls; the argument list
            // is identical, including the out-of-sequence FK11836.
            stateResults.Include(dad_State?.DAD_Fibrinogen(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                , Module.Fields["FK10014"].FieldEdit()
                , Module.Fields["FK10305"].FieldEdit()
                , Module.Fields["FK11802"].FieldEdit()
                , Module.Fields["FK11803"].FieldEdit()
                , Module.Fields["FK11807"].FieldEdit()
                , Module.Fields["FK11811"].FieldEdit()
                , Module.Fields["FK11815"].FieldEdit()
                , Module.Fields["FK11819"].FieldEdit()
                , Module.Fields["FK11824"].FieldEdit()
                , Module.Fields["FK11828"].FieldEdit()
                , Module.Fields["FK11832"].FieldEdit()
                , Module.Fields["FK11840"].FieldEdit()
                , Module.Fields["FK11844"].FieldEdit()
                , Module.Fields["FK11848"].FieldEdit()
                , Module.Fields["FK11836"].FieldEdit()
                , Module.Fields["FK11852"].FieldEdit()
                , Module.Fields["FK11856"].FieldEdit()));
        }
    }

    /// <summary>
    /// Registered under FK11840, passed as the twelfth field value, and checked by DAD_PCC on the
    /// fiscal year's rule set.
    /// </summary>
    public class DAD_PCC : cState
    {
        public DAD_PCC(IModule module, bool externalOccurrence) : base(module, "FK11840", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // When the factory returns null for the fiscal year, the call below is skipped instead
            // of dereferencing null.
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(dad_State?.DAD_PCC(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                , Module.Fields["FK10014"].FieldEdit()
                , Module.Fields["FK10305"].FieldEdit()
                , Module.Fields["FK11802"].FieldEdit()
                , Module.Fields["FK11803"].FieldEdit()
                , Module.Fields["FK11807"].FieldEdit()
                , Module.Fields["FK11811"].FieldEdit()
                , Module.Fields["FK11815"].FieldEdit()
                , Module.Fields["FK11819"].FieldEdit()
                , Module.Fields["FK11824"].FieldEdit()
                , Module.Fields["FK11828"].FieldEdit()
                , Module.Fields["FK11832"].FieldEdit()
                , Module.Fields["FK11840"].FieldEdit()
                , Module.Fields["FK11844"].FieldEdit()
                , Module.Fields["FK11848"].FieldEdit()
                , Module.Fields["FK11836"].FieldEdit()
                , Module.Fields["FK11852"].FieldEdit()
                , Module.Fields["FK11856"].FieldEdit()));
        }
    }

    /// <summary>
    /// Registered under FK11844, the thirteenth field value, and checked by DAD_FEIBA.
    /// </summary>
    public class DAD_FEIBA : cState
    {
        public DAD_FEIBA(IModule module, bool externalOccurrence) : base(module, "FK11844", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK10014 and FK10305 come before the FK118xx group here, as in the other blood
            // product calls, so those two fields reach every one of these nine rules.
            stateResults.Include(dad_State?.DAD_FEIBA(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                , Module.Fields["FK10014"].FieldEdit()
                , Module.Fields["FK10305"].FieldEdit()
                , Module.Fields["FK11802"].FieldEdit()
                , Module.Fields["FK11803"].FieldEdit()
                , Module.Fields["FK11807"].FieldEdit()
                , Module.Fields["FK11811"].FieldEdit()
                , Module.Fields["FK11815"].FieldEdit()
                , Module.Fields["FK11819"].FieldEdit()
                , Module.Fields["FK11824"].FieldEdit()
                , Module.Fields["FK11828"].FieldEdit()
                , Module.Fields["FK11832"].FieldEdit()
                , Module.Fields["FK11840"].FieldEdit()
                , Module.Fields["FK11844"].FieldEdit()
                , Module.Fields["FK11848"].FieldEdit()
                , Module.Fields["FK11836"].FieldEdit()
                , Module.Fields["FK11852"].FieldEdit()
                , Module.Fields["FK11856"].FieldEdit()));
        }
    }

    /// <summary>
    /// Registered under FK11848, the fourteenth field value, which the call places just before
    /// FK11836.
    /// </summary>
    public class DAD_AntithrombinIII : cState
    {
        public DAD_AntithrombinIII(IModule module, bool externalOccurrence) : base(module, "FK11848", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The call mirrors the other eight blood product states; only the method name,
            // DAD_AntithrombinIII, ties it to this state.
            stateResults.Include(dad_State?.DAD_AntithrombinIII(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                , Module.Fields["FK10014"].FieldEdit()
                , Module.Fields["FK10305"].FieldEdit()
                , Module.Fields["FK11802"].FieldEdit()
                , Module.Fields["FK11803"].FieldEdit()
                , Module.Fields["FK11807"].FieldEdit()
                , Module.Fields["FK11811"].FieldEdit()
                , Module.Fields["FK11815"].FieldEdit()
                , Module.Fields["FK11819"].FieldEdit()
                , Module.Fields["FK11824"].FieldEdit()
                , Module.Fields["FK11828"].FieldEdit()
                , Module.Fields["FK11832"].FieldEdit()
                , Module.Fields["FK11840"].FieldEdit()
                , Module.Fields["FK11844"].FieldEdit()
                , Module.Fields["FK11848"].FieldEdit()
                , Module.Fields["FK11836"].FieldEdit()
                , Module.Fields["FK11852"].FieldEdit()
                , Module.Fields["FK11856"].FieldEdit()));
        }
    }

    /// <summary>
    /// Registered under FK11852, the sixteenth field value, and checked by DAD_C1Inhibitor.
    /// </summary>
    public class DAD_C1Inhibitor : cState
    {
        public DAD_C1Inhibitor(IModule module, bool externalOccurrence) : base(module, "FK11852", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(dad_State?.DAD_C1Inhibitor(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                , Module.Fields["FK10014"].FieldEdit()
                , Module.Fields["FK10305"].FieldEdit()
                , Module.Fields["FK11802"].FieldEdit()
                , Module.Fields["FK11803"].FieldEdit()
                , Module.Fields["FK11807"].FieldEdit()
                , Module.Fields["FK11811"].FieldEdit()
                , Module.Fields["FK11815"].FieldEdit()
                , Module.Fields["FK11819"].FieldEdit()
                , Module.Fields["FK11824"].FieldEdit()
                , Module.Fields["FK11828"].FieldEdit()
                , Module.Fields["FK11832"].FieldEdit()
                , Module.Fields["FK11840"].FieldEdit()
                , Module.Fields["FK11844"].FieldEdit()
                , Module.Fields["FK11848"].FieldEdit()
                , Module.Fields["FK11836"].FieldEdit()
                , Module.Fields["FK11852"].FieldEdit()
                , Module.Fields["FK11856"].FieldEdit()));
        }
    }


    /// <summary>
    /// Registered under FK11856, the last of the seventeen field values, and checked by
    /// DAD_ProteinC_OtherFactors.
    /// </summary>
    public class DAD_ProteinC_OtherFactors : cState
    {
        public DAD_ProteinC_OtherFactors(IModule module, bool externalOccurrence) : base(module, "FK11856", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Its own field is passed last in the list, as the seventeenth value, while the other
            // blood product states find their field earlier in the same list.
            stateResults.Include(dad_State?.DAD_ProteinC_OtherFactors(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                , Module.Fields["FK10014"].FieldEdit()
                , Module.Fields["FK10305"].FieldEdit()
                , Module.Fields["FK11802"].FieldEdit()
                , Module.Fields["FK11803"].FieldEdit()
                , Module.Fields["FK11807"].FieldEdit()
                , Module.Fields["FK11811"].FieldEdit()
                , Module.Fields["FK11815"].FieldEdit()
                , Module.Fields["FK11819"].FieldEdit()
                , Module.Fields["FK11824"].FieldEdit()
                , Module.Fields["FK11828"].FieldEdit()
                , Module.Fields["FK11832"].FieldEdit()
                , Module.Fields["FK11840"].FieldEdit()
                , Module.Fields["FK11844"].FieldEdit()
                , Module.Fields["FK11848"].FieldEdit()
                , Module.Fields["FK11836"].FieldEdit()
                , Module.Fields["FK11852"].FieldEdit()
                , Module.Fields["FK11856"].FieldEdit()));
        }
    }

    /// <summary>
    /// Keyed by FK10120. Unlike the blood product states, its rule takes the record's validity code
    /// instead of the corporate data version, and only three field values.
    /// </summary>
    public class DAD_WeightKg : cState
    {
        public DAD_WeightKg(IModule module, bool externalOccurrence) : base(module, "FK10120", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The validity code is read from the record settings as text and converted by
            // cCommonMethods.ParseInteger before the call, so the rule receives a number. What an
            // unparsable value becomes is left to ParseInteger. The three fields follow as single
            // values: FK10014, FK10306 and FK10109.
            stateResults.Include(dad_State?.DAD_WeightKg(cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.ValidityCode])
                , Module.Fields["FK10014"].FieldEdit()
                , Module.Fields["FK10306"].FieldEdit()
                , Module.Fields["FK10109"].FieldEdit()));
        }
    }

    /// <summary>
    /// Keyed by FK10119, and that field is the only value its rule receives.
    /// </summary>
    public class DAD_Height : cState
    {
        public DAD_Height(IModule module, bool externalOccurrence) : base(module, "FK10119", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // No record setting is passed, so apart from which fiscal-year rule set is chosen, the
            // result depends on FK10119 alone.
            stateResults.Include(dad_State?.DAD_Height(Module.Fields["FK10119"].FieldEdit()));
        }
    }

    /// <summary>
    /// Keyed by FK11331. This state and the revision reason state after it hand the results
    /// container to the rule instead of including a returned result.
    /// </summary>
    public class DAD_IntervJointIdentifier : cState
    {
        public DAD_IntervJointIdentifier(IModule module, bool externalOccurrence) : base(module, "FK11331", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FieldEdits() is called on the five intervention fields and FieldEdit() on FK10014.
            // occurrenceNumber is passed on as well, which none of the Include-based states do. If
            // the factory returns null, the ?. skips the call and this code adds nothing to
            // stateResults.
            DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DAD_IntervJointIdentifier(stateResults,
                                            occurrenceNumber,
                                            Module.ModuleElement.RecordElement[eRecordSettingKey.ValidityFlag],
                                            Module.Fields["FK10014"].FieldEdit(),
                                            Module.Fields["FK11309"].FieldEdits(),
                                            Module.Fields["FK11311"].FieldEdits(),
                                            Module.Fields["FK11320"].FieldEdits(),
                                            Module.Fields["FK11332"].FieldEdits(),
                                            Module.Fields["FK11331"].FieldEdits());
        }
    }

    /// <summary>
    /// Keyed by FK11332. It takes the same inputs as the joint identifier state except FK10014.
    /// Both states pass FK11331 and FK11332, so each rule receives the other state's field too.
    /// </summary>
    public class DAD_IntervRevisionReason : cState
    {
        public DAD_IntervRevisionReason(IModule module, bool externalOccurrence) : base(module, "FK11332", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The record's validity flag, not the corporate data version, is the record-level
            // value passed. The rule writes into stateResults itself, so when the factory returns
            // null nothing is added here.
            DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
              ?.DAD_IntervRevisionReason(stateResults,
                                          occurrenceNumber,
                                          Module.ModuleElement.RecordElement[eRecordSettingKey.ValidityFlag],
                                          Module.Fields["FK11309"].FieldEdits(),
                                          Module.Fields["FK11311"].FieldEdits(),
                                          Module.Fields["FK11320"].FieldEdits(),
                                          Module.Fields["FK11332"].FieldEdits(),
                                          Module.Fields["FK11331"].FieldEdits());
        }
    }

    /// <summary>
    /// Keyed by FK12901. Its rule reads no field values at all, only one record setting.
    /// </summary>
    public class DAD_CJRR_GridHeader : cState
    {
        public DAD_CJRR_GridHeader(IModule module, bool externalOccurrence) : base(module, "FK12901", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK12901: CJRR Grid Header
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FYProcessing is read through the record's settings indexer, separately from the
            // FiscalYear property used on the line above to choose the rule set.
            stateResults.Include(dad_State?.DAD_CJRR_GridHeader(Module.ModuleElement.RecordElement[eRecordSettingKey.FYProcessing]));

        }

    }

    /// <summary>
    /// Returns the validation result for legal status upon arrival to ED
    /// </summary>
    public class DAD_MHLegalStatusUponArrivalToED : cState
    {
        /// <summary>
        /// Keyed by FK11614. Its rule receives FK10903 through FieldEdits(), along with single
        /// values of FK10306 and its own field.
        /// </summary>
        public DAD_MHLegalStatusUponArrivalToED(IModule module, bool externalOccurrence) : base(module, "FK11614", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK11614: MH Legal status upon arrival to the ED
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Of the MH states in this file, only this one passes FK10306; the admission state
            // below takes just FK10903 and its own field.
            stateResults.Include(dad_State?.DAD_MHLegalStatusUponArrivalToED(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                                                                           , Module.Fields["FK10903"].FieldEdits()
                                                                           , Module.Fields["FK10306"].FieldEdit()
                                                                           , Module.Fields["FK11614"].FieldEdit()));
        }
    }

    /// <summary>
    /// Returns the validation result for legal status at admission
    /// </summary>
    public class DAD_MHLegalStatusAtAdmission : cState
    {
        /// <summary>
        /// Keyed by FK11615, with the shortest MH argument list: the corporate data version,
        /// FK10903 and its own field.
        /// </summary>
        public DAD_MHLegalStatusAtAdmission(IModule module, bool externalOccurrence) : base(module, "FK11615", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK11615: MH Legal Status at Admission
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK10903 reaches each of the ten MH rules in this file through FieldEdits(), so a
            // change to how that field is read affects all of them.
            stateResults.Include(dad_State?.DAD_MHLegalStatusAtAdmission(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                                                                       , Module.Fields["FK10903"].FieldEdits()
                                                                       , Module.Fields["FK11615"].FieldEdit()));
        }
    }

    /// <summary>
    /// Returns the validation result for MH Type of Restraint 01
    /// </summary>
    public class DAD_MHTypeOfRestraint01 : cState
    {
        /// <summary>
        /// Keyed by FK11616, restraint type 01. Types and frequencies alternate in key order: type
        /// n is FK11616 plus 2(n-1), and frequency n is one higher. For n = 3 that gives type
        /// FK11620 and frequency FK11621.
        /// </summary>
        public DAD_MHTypeOfRestraint01(IModule module, bool externalOccurrence) : base(module, "FK11616", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK11616: MH Type of Restraint 01
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Type 01 has no earlier restraint entry, so besides FK10903 it passes only its own
            // field.
            stateResults.Include(dad_State?.DAD_MHTypeOfRestraint01(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                                                                   , Module.Fields["FK10903"].FieldEdits()
                                                                   , Module.Fields["FK11616"].FieldEdit()));
        }
    }

    /// <summary>
    /// Returns the validation result for MH Type of Restraint 02
    /// </summary>
    public class DAD_MHTypeOfRestraint02 : cState
    {
        /// <summary>
        /// Keyed by FK11618, restraint type 02.
        /// </summary>
        public DAD_MHTypeOfRestraint02(IModule module, bool externalOccurrence) : base(module, "FK11618", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK11618: MH Type of Restraint 02
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // For types 02 to 04, the rule receives the frequency and then the type of the
            // restraint one step earlier. Here that is FK11617 then FK11616, from restraint 01;
            // FK11618 itself is not among the arguments.
            stateResults.Include(dad_State?.DAD_MHTypeOfRestraint02(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                                                                   , Module.Fields["FK10903"].FieldEdits()
                                                                   , Module.Fields["FK11617"].FieldEdit()
                                                                   , Module.Fields["FK11616"].FieldEdit()));
        }
    }

    /// <summary>
    /// Returns the validation result for MH Type of Restraint 03
    /// </summary>
    public class DAD_MHTypeOfRestraint03 : cState
    {
        /// <summary>
        /// Keyed by FK11620, restraint type 03.
        /// </summary>
        public DAD_MHTypeOfRestraint03(IModule module, bool externalOccurrence) : base(module, "FK11620", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK11620: MH Type of Restraint 03
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same pattern one step on: FK11619 then FK11618, the frequency and type of restraint
            // 02.
            stateResults.Include(dad_State?.DAD_MHTypeOfRestraint03(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                                                                   , Module.Fields["FK10903"].FieldEdits()
                                                                   , Module.Fields["FK11619"].FieldEdit()
                                                                   , Module.Fields["FK11618"].FieldEdit()));
        }
    }

    /// <summary>
    /// Returns the validation result for MH Type of Restraint 04
    /// </summary>
    public class DAD_MHTypeOfRestraint04 : cState
    {
        /// <summary>
        /// Keyed by FK11622, restraint type 04.
        /// </summary>
        public DAD_MHTypeOfRestraint04(IModule module, bool externalOccurrence) : base(module, "FK11622", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK11622: MH Type of Restraint 04
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes FK11621 then FK11620, the frequency and type of restraint 03.
            stateResults.Include(dad_State?.DAD_MHTypeOfRestraint04(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                                                                   , Module.Fields["FK10903"].FieldEdits()
                                                                   , Module.Fields["FK11621"].FieldEdit()
                                                                   , Module.Fields["FK11620"].FieldEdit()));
        }
    }

    /// <summary>
    /// Returns the validation result for MH frequency of Restraint 01
    /// </summary>
    public class DAD_MHFrequencyOfRestraint01 : cState
    {
        /// <summary>
        /// Keyed by FK11617, the frequency paired with type FK11616.
        /// </summary>
        public DAD_MHFrequencyOfRestraint01(IModule module, bool externalOccurrence) : base(module, "FK11617", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK11617: MH Frequency of Restraint 01
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Each frequency state passes its paired type first and then its own field, here
            // FK11616 then FK11617. The type states pass frequency before type, so the two
            // patterns put their fields in opposite order.
            stateResults.Include(dad_State?.DAD_MHFrequencyOfRestraint01(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                                                                       , Module.Fields["FK10903"].FieldEdits()
                                                                       , Module.Fields["FK11616"].FieldEdit()
                                                                       , Module.Fields["FK11617"].FieldEdit()));
        }
    }

    /// <summary>
    /// Returns the validation result for MH frequency of Restraint 02
    /// </summary>
    public class DAD_MHFrequencyOfRestraint02 : cState
    {
        /// <summary>
        /// Keyed by FK11619, frequency 02, paired with type 02 at FK11618.
        /// </summary>
        public DAD_MHFrequencyOfRestraint02(IModule module, bool externalOccurrence) : base(module, "FK11619", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK11619: MH Frequency of Restraint 02
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes FK11618 then FK11619, following the type-then-own-field order of the
            // frequency states.
            stateResults.Include(dad_State?.DAD_MHFrequencyOfRestraint02(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                                                                       , Module.Fields["FK10903"].FieldEdits()
                                                                       , Module.Fields["FK11618"].FieldEdit()
                                                                       , Module.Fields["FK11619"].FieldEdit()));
        }
    }

    /// <summary>
    /// Returns the validation result for MH Frequency of Restraint 03
    /// </summary>
    public class DAD_MHFrequencyOfRestraint03 : cState
    {
        /// <summary>
        /// Keyed by FK11621, frequency 03, paired with type 03 at FK11620.
        /// </summary>
        public DAD_MHFrequencyOfRestraint03(IModule module, bool externalOccurrence) : base(module, "FK11621", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK11621: MH Frequency of Restraint 03
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes FK11620 then FK11621.
            stateResults.Include(dad_State?.DAD_MHFrequencyOfRestraint03(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                                                                       , Module.Fields["FK10903"].FieldEdits()
                                                                       , Module.Fields["FK11620"].FieldEdit()
                                                                       , Module.Fields["FK11621"].FieldEdit()));
        }
    }

    /// <summary>
    /// Returns the validation result for MH Frequency of Restraint 04
    /// </summary>
    public class DAD_MHFrequencyOfRestraint04 : cState
    {
        /// <summary>
        /// Keyed by FK11623, frequency 04 and the highest key in the restraint group, paired with
        /// type 04 at FK11622.
        /// </summary>
        public DAD_MHFrequencyOfRestraint04(IModule module, bool externalOccurrence) : base(module, "FK11623", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK11623: MH Frequency of Restraint 04
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes FK11622 then FK11623, ending the type and frequency pairs that start at
            // FK11616.
            stateResults.Include(dad_State?.DAD_MHFrequencyOfRestraint04(Module.ModuleElement.RecordElement[eRecordSettingKey.CorporateDataVersion]
                                                                       , Module.Fields["FK10903"].FieldEdits()
                                                                       , Module.Fields["FK11622"].FieldEdit()
                                                                       , Module.Fields["FK11623"].FieldEdit()));
        }
    }

    /// <summary>
    /// Returns the validation result for Institution
    /// </summary>
    public class DAD_InstitutionFromType : cState
    {
        /// <summary>
        /// Keyed by FK10317.
        /// </summary>
        public DAD_InstitutionFromType(IModule module, bool externalOccurrence) : base(module, "FK10317", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK10317: Type Of Institution
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule takes no arguments, so the result depends only on which rule set the fiscal
            // year selects. The to-type state below calls a different method on the same kind of
            // rule set.
            stateResults.Include(dad_State?.DAD_InstitutionFromType());
        }
    }

    /// <summary>
    /// Returns the validation result for Institution
    /// </summary>
    public class DAD_InstitutionToType : cState
    {
        /// <summary>
        /// Keyed by FK10412.
        /// </summary>
        public DAD_InstitutionToType(IModule module, bool externalOccurrence) : base(module, "FK10412", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK10412: Type Of Institution
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // As with the from-type state, nothing from the record or its fields is passed to the
            // rule.
            stateResults.Include(dad_State?.DAD_InstitutionToType());
        }
    }

    /// <summary>
    /// Returns the validation result for Indigenous Identity
    /// </summary>
    public class DAD_IndigenousIdentity : cState
    {
        /// <summary>
        /// Keyed by FK10121.
        /// </summary>
        public DAD_IndigenousIdentity(IModule module, bool externalOccurrence) : base(module, "FK10121", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK10121: Indigenous Identity
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The whole module is passed, so the rule reads whatever fields it needs itself, and
            // this call stays the same when those fields change.
            stateResults.Include(dad_State?.DAD_IndigenousIdentity(Module));
        }
    }

    /// <summary>
    /// Returns the validation result for Racialized Groups
    /// </summary>
    public class DAD_RacializedGroups : cState
    {
        /// <summary>
        /// Keyed by FK10122.
        /// </summary>
        public DAD_RacializedGroups(IModule module, bool externalOccurrence) : base(module, "FK10122", externalOccurrence)
        {

        }

        /// <summary>
        /// Validates State FK10122: Racialized Groups
        /// </summary>
        /// <param name="occurrenceNumber">Occurrence Number of state</param>
        /// <param name="stateResults">Container to hold returns from Validation</param>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            DAD_StateMethodsBase dad_State = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Like the indigenous identity state, this hands over the entire module rather than
            // selected field values.
            stateResults.Include(dad_State?.DAD_RacializedGroups(Module));
        }
    }

    /// <summary>
    /// Includes the Abstract Profile Name
    /// </summary>
    public class DAD_AbstractProfileName_States : cStates
    {
        /// <summary>
        /// Each of these three single-state collections builds its one state with
        /// externalOccurrence false.
        /// </summary>
        public DAD_AbstractProfileName_States(IModule module)
        {
            Include(new DAD_AbstractProfileName(module, false));
        }
    }

    /// <summary>
    /// Includes the Region
    /// </summary>
    public class DAD_RegionID_States : cStates
    {
        public DAD_RegionID_States(IModule module)
        {
            // Only DAD_RegionID is included, with externalOccurrence false.
            Include(new DAD_RegionID(module, false));
        }
    }

    /// <summary>
    /// Includes the Hospital ID
    /// </summary>
    public class DAD_HospitalID_States : cStates
    {
        public DAD_HospitalID_States(IModule module)
        {
            // Only DAD_HospitalID is included, with externalOccurrence false.
            Include(new DAD_HospitalID(module, false));
        }
    }

    /// <summary>
    /// A dirty flag state that should always be relevant
    /// Adding any states to this class will force all Validate() methods in this class
    /// to be processed regardless of the results from the first one in the class
    /// that is tested.
    ///
    /// This means that adding states to this class can slow down responsiveness for
    /// end users as the states will always be validated
    /// </summary>
    public class DAD_InstitutionNumber_States : cStates
    {
        /// <summary>
        /// Builds the collection in a fixed order from 52 states. Fourteen of them are constructed
        /// with externalOccurrence true: the intervention provider, anaesthetist, pre-admit, SCU,
        /// question and intervention joint and revision states. The rest use false.
        /// </summary>
        public DAD_InstitutionNumber_States(IModule module)
        {

            // Every state is built on the module passed to this constructor, so they all read that
            // one module's fields and record settings.
            Include(new DAD_InstitutionNumber(module, false));
            Include(new DAD_RegisterNumber(module, false));
            Include(new DAD_ResidenceCode(module, false));
            Include(new DAD_ReAdmitCode(module, false));
            Include(new DAD_DatePatientLeftED(module, false));
            Include(new DAD_TimePatientLeftED(module, false));
            Include(new DAD_MaternalNewbornChart(module, false));
            Include(new DAD_NewbornDischargeDate(module, false));
            // Ancillary fields 11 through 27 follow one by one, seventeen states in key order, all
            // with false.
            Include(new DAD_AncillaryField11(module, false));
            Include(new DAD_AncillaryField12(module, false));
            Include(new DAD_AncillaryField13(module, false));
            Include(new DAD_AncillaryField14(module, false));
            Include(new DAD_AncillaryField15(module, false));
            Include(new DAD_AncillaryField16(module, false));
            Include(new DAD_AncillaryField17(module, false));
            Include(new DAD_AncillaryField18(module, false));
            Include(new DAD_AncillaryField19(module, false));
            Include(new DAD_AncillaryField20(module, false));
            Include(new DAD_AncillaryField21(module, false));
            Include(new DAD_AncillaryField22(module, false));
            Include(new DAD_AncillaryField23(module, false));
            Include(new DAD_AncillaryField24(module, false));
            Include(new DAD_AncillaryField25(module, false));
            Include(new DAD_AncillaryField26(module, false));
            Include(new DAD_AncillaryField27(module, false));

            // From here the intervention, anaesthetist, pre-admit, SCU and question states are
            // created with externalOccurrence true, and the base cState receives that flag for
            // each.
            Include(new DAD_InterventionProviderNumber(module, true));
            Include(new DAD_InterventionProviderService(module, true));
            Include(new DAD_Anaesthetist(module, true));
            Include(new DAD_PreAdmitFlag(module, true));
            Include(new DAD_SCUNumber(module, true));
            Include(new DAD_Question1(module, true));
            Include(new DAD_Question7(module, true));
            Include(new DAD_Question8(module, true));
            Include(new DAD_Question9(module, true));
            Include(new DAD_Question14(module, true));
            Include(new DAD_Question15(module, true));
            Include(new DAD_Question17(module, true));
            // The transfusion and blood states go back to false.
            Include(new DAD_TransfusionIndicator(module, false));
            Include(new DAD_RedBloodCell(module, false));
            Include(new DAD_Platelets(module, false));
            Include(new DAD_Plasma(module, false));
            Include(new DAD_Albumin(module, false));
            Include(new DAD_OtherBlood(module, false));
            Include(new DAD_AutoTransfusion(module, false));
            Include(new DAD_Weight(module, false));
            // WeightKg and Height, defined above in this file, follow DAD_Weight in the inclusion
            // order.
            Include(new DAD_WeightKg(module, false));
            Include(new DAD_Height(module, false));
            // The two MH legal status states and restraint type 01 are added with false, admission
            // first.
            Include(new DAD_MHLegalStatusAtAdmission(module, false));
            Include(new DAD_MHLegalStatusUponArrivalToED(module, false));
            Include(new DAD_MHTypeOfRestraint01(module, false));
            // The joint identifier and revision reason states are added last, both with true; each
            // passes FK11331 and FK11332 to its rule.
            Include(new DAD_IntervJointIdentifier(module, true));
            Include(new DAD_IntervRevisionReason(module, true));
        }


    }
}

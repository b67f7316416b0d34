/*
 * Defines field-level validation rules for the MHRS module and the rule sets that attach them to
 * fields. Each cState subclass passes its base constructor the module, a fixed code string and an
 * external-occurrence flag. Its Validate reads the record's fiscal year, asks
 * MHRS_StateMethodFactory for the implementation matching that year, and delegates to one method
 * on it. Most rules hand the returned value to stateResults.Include, but the R2b to R2f rules pass
 * stateResults and the occurrence number down so the method records results itself. The cStates
 * subclasses build rule sets in their constructors by calling Include in source order, and several
 * sets reuse the same rule types.
 */
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// First of five rules, R2b to R2f, that share one shape and differ only in their code string
    /// and the factory method they call. None of their constructors gives externalOccurrence a
    /// default, so every caller must state the flag.
    /// </summary>
    public class MHRS_R2b : cState
    {
        /// <summary>
        /// The module and flag go to cState unchanged. The code literal is fixed per class, so
        /// every instance of MHRS_R2b carries the same code whatever module it is built for.
        /// </summary>
        public MHRS_R2b(IModule module, bool externalOccurrence) : base(module, "FK302354", externalOccurrence)
        {
        }

        /// <summary>
        /// The result is produced by the year-specific implementation, not here. occurrenceNumber
        /// is forwarded so that method knows which repetition of the field it is checking.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The fiscal year is read on each call rather than captured in the constructor. If the
            // record's year changes between validations, the next call picks the implementation
            // for the new year.
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            // Create maps the year to an implementation and may return null, which the next line
            // allows for with the null-conditional operator.
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // When Create returns null, the method is never called and nothing is added to
            // stateResults for this occurrence. Otherwise the method receives stateResults itself
            // and adds its results directly, instead of returning a value for Include as most
            // later rules do.
            instance?.MHRS_R2b_MedicationDose(this.Module, stateResults, occurrenceNumber);
        }
    }

    /// <summary>
    /// Built the same way as MHRS_R2b but as a separate type derived straight from cState. A change
    /// made to one R2 rule is not inherited by the others and has to be repeated in each class.
    /// </summary>
    public class MHRS_R2c : cState
    {
        public MHRS_R2c(IModule module, bool externalOccurrence) : base(module, "FK302355", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // The argument order (module, stateResults, occurrenceNumber) is shared by all five R2
            // calls. Changing the signature of one factory method means updating the matching call
            // here, or this code no longer compiles.
            instance?.MHRS_R2c_Form(this.Module, stateResults, occurrenceNumber);
        }
    }

    public class MHRS_R2d : cState
    {
        public MHRS_R2d(IModule module, bool externalOccurrence) : base(module, "FK302356", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            instance?.MHRS_R2d_Frequency(this.Module, stateResults, occurrenceNumber);
        }
    }

    public class MHRS_R2e : cState
    {
        public MHRS_R2e(IModule module, bool externalOccurrence) : base(module, "FK302357", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // The factory's implementation type must expose a method named exactly MHRS_R2e_PRN
            // with this parameter list. A rename on either side breaks the build rather than
            // failing at run time.
            instance?.MHRS_R2e_PRN(this.Module, stateResults, occurrenceNumber);
        }
    }

    public class MHRS_R2f : cState
    {
        public MHRS_R2f(IModule module, bool externalOccurrence) : base(module, "FK302358", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // This is the last rule that passes stateResults down. Every rule after this class
            // returns a value that Validate hands to Include instead.
            instance?.MHRS_R2f_Discontinued(this.Module, stateResults, occurrenceNumber);
        }
    }

    /// <summary>
    /// Starts the rules whose constructors default externalOccurrence to false, so they can be
    /// built from the module alone.
    /// </summary>
    public class MHRS_IAR_DateEffected : cState
    {
        /// <summary>
        /// Leaving the flag out gives the same result as passing false, which is how every rule set
        /// below constructs its rules.
        /// </summary>
        public MHRS_IAR_DateEffected(IModule module, bool externalOccurrence = false) : base(module, "FK303802", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate produces no value itself. Its whole effect is what Include does with the value
        /// the year-specific method returns.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // For example, a record with FiscalYear 2024 sends 2024 to Create, and the object
            // returned for 2024 decides how this rule is evaluated for that year's records.
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // If Create returns null, instance?.MHRS_IAR_DateEffected evaluates to null without
            // calling anything, and that null is passed to Include. How such a record ends up is
            // then decided inside Include.
            stateResults.Include(instance?.MHRS_IAR_DateEffected(this.Module));
        }
    }

    public class MHRS_IAR_DateConsentGiven : cState
    {
        public MHRS_IAR_DateConsentGiven(IModule module, bool externalOccurrence = false) : base(module, "FK303803", externalOccurrence)
        {
        }

        /// <summary>
        /// Only the module is passed, so this implementation receives no occurrence number. Any
        /// per-occurrence logic would need a signature like the R2 rules above.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_IAR_DateConsentGiven(this.Module));
        }
    }

    public class MHRS_IAR_TimeConsentGiven : cState
    {
        public MHRS_IAR_TimeConsentGiven(IModule module, bool externalOccurrence = false) : base(module, "FK303804", externalOccurrence)
        {
        }

        /// <summary>
        /// The time rule gets the same module as the date rule but no result from it. Any link
        /// between the consent date and consent time checks lies inside the implementation, because
        /// nothing here passes one rule's output to the other.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_IAR_TimeConsentGiven(this.Module));
        }
    }

    public class MHRS_IAR_WhoObtainedConsent : cState
    {
        public MHRS_IAR_WhoObtainedConsent(IModule module, bool externalOccurrence = false) : base(module, "FK303805", externalOccurrence)
        {
        }

        /// <summary>
        /// The factory is asked again here rather than sharing the instance from a sibling rule.
        /// Each rule resolves its implementation independently on every Validate call.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_IAR_WhoObtainedConsent(this.Module));
        }
    }

    public class MHRS_IAR_DateInformationEnter : cState
    {
        public MHRS_IAR_DateInformationEnter(IModule module, bool externalOccurrence = false) : base(module, "FK303806", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_IAR_DateInformationEnter(this.Module));
        }
    }

    public class MHRS_IAR_TimeInformationEnter : cState
    {
        public MHRS_IAR_TimeInformationEnter(IModule module, bool externalOccurrence = false) : base(module, "FK303807", externalOccurrence)
        {
        }

        /// <summary>
        /// The same pattern as the date-entered rule, with its own code and method. The two are
        /// registered and evaluated as separate rules.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_IAR_TimeInformationEnter(this.Module));
        }
    }

    /// <summary>
    /// The class name uses an upper-case suffix (X8A), while the methods called by X8B and X8C use
    /// lower-case ones (X8b, X8c). Searching by one spelling will not find the other.
    /// </summary>
    public class MHRS_X8A : cState
    {
        public MHRS_X8A(IModule module, bool externalOccurrence = false) : base(module, "FK302401", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // The full descriptive method name is the only tie between this short class name and
            // the check it performs, so the mapping must be traced through this call.
            stateResults.Include(instance?.MHRS_X8A_AdmittedThroughEmergencyDepartment(this.Module));
        }
    }

    public class MHRS_X8B : cState
    {
        public MHRS_X8B(IModule module, bool externalOccurrence = false) : base(module, "FK302402", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // The class is X8B but the method is MHRS_X8b_ArrivedOnInpatientUnit. Keep the two
            // aligned by hand when renaming either.
            stateResults.Include(instance?.MHRS_X8b_ArrivedOnInpatientUnit(this.Module));
        }
    }

    public class MHRS_X8C : cState
    {
        public MHRS_X8C(IModule module, bool externalOccurrence = false) : base(module, "FK302403", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_X8c_DateArrivedOnInpatientUnit(this.Module));
        }
    }

    /// <summary>
    /// Same construction as its neighbours. What sets it apart is the argument given to the factory
    /// method in Validate.
    /// </summary>
    public class MHRS_X75 : cState
    {
        public MHRS_X75(IModule module, bool externalOccurrence = false) : base(module, "FK302404", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // Only the module's ModuleID is passed, not the module object, so the implementation
            // works from the identifier alone. The fiscal year that picks the implementation still
            // comes from the module's record.
            stateResults.Include(instance?.MHRS_X75_DaysAlternateLevelOfCare(this.Module.ModuleElement.ModuleID));
        }
    }

    /// <summary>
    /// The class is named for the discharge date field, but Validate calls the X80-numbered method.
    /// That method name, not the class name, links the rule to its implementation.
    /// </summary>
    public class MHRS_DischargeDate : cState
    {
        public MHRS_DischargeDate(IModule module, bool externalOccurrence = false) : base(module, "FK302405", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // The same null handling as the other Include-based rules applies: with no
            // implementation for the year, Include receives null.
            stateResults.Include(instance?.MHRS_X80_DischargeDate(this.Module));
        }
    }

    public class MHRS_DischargeTime : cState
    {
        /// <summary>
        /// Unlike the rules around it, this constructor has no default for externalOccurrence, so
        /// every construction must pass the flag explicitly.
        /// </summary>
        public MHRS_DischargeTime(IModule module, bool externalOccurrence) : base(module, "FK302422", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // The class and factory method share the name MHRS_DischargeTime, so one rename needs
            // a matching rename on the other.
            stateResults.Include(instance?.MHRS_DischargeTime(this.Module));
        }
    }

    public class MHRS_X90 : cState
    {
        public MHRS_X90(IModule module, bool externalOccurrence = false) : base(module, "FK302406", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            // The discharge reason rule takes the module like the date rule. Any dependency
            // between reason and date is resolved inside the implementation, not here.
            stateResults.Include(instance?.MHRS_X90_DischargeReason(this.Module));
        }
    }

    public class MHRS_X130 : cState
    {
        public MHRS_X130(IModule module, bool externalOccurrence = false) : base(module, "FK302407", externalOccurrence)
        {
        }

        /// <summary>
        /// In this rule the module is used only to read the fiscal year. Nothing else from it
        /// reaches the check.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;

            var instance = MHRS_StateMethodFactory.Create(fiscalYear);

            // The method takes no arguments, so whatever it evaluates cannot come from this module
            // through this call. If the factory returns null, Include receives null as in the
            // other rules.
            stateResults.Include(instance?.MHRS_X130_TotalDaysAwayFromBed());
        }
    }

    public class MHRS_X131 : cState
    {
        public MHRS_X131(IModule module, bool externalOccurrence = false) : base(module, "FK302408", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;

            var instance = MHRS_StateMethodFactory.Create(fiscalYear);

            // The same argument-less form as X130. The module's fiscal year still decides which
            // implementation runs, even though the method is named for the previous fiscal year.
            stateResults.Include(instance?.MHRS_X131_TotalDaysAwayFromBedPreviousFiscalYear());
        }
    }

    public class MHRS_X141_DischargedWithSupportReferral : cState
    {
        public MHRS_X141_DischargedWithSupportReferral(IModule module, bool externalOccurrence = false) : base(module, "FK302114", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;

            var instance = MHRS_StateMethodFactory.Create(fiscalYear);

            // Returns a value for Include, like the X8, X75 and X90 rules. Its code string sits in
            // a different numeric range from those neighbours.
            stateResults.Include(instance?.MHRS_X141_DischargedWithSupportReferral(this.Module));
        }
    }

    /// <summary>
    /// Registered in both MHRS_VisitDate_States and MHRS_X2_States. Each set constructs its own
    /// instance, so changing this class changes the behaviour of both sets at once.
    /// </summary>
    public class MHRS_X160_SchizophreniaPrimaryDiagnosis : cState
    {
        public MHRS_X160_SchizophreniaPrimaryDiagnosis(IModule module, bool externalOccurrence = false) : base(module, "FK302253", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;

            var instance = MHRS_StateMethodFactory.Create(fiscalYear);

            // The call goes through instance?., so with no implementation for the year Include
            // receives null, as for the other module-only rules.
            stateResults.Include(instance?.MHRS_X160_SchizophreniaPrimaryDiagnosis(this.Module));
        }
    }

    public class MHRS_X161_LongActingInjectableMedication : cState
    {
        public MHRS_X161_LongActingInjectableMedication(IModule module, bool externalOccurrence = false) : base(module, "FK302254", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;

            var instance = MHRS_StateMethodFactory.Create(fiscalYear);

            // The X161 to X164 rules differ only in code and method. Each returns a value for
            // Include and gets no occurrence number.
            stateResults.Include(instance?.MHRS_X161_LongActingInjectableMedication(this.Module));
        }
    }

    public class MHRS_X162_TreatmentResistant : cState
    {
        public MHRS_X162_TreatmentResistant(IModule module, bool externalOccurrence = false) : base(module, "FK302255", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;

            var instance = MHRS_StateMethodFactory.Create(fiscalYear);

            stateResults.Include(instance?.MHRS_X162_TreatmentResistant(this.Module));
        }
    }

    public class MHRS_X163_TreatmentWithClozapine : cState
    {
        public MHRS_X163_TreatmentWithClozapine(IModule module, bool externalOccurrence = false) : base(module, "FK302256", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;

            var instance = MHRS_StateMethodFactory.Create(fiscalYear);

            stateResults.Include(instance?.MHRS_X163_TreatmentWithClozapine(this.Module));
        }
    }

    public class MHRS_X164_CarePlanSent : cState
    {
        public MHRS_X164_CarePlanSent(IModule module, bool externalOccurrence = false) : base(module, "FK302257", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;

            var instance = MHRS_StateMethodFactory.Create(fiscalYear);

            stateResults.Include(instance?.MHRS_X164_CarePlanSent(this.Module));
        }
    }

    public class MHRS_InteruptLOS : cState
    {
        public MHRS_InteruptLOS(IModule module, bool externalOccurrence = false) : base(module, "FK303306", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;

            var instance = MHRS_StateMethodFactory.Create(fiscalYear);

            // The class name and factory method share the same spelling, InteruptLOS, and must be
            // kept identical for the call to resolve.
            stateResults.Include(instance?.MHRS_InteruptLOS(this.Module));
        }
    }

    /// <summary>
    /// First of twelve rules, BB8a to BB8l, with consecutive code strings FK300335 to FK300346,
    /// each calling the factory method of the same name. All twelve are registered as a block in
    /// both the visit-date set and the X2 set.
    /// </summary>
    public class MHRS_BB8a_RacializedGroup : cState
    {
        public MHRS_BB8a_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300335", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8a_RacializedGroup(this.Module));
        }
    }

    public class MHRS_BB8b_RacializedGroup : cState
    {

        public MHRS_BB8b_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300336", externalOccurrence)
        {

        }


        /// <summary>
        /// The blank lines inside this constructor and method carry no meaning. The body follows
        /// the same three steps as BB8a.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8b_RacializedGroup(this.Module));
        }
    }

    public class MHRS_BB8c_RacializedGroup : cState
    {

        public MHRS_BB8c_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300337", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8c_RacializedGroup(this.Module));
        }
    }

    public class MHRS_BB8d_RacializedGroup : cState
    {

        public MHRS_BB8d_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300338", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8d_RacializedGroup(this.Module));
        }
    }

    public class MHRS_BB8e_RacializedGroup : cState
    {

        public MHRS_BB8e_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300339", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8e_RacializedGroup(this.Module));
        }
    }

    public class MHRS_BB8f_RacializedGroup : cState
    {

        public MHRS_BB8f_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300340", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8f_RacializedGroup(this.Module));
        }
    }

    public class MHRS_BB8g_RacializedGroup : cState
    {

        public MHRS_BB8g_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300341", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8g_RacializedGroup(this.Module));
        }
    }

    public class MHRS_BB8h_RacializedGroup : cState
    {

        public MHRS_BB8h_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300342", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8h_RacializedGroup(this.Module));
        }
    }

    public class MHRS_BB8i_RacializedGroup : cState
    {

        public MHRS_BB8i_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300343", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8i_RacializedGroup(this.Module));
        }
    }

    public class MHRS_BB8j_RacializedGroup : cState
    {

        public MHRS_BB8j_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300344", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8j_RacializedGroup(this.Module));
        }
    }

    public class MHRS_BB8k_RacializedGroup : cState
    {

        public MHRS_BB8k_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300345", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Module is reached here without the this. qualifier. It is the same inherited member
            // the sibling rules use, so behaviour is identical.
            int fiscalYear = Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8k_RacializedGroup(Module));
        }
    }

    public class MHRS_BB8l_RacializedGroup : cState
    {

        public MHRS_BB8l_RacializedGroup(IModule module, bool externalOccurrence = false) : base(module, "FK300346", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            // Last of the BB8 rules. Adding a BB8m would need a new class here plus an Include
            // line in both sets that list the BB8 block.
            int fiscalYear = this.Module.ModuleElement.RecordElement.FiscalYear;
            var instance = MHRS_StateMethodFactory.Create(fiscalYear);
            stateResults.Include(instance?.MHRS_BB8l_RacializedGroup(this.Module));
        }
    }

    /// <summary>
    /// A one-rule set for the record identifier field.
    /// </summary>
    public class MHRS_RecordID_States : cStates
    {
        /// <summary>
        /// Builds the set by including the record-ID rule with externalOccurrence false.
        /// </summary>
        public MHRS_RecordID_States(IModule module)
        {
            //INCLUDE ALL STATES
            Include(new MHRS_RecordID(module, false));
        }
    }

    /// <summary>
    /// FK302235 Enter the date of the first day of the fiscal year (April 1).
    /// FK302236 Enter the day you enlisted the patient at the outpatient unit.
    ///          Or the day the patient was first seen in this setting by any care provider (excluding consultation)
    ///          within the hospital during this fiscal year.
    /// FK302237 Enter the day the patient enlisted in or approved for the patient support program during this fiscal year.
    ///          If there is no date, enter April 1.If there is no patient support program, enter April 1.
    /// FK302299 Enter the day the patient was referred to general community or support services during this fiscal year.
    ///          If there is no date, enter April 1.
    /// FK302238 Enter the last day of the fiscal year. If the patient was discharged before March 31 and not readmitted
    ///          before April 1, or will not be readmitted that fiscal year, enter the date of discharge.
    /// FK302400 Enter the date of death (if applicable).
    /// FK302423	Enter the date that the patient journey ends or is suspended.
    /// FK302239	Enter the date the visit occurred in this setting or program.
    /// FK302240 Enter the day the patient arrived at the unit to see the consultation provider.
    ///          If this information is unknown, enter an estimate of the date.
    /// FK302241	Enter the day the referral letter or fax (from the referring provider to you) was received.
    /// FK302258	Enter the number of days from when the patient was referred during the fiscal year for a consultation,
    ///          or day treatment, to the date of the consultation or first visit.
    /// FK302242 Enter the day the first contact occurred within the hospital between this provider or service and the patient
    ///          related to issues that the patient was referred for. If this occurred the same day as the referral,
    ///          enter the number "0" here. If this information is not available, enter April 1 of the fiscal year.
    /// FK302243	Enter the day the patient arrived at the unit to see you the first time during this fiscal year.
    ///          If this information is unknown, enter an estimate of the date.
    /// FK302244	Enter the day the patient was given outside appointments or services.
    /// FK302245	Enter the day you obtained approval to treat the patient for the current funding period.
    /// FK302246	Enter the day you began treating the patient for the current funding period.
    /// FK302247	Enter the day the patient transferred into your care for the current funding period for the
    ///          current service use (e.g. new admission, new referring hospital).
    /// FK302248	Enter the day the patient transferred out of your care during the current funding period for
    ///          the current service use(e.g. day admission program, discharge, change in primary provider, 37-day).
    /// FK302249	Enter the day you stopped treating the patient during the current funding period.
    /// FK302250	Enter the date that should be used to calculate the age of the patient for the purpose of measuring
    ///          the clients weighted caseload. To calculate the age of the patient, the system will substract this
    ///          day from the date of birth.
    /// FK301729	Enter the date of a completed communication of appointment act.
    /// FK301739	Enter the date the mental health act status was changed.
    /// FK301740	Enter the date the voluntary patient consented to stay voluntarily (if applicable).
    /// </summary>
    public class MHRS_VisitDate_States : cStates
    {
        /// <summary>
        /// Builds the largest set: the visit-date rule, A2, then the lettered groups. Every rule
        /// gets the same module and externalOccurrence false. The #region markers only group lines
        /// for reading and have no effect at run time, so the order of the Include calls alone is
        /// what differs if lines are moved.
        /// </summary>
        public MHRS_VisitDate_States(IModule module)
        {
            //INCLUDE ALL STATES
            Include(new MHRS_VisitDate(module, false));
            // A2 is included outside any region, between the visit-date rule and Group A.
            Include(new MHRS_A2(module, false));

            #region Group A
            // The Group A region also holds the C4 to C6 rules. A region label does not restrict
            // which rules it may contain.
            Include(new MHRS_A4a(module, false));
            Include(new MHRS_A4b(module, false));
            Include(new MHRS_A4c(module, false));
            Include(new MHRS_A4d(module, false));
            Include(new MHRS_C4a(module, false));
            Include(new MHRS_C4b(module, false));
            Include(new MHRS_C4c(module, false));
            Include(new MHRS_C4d(module, false));
            Include(new MHRS_C5(module, false));
            Include(new MHRS_C6(module, false));
            #endregion
            #region Group F
            Include(new MHRS_F4(module, false));
            #endregion

            #region Group G

            Include(new MHRS_G3(module, false));
            Include(new MHRS_G4(module, false));

            #endregion

            #region Group H
            Include(new MHRS_H1(module, false));
            Include(new MHRS_H2(module, false));
            #endregion

            #region Group I
            Include(new MHRS_I1a(module, false));
            Include(new MHRS_I1b(module, false));
            Include(new MHRS_I1c(module, false));
            Include(new MHRS_I1d(module, false));
            Include(new MHRS_I1e(module, false));
            Include(new MHRS_I1f(module, false));
            Include(new MHRS_I1g(module, false));
            Include(new MHRS_I1h(module, false));
            Include(new MHRS_I1i(module, false));
            Include(new MHRS_I1j(module, false));
            Include(new MHRS_I1k(module, false));
            Include(new MHRS_I1l(module, false));
            Include(new MHRS_I1m(module, false));
            Include(new MHRS_I1n(module, false));
            Include(new MHRS_I1o(module, false));
            Include(new MHRS_I1p(module, false));
            Include(new MHRS_I1q(module, false));

            Include(new MHRS_I2a(module, false));
            Include(new MHRS_I2b(module, false));
            Include(new MHRS_I2c(module, false));
            Include(new MHRS_I2d(module, false));
            Include(new MHRS_I2e(module, false));
            Include(new MHRS_I2f(module, false));
            Include(new MHRS_I2g(module, false));

            Include(new MHRS_I3(module, false));
            Include(new MHRS_I4(module, false));
            Include(new MHRS_I5(module, false));
            // I6 is split into I6aa, I6ab and I6b as separate rule classes, each included
            // individually.
            Include(new MHRS_I6aa(module, false));
            Include(new MHRS_I6ab(module, false));
            Include(new MHRS_I6b(module, false));
            Include(new MHRS_I7a(module, false));

            Include(new MHRS_I8a(module, false));
            Include(new MHRS_I8b(module, false));

            Include(new MHRS_I9(module, false));
            Include(new MHRS_I10(module, false));
            #endregion

            #region Group J
            Include(new MHRS_J3a(module, false));
            Include(new MHRS_J3b(module, false));
            #endregion

            #region Group K
            Include(new MHRS_K5(module, false));
            Include(new MHRS_K6(module, false));
            #endregion

            #region Group L
            Include(new MHRS_L1a(module, false));
            Include(new MHRS_L1b(module, false));
            Include(new MHRS_L1c(module, false));
            Include(new MHRS_L1d(module, false));
            Include(new MHRS_L1e(module, false));
            Include(new MHRS_L1f(module, false));
            Include(new MHRS_L1g(module, false));
            Include(new MHRS_L1h(module, false));

            Include(new MHRS_L2a(module, false));
            Include(new MHRS_L2b(module, false));
            Include(new MHRS_L2c(module, false));
            Include(new MHRS_L2d(module, false));

            Include(new MHRS_L3a(module, false));
            Include(new MHRS_L3b(module, false));
            Include(new MHRS_L3c(module, false));
            Include(new MHRS_L3d(module, false));

            Include(new MHRS_L4a(module, false));
            Include(new MHRS_L4b(module, false));
            Include(new MHRS_L4c(module, false));
            Include(new MHRS_L4d(module, false));
            Include(new MHRS_L4e(module, false));
            Include(new MHRS_L4f(module, false));
            Include(new MHRS_L4g(module, false));
            Include(new MHRS_L4h(module, false));
            Include(new MHRS_L4i(module, false));
            Include(new MHRS_L4j(module, false));
            Include(new MHRS_L4k(module, false));
            Include(new MHRS_L4l(module, false));

            Include(new MHRS_L5(module, false));
            Include(new MHRS_L6(module, false));
            #endregion

            #region Group M
            Include(new MHRS_M1a(module, false));
            Include(new MHRS_M1b(module, false));
            Include(new MHRS_M1c(module, false));
            Include(new MHRS_M1d(module, false));
            Include(new MHRS_M1e(module, false));
            Include(new MHRS_M1f(module, false));

            Include(new MHRS_M2a(module, false));
            Include(new MHRS_M2b(module, false));
            Include(new MHRS_M2c(module, false));
            Include(new MHRS_M2d(module, false));

            Include(new MHRS_M3(module, false));

            Include(new MHRS_M4a(module, false));
            Include(new MHRS_M4b(module, false));
            #endregion

            #region Group N

            Include(new MHRS_N1a(module, false));
            Include(new MHRS_N1b(module, false));

            Include(new MHRS_N2a(module, false));
            Include(new MHRS_N2b(module, false));
            Include(new MHRS_N2c(module, false));
            Include(new MHRS_N2d(module, false));

            Include(new MHRS_N3a(module, false));
            Include(new MHRS_N3b(module, false));
            Include(new MHRS_N3c(module, false));

            Include(new MHRS_N4(module, false));

            #endregion
            #region Group O
            Include(new MHRS_O1(module, false));
            Include(new MHRS_O3(module, false));

            Include(new MHRS_O4a(module, false));
            Include(new MHRS_O4b(module, false));
            Include(new MHRS_O4c(module, false));
            Include(new MHRS_O4d(module, false));
            Include(new MHRS_O5(module, false));

            Include(new MHRS_O6a(module, false));
            Include(new MHRS_O6b(module, false));
            Include(new MHRS_O6c(module, false));

            #endregion

            #region Group P
            Include(new MHRS_P2a(module, false));
            Include(new MHRS_P2b(module, false));
            Include(new MHRS_P4(module, false));
            #endregion

            #region Group Q
            Include(new MHRS_Q2(module, false));
            Include(new MHRS_Q3(module, false));
            Include(new MHRS_Q4_GafScore(module, false));
            // X160 is placed inside the Group Q region beside the Q rules, not in a group of its
            // own. The same rule type is also included in MHRS_X2_States.
            Include(new MHRS_X160_SchizophreniaPrimaryDiagnosis(module, false));
            Include(new MHRS_Q4_Current_Patient_Type(module, false));
            #endregion

            #region Group BB7

            // The BB7 block includes six rules, a to f. Unlike BB8, it appears only in this set.
            Include(new MHRS_BB7a(module, false));
            Include(new MHRS_BB7b(module, false));
            Include(new MHRS_BB7c(module, false));
            Include(new MHRS_BB7d(module, false));
            Include(new MHRS_BB7e(module, false));
            Include(new MHRS_BB7f(module, false));

            #endregion

            #region Group BB8
            // This twelve-rule block is repeated in MHRS_X2_States. A new or removed BB8 rule has
            // to be changed in both lists to keep the sets matching.
            Include(new MHRS_BB8a_RacializedGroup(module, false));
            Include(new MHRS_BB8b_RacializedGroup(module, false));
            Include(new MHRS_BB8c_RacializedGroup(module, false));
            Include(new MHRS_BB8d_RacializedGroup(module, false));
            Include(new MHRS_BB8e_RacializedGroup(module, false));
            Include(new MHRS_BB8f_RacializedGroup(module, false));
            Include(new MHRS_BB8g_RacializedGroup(module, false));
            Include(new MHRS_BB8h_RacializedGroup(module, false));
            Include(new MHRS_BB8i_RacializedGroup(module, false));
            Include(new MHRS_BB8j_RacializedGroup(module, false));
            Include(new MHRS_BB8k_RacializedGroup(module, false));
            Include(new MHRS_BB8l_RacializedGroup(module, false));
            #endregion
        }
    }

    /// <summary>
    /// FK302272 - 24hs time format
    /// FK302273
    /// FK302274
    /// </summary>
    public class MHRS_VisitTime_States : cStates
    {
        /// <summary>
        /// A one-rule set for the visit time field. The format rule in the summary is not expressed
        /// here and must live in the included rule.
        /// </summary>
        public MHRS_VisitTime_States(IModule module)
        {
            //INCLUDE ALL STATES
            Include(new MHRS_VisitTime(module, false));
        }
    }

    /// <summary>
    /// FK302234	Enter the patients chart number within this facility or program based upon the registration system.
    /// </summary>
    public class MHRS_ChartNumber_States : cStates
    {
        /// <summary>
        /// Holds only the chart number rule. Any further checks on that field would be added as
        /// more Include calls here.
        /// </summary>
        public MHRS_ChartNumber_States(IModule module)
        {
            //INCLUDE ALL STATES
            Include(new MHRS_ChartNumber(module, false));
        }
    }

    public class MHRS_X2_States : cStates
    {
        /// <summary>
        /// Attaches to X2 its own rule plus the schizophrenia-diagnosis rule and all twelve
        /// racialized-group rules. The same rule types belong to both this set and the visit-date
        /// set.
        /// </summary>
        public MHRS_X2_States(IModule module)
        {
            //INCLUDE ALL STATES
            Include(new MHRS_X2(module, false));
            // The same rule type as in the Group Q region of the visit-date set, built here as a
            // new instance for this set.
            Include(new MHRS_X160_SchizophreniaPrimaryDiagnosis(module, false));
            #region Group BB8
            // Order and membership match the BB8 block in MHRS_VisitDate_States, so the two lists
            // can be compared line by line when changed.
            Include(new MHRS_BB8a_RacializedGroup(module, false));
            Include(new MHRS_BB8b_RacializedGroup(module, false));
            Include(new MHRS_BB8c_RacializedGroup(module, false));
            Include(new MHRS_BB8d_RacializedGroup(module, false));
            Include(new MHRS_BB8e_RacializedGroup(module, false));
            Include(new MHRS_BB8f_RacializedGroup(module, false));
            Include(new MHRS_BB8g_RacializedGroup(module, false));
            Include(new MHRS_BB8h_RacializedGroup(module, false));
            Include(new MHRS_BB8i_RacializedGroup(module, false));
            Include(new MHRS_BB8j_RacializedGroup(module, false));
            Include(new MHRS_BB8k_RacializedGroup(module, false));
            Include(new MHRS_BB8l_RacializedGroup(module, false));
            #endregion
        }
    }

    public class MHRS_X10_States : cStates
    {
        /// <summary>
        /// A one-rule set for X10, built with externalOccurrence false like the other sets.
        /// </summary>
        public MHRS_X10_States(IModule module)
        {
            //INCLUDE ALL STATES
            Include(new MHRS_X10(module, false));
        }
    }

    public class MHRS_HCNProvince_States : cStates
    {
        /// <summary>
        /// Groups the province rule with the two health card number rules. MHRS_X4_States holds the
        /// same three rule types in a different order, so a rule added to one group should be
        /// weighed for the other.
        /// </summary>
        public MHRS_HCNProvince_States(IModule module)
        {
            //INCLUDE ALL STATES
            Include(new MHRS_HCNProvince(module, false));
            Include(new MHRS_X4(module, false)); //Health Card Number
            Include(new MHRS_HealthCareNumber(module, false)); //Health Card Number
        }
    }
    /// <summary>
    /// FK302359
    /// FK303315 Must not match
    /// </summary>
    public class MHRS_X4_States : cStates
    {
        /// <summary>
        /// Includes the same three rule types as MHRS_HCNProvince_States, starting from X4 instead
        /// of the province rule.
        /// </summary>
        public MHRS_X4_States(IModule module)
        {
            //INCLUDE ALL STATES
            Include(new MHRS_X4(module, false));
            // In this set the health care number rule comes second and the province rule last, the
            // reverse of their positions in the province set.
            Include(new MHRS_HealthCareNumber(module, false));
            Include(new MHRS_HCNProvince(module, false));
        }
    }
}

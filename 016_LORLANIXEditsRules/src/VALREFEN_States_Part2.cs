/*
 * Defines single-field cState rules. Each constructor binds its rule to one field key through the
 * base class and forwards the module and the externalOccurrence flag. Each Validate asks
 * VALREFEN_StateMethodFactory.Create for the method set that matches the record's fiscal year and
 * hands the check to it. Three call shapes are used: the Question rules reset the occurrence to 0
 * for external occurrences and pass a fixed list of field edits; the provider rules pass
 * stateResults in and let the factory method use it; the rest hand the factory method's return
 * value to stateResults.Include. Every call goes through ?., so when Create returns null no
 * factory method runs.
 */
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Checks field FK102027 through VALREFEN_ProjectDataField22. The three Question classes differ
    /// only in their field key and in which ProjectDataField method they call.
    /// </summary>
    public class VALREFEN_Question22 : cState
    {
        public VALREFEN_Question22(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK102027", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // For an external occurrence, the occurrence passed on is forced to 0 whatever the
            // caller sent. With ExternalOccurrence true and occurrenceNumber 3, ProjectDataField22
            // receives 0; with false it receives 3.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // This rule never calls stateResults itself; the results object goes to the factory
            // method instead. Because of ?., none of the arguments are evaluated and no
            // Module.Fields lookup runs when Create returns null for this fiscal year. FK100104 is
            // read with the fixed argument 1, not with occurrenceNumber, while the nine FK1020
            // fields go through FieldEdits() with no argument.
            VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_ProjectDataField22(Module, stateResults, occurrenceNumber,
                Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.AssessmentTypeIndex],
                Module.Fields["FK100104"].FieldEdit(1),
                Module.Fields["FK102004"].FieldEdits(), Module.Fields["FK102019"].FieldEdits(), Module.Fields["FK102020"].FieldEdits(),
                Module.Fields["FK102021"].FieldEdits(), Module.Fields["FK102022"].FieldEdits(), Module.Fields["FK102026"].FieldEdits(),
                Module.Fields["FK102027"].FieldEdits(), Module.Fields["FK102028"].FieldEdits(), Module.Fields["FK102029"].FieldEdits());
        }
    }

    /// <summary>
    /// Same as Question22, but bound to FK102028 and calling ProjectDataField23 with the same
    /// argument list.
    /// </summary>
    public class VALREFEN_Question23 : cState
    {
        public VALREFEN_Question23(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK102028", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // External occurrences are validated as occurrence 0 here too.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The rule's own key, FK102028, appears both in the base constructor and as the eighth
            // of the nine field edits, between FK102027 and FK102029.
            VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_ProjectDataField23(Module, stateResults, occurrenceNumber,
                Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.AssessmentTypeIndex],
                Module.Fields["FK100104"].FieldEdit(1),
                Module.Fields["FK102004"].FieldEdits(), Module.Fields["FK102019"].FieldEdits(), Module.Fields["FK102020"].FieldEdits(),
                Module.Fields["FK102021"].FieldEdits(), Module.Fields["FK102022"].FieldEdits(), Module.Fields["FK102026"].FieldEdits(),
                Module.Fields["FK102027"].FieldEdits(), Module.Fields["FK102028"].FieldEdits(), Module.Fields["FK102029"].FieldEdits());
        }
    }

    /// <summary>
    /// Bound to FK102029, the last of the nine field edits that each Question rule passes.
    /// </summary>
    public class VALREFEN_Question24 : cState
    {
        public VALREFEN_Question24(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK102029", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Same reset to 0 as in the other two Question rules.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The field list must stay in step with the parameter order of VALREFEN_ProjectDataField24.
            // Every argument is a field edit, so a swapped pair would still compile but would
            // check the wrong values.
            VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_ProjectDataField24(Module, stateResults, occurrenceNumber,
                Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.AssessmentTypeIndex],
                Module.Fields["FK100104"].FieldEdit(1),
                Module.Fields["FK102004"].FieldEdits(), Module.Fields["FK102019"].FieldEdits(), Module.Fields["FK102020"].FieldEdits(),
                Module.Fields["FK102021"].FieldEdits(), Module.Fields["FK102022"].FieldEdits(), Module.Fields["FK102026"].FieldEdits(),
                Module.Fields["FK102027"].FieldEdits(), Module.Fields["FK102028"].FieldEdits(), Module.Fields["FK102029"].FieldEdits());
        }
    }

    /// <summary>
    /// Checks FK100923 by calling a parameterless factory method. Neither occurrenceNumber nor
    /// ExternalOccurrence is consulted.
    /// </summary>
    public class VALREFEN_TherapyStartDate : cState
    {
        public VALREFEN_TherapyStartDate(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK100923", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The factory method's return value goes to stateResults.Include. When Create returns
            // null, ?. turns that value into null and Include is still called with it.
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_TherapyStartDate());
        }
    }

    /// <summary>
    /// Same shape as VALREFEN_TherapyStartDate, bound to FK100924.
    /// </summary>
    public class VALREFEN_TherapyEndDate : cState
    {
        public VALREFEN_TherapyEndDate(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK100924", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_TherapyEndDate());
        }
    }

    /// <summary>
    /// Same parameterless shape, bound to FK100925.
    /// </summary>
    public class VALREFEN_LOSDays : cState
    {
        public VALREFEN_LOSDays
        (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK100925", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_LOSDays());
        }
    }

    /// <summary>
    /// Checks FK101206. Unlike the Question rules, occurrenceNumber is passed on with no
    /// external-occurrence reset, so an external instance receives whatever occurrence the caller
    /// sent.
    /// </summary>
    public class VALREFEN_ProviderType : cState
    {
        public VALREFEN_ProviderType(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK101206", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // stateResults comes first and Module second here, the reverse of the order used in
            // the ProjectDataField calls.
            VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_ProviderType(stateResults, Module, occurrenceNumber);
        }
    }

    /// <summary>
    /// Same shape as VALREFEN_ProviderType, bound to FK101205. This rule is built only by
    /// DischargeDate_States.
    /// </summary>
    public class VALREFEN_ProviderNumber : cState
    {
        public VALREFEN_ProviderNumber(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK101205", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_ProviderNumber(stateResults, Module, occurrenceNumber);
        }
    }

    /// <summary>
    /// Passes only the module element's ModuleID to the factory method, not the module.
    /// RespondentType does the same.
    /// </summary>
    public class VALREFEN_HospitalizationSinceDischarge : cState
    {
        public VALREFEN_HospitalizationSinceDischarge(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK100920", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_HospitalizationSinceDischarge(Module.ModuleElement.ModuleID));
        }
    }

    /// <summary>
    /// Bound to FK100921. It passes the whole module and includes the returned value.
    /// </summary>
    public class VALREFEN_DaysInHospital : cState
    {
        public VALREFEN_DaysInHospital(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK100921", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_DaysInHospital(Module));
        }
    }

    /// <summary>
    /// Bound to FK100922. Like HospitalizationSinceDischarge, it passes only ModuleID.
    /// </summary>
    public class VALREFEN_RespondentType : cState
    {
        public VALREFEN_RespondentType(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK100922", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_RespondentType(Module.ModuleElement.ModuleID));
        }
    }

    /// <summary>
    /// Bound to FK100913. DischargeDate_States and DateReadyDischarge_States both build this rule.
    /// </summary>
    public class VALREFEN_PrimaryReasonWaiting : cState
    {
        public VALREFEN_PrimaryReasonWaiting(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK100913", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_PrimaryReasonWaiting(Module));
        }
    }

    /// <summary>
    /// Bound to FK100914. It has the same shape and the same including groups as the primary
    /// reason.
    /// </summary>
    public class VALREFEN_SecondaryReasonWaiting : cState
    {
        public VALREFEN_SecondaryReasonWaiting(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK100914", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_SecondaryReasonWaiting(Module));
        }
    }

    /// <summary>
    /// The six TherapyTime rules use consecutive keys FK101302 to FK101307 and share one shape:
    /// pass the module, then include the returned value.
    /// </summary>
    public class VALREFEN_TherapyTimeOT : cState
    {
        public VALREFEN_TherapyTimeOT(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK101302", externalOccurrence)

        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_TherapyTimeOT(Module));
        }
    }

    /// <summary>
    /// Bound to FK101303.
    /// </summary>
    public class VALREFEN_TherapyTimePT : cState
    {
        public VALREFEN_TherapyTimePT(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK101303", externalOccurrence)

        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_TherapyTimePT(Module));
        }
    }

    /// <summary>
    /// Bound to FK101304.
    /// </summary>
    public class VALREFEN_TherapyTimeSLP : cState
    {
        public VALREFEN_TherapyTimeSLP(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK101304", externalOccurrence)

        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_TherapyTimeSLP(Module));
        }
    }

    /// <summary>
    /// Bound to FK101305.
    /// </summary>
    public class VALREFEN_TherapyTimeOTA : cState
    {
        public VALREFEN_TherapyTimeOTA(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK101305", externalOccurrence)

        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_TherapyTimeOTA(Module));
        }
    }

    /// <summary>
    /// Bound to FK101306.
    /// </summary>
    public class VALREFEN_TherapyTimePTA : cState
    {
        public VALREFEN_TherapyTimePTA(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK101306", externalOccurrence)

        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_TherapyTimePTA(Module));
        }
    }

    /// <summary>
    /// Bound to FK101307, the last key of the therapy-time run.
    /// </summary>
    public class VALREFEN_TherapyTimeCDA : cState
    {
        public VALREFEN_TherapyTimeCDA(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence = false)
            : base(module, "FK101307", externalOccurrence)

        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            stateResults.Include(VALREFEN_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.VALREFEN_TherapyTimeCDA(Module));
        }
    }
}

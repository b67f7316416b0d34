/*
 * Defines one edit rule per record field. Each class derives from cState, hands its module, a
 * field key and the external-occurrence flag to the base constructor, and overrides Validate.
 * Every Validate follows the same path: it asks SDS_StateMethodFactory for an SDS_StateMethodsBase
 * chosen by the record's fiscal year, calls the matching SDS_ method on it with values read from
 * this module's fields or record settings, and passes the returned value to stateResults.Include.
 * The rules share no state with one another. Several rules hand the same group of fields to their
 * methods, so a field keyed by one rule is often read as input by its neighbours.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule registered under FK21822 whose check reads a different field, FK21819, and not its own
    /// key.
    /// </summary>
    public class SDS_OtherBloodXMatch : cState
    {
        /// <summary>
        /// Keeps nothing of its own: the module, the key and the flag go to cState unchanged, and
        /// every constructor in this file follows this pattern with only the key changing.
        /// </summary>
        public SDS_OtherBloodXMatch(IModule module, bool externalOccurrence)
            : base(module, "FK21822", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The fiscal year is the only value given to the factory, and the lookup is repeated
            // on every Validate call, so nothing chosen here carries over from one record to the
            // next.
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null, the ?. operator skips the SDS_ call together with its
            // whole argument list, including the field lookups, and Include is handed null.
            stateResults.Include(sdsStateMethods?.SDS_OtherBloodXMatch(Module.Fields["FK21819"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Rule registered under FK21823 that checks two other fields, FK20014 and FK21802, and neither
    /// the fiscal year nor the abstract version.
    /// </summary>
    public class SDS_AutoTransfusion : cState
    {
        public SDS_AutoTransfusion(IModule module, bool externalOccurrence)
            : base(module, "FK21823", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // FK20014 is also read by SDS_WeightKg and by every blood component rule, so its value
            // feeds several unrelated checks.
            stateResults.Include(sdsStateMethods?.SDS_AutoTransfusion(Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21802"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// This class and the three that follow pass one identical list of eight arguments: the fiscal
    /// year as text, the abstract-version record setting, and fields FK21902 through FK21907 in
    /// ascending order. Only the called method differs, so the four lists stay in step only if they
    /// are edited together.
    /// </summary>
    public class SDS_PrevTermDelivery : cState
    {
        public SDS_PrevTermDelivery(IModule module, bool externalOccurrence)
            : base(module, "FK21902", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The factory takes the fiscal year as a number, while the call below passes the same
            // year again as text.
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The rule's own key, FK21902, appears among its inputs as the first field, so the
            // method sees its own value beside the five related fields.
            stateResults.Include(sdsStateMethods?.SDS_PrevTermDelivery(Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_AbstractVersion], Module.Fields["FK21902"].FieldEdit(1), Module.Fields["FK21903"].FieldEdit(1), Module.Fields["FK21904"].FieldEdit(1), Module.Fields["FK21905"].FieldEdit(1), Module.Fields["FK21906"].FieldEdit(1), Module.Fields["FK21907"].FieldEdit(1)));
        }
    }

    public class SDS_PrevPreTermDelivery : cState
    {
        public SDS_PrevPreTermDelivery(IModule module, bool externalOccurrence)
            : base(module, "FK21903", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Same eight arguments as SDS_PrevTermDelivery; the rule's own key FK21903 sits second
            // among the fields.
            stateResults.Include(sdsStateMethods?.SDS_PrevPreTermDelivery(Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_AbstractVersion], Module.Fields["FK21902"].FieldEdit(1), Module.Fields["FK21903"].FieldEdit(1), Module.Fields["FK21904"].FieldEdit(1), Module.Fields["FK21905"].FieldEdit(1), Module.Fields["FK21906"].FieldEdit(1), Module.Fields["FK21907"].FieldEdit(1)));
        }
    }


    public class SDS_PrevSpontAbortions : cState
    {
        public SDS_PrevSpontAbortions(IModule module, bool externalOccurrence)
            : base(module, "FK21904", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Same eight arguments as the two rules above; the rule's own key FK21904 sits third
            // among the fields.
            stateResults.Include(sdsStateMethods?.SDS_PrevSpontAbortions(Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_AbstractVersion], Module.Fields["FK21902"].FieldEdit(1), Module.Fields["FK21903"].FieldEdit(1), Module.Fields["FK21904"].FieldEdit(1), Module.Fields["FK21905"].FieldEdit(1), Module.Fields["FK21906"].FieldEdit(1), Module.Fields["FK21907"].FieldEdit(1)));
        }
    }

    public class SDS_PrevTherAbortions : cState
    {
        public SDS_PrevTherAbortions(IModule module, bool externalOccurrence)
            : base(module, "FK21905", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Same eight arguments as the rules above; the rule's own key FK21905 sits fourth
            // among the fields.
            stateResults.Include(sdsStateMethods?.SDS_PrevTherAbortions(Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_AbstractVersion], Module.Fields["FK21902"].FieldEdit(1), Module.Fields["FK21903"].FieldEdit(1), Module.Fields["FK21904"].FieldEdit(1), Module.Fields["FK21905"].FieldEdit(1), Module.Fields["FK21906"].FieldEdit(1), Module.Fields["FK21907"].FieldEdit(1)));
        }
    }

    public class SDS_PrevLiveBirths : cState
    {
        public SDS_PrevLiveBirths(IModule module, bool externalOccurrence)
            : base(module, "FK21906", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Unlike the four rules above, this list stops at FK21906 and leaves out FK21907, so
            // the method receives seven arguments instead of eight.
            stateResults.Include(sdsStateMethods?.SDS_PrevLiveBirths(Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_AbstractVersion], Module.Fields["FK21902"].FieldEdit(1), Module.Fields["FK21903"].FieldEdit(1), Module.Fields["FK21904"].FieldEdit(1), Module.Fields["FK21905"].FieldEdit(1), Module.Fields["FK21906"].FieldEdit(1)));
        }
    }

    public class SDS_GestationalAge : cState
    {
        public SDS_GestationalAge(IModule module, bool externalOccurrence)
            : base(module, "FK21907", externalOccurrence)
        {

        }

        /// <summary>
        /// The argument list depends on the fiscal year, and the same year also picks the methods
        /// object, so both choices always agree for a given record.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Records before fiscal year 2022 use the seven-argument call; from 2022 on, FK21104's
            // FieldEdits() is appended as an eighth argument. For example FiscalYear 2021 takes
            // the first branch and 2022 the second. Both branches skip FK21906, which the
            // neighbouring rules pass.
            if (Module.ModuleElement.RecordElement.FiscalYear < 2022)
                stateResults.Include(sdsStateMethods?.SDS_GestationalAge(Module.ModuleElement.RecordElement.FiscalYear.ToString()
                , Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_AbstractVersion]
                , Module.Fields["FK21902"].FieldEdit(1)
                , Module.Fields["FK21903"].FieldEdit(1)
                , Module.Fields["FK21904"].FieldEdit(1)
                , Module.Fields["FK21905"].FieldEdit(1)
                , Module.Fields["FK21907"].FieldEdit(1)));
            else
                stateResults.Include(sdsStateMethods?.SDS_GestationalAge(Module.ModuleElement.RecordElement.FiscalYear.ToString()
                , Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_AbstractVersion]
                , Module.Fields["FK21902"].FieldEdit(1)
                , Module.Fields["FK21903"].FieldEdit(1)
                , Module.Fields["FK21904"].FieldEdit(1)
                , Module.Fields["FK21905"].FieldEdit(1)
                , Module.Fields["FK21907"].FieldEdit(1)
                , Module.Fields["FK21104"].FieldEdits()));
        }
    }

    /// <summary>
    /// Rule registered under FK21908; that key is read in turn as an input by
    /// SDS_DurationLaborInHours.
    /// </summary>
    public class SDS_DeliveryDate : cState
    {
        public SDS_DeliveryDate(IModule module, bool externalOccurrence)
            : base(module, "FK21908", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // FK20903 is passed through FieldEdits() rather than as a single FieldEdit(1) value,
            // unlike most inputs in this file.
            stateResults.Include(sdsStateMethods?.SDS_DeliveryDate(Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_AbstractVersion], Module.Fields["FK20903"].FieldEdits()));
        }
    }

    /// <summary>
    /// Rule registered under FK21909, a key that SDS_DurationLaborInHours also reads as an input.
    /// </summary>
    public class SDS_DeliveryTime : cState
    {
        public SDS_DeliveryTime(IModule module, bool externalOccurrence)
            : base(module, "FK21909", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // No field value is passed, so the outcome rests only on the fiscal year text and the
            // abstract-version record setting.
            stateResults.Include(sdsStateMethods?.SDS_DeliveryTime(Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_AbstractVersion]));
        }
    }

    public class SDS_DurationLaborInHours : cState
    {
        public SDS_DurationLaborInHours(IModule module, bool externalOccurrence)
            : base(module, "FK21920", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Calls SDS_LaborLOSHours, whose name differs from the class. Its inputs are FK21908
            // and FK21909, the keys of SDS_DeliveryDate and SDS_DeliveryTime, plus FK22017 and
            // FK22018, and unlike most neighbours it leaves out the abstract version.
            stateResults.Include(sdsStateMethods?.SDS_LaborLOSHours(Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21908"].FieldEdit(1), Module.Fields["FK21909"].FieldEdit(1), Module.Fields["FK22017"].FieldEdit(1), Module.Fields["FK22018"].FieldEdit(1)));
        }
    }

    public class SDS_LastMensesDate : cState
    {
        public SDS_LastMensesDate(IModule module, bool externalOccurrence)
            : base(module, "FK21910", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Reads FK21907, the key registered by SDS_GestationalAge, as its only field input
            // besides the fiscal year text.
            stateResults.Include(sdsStateMethods?.SDS_LastMensesDate(Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21907"].FieldEdit(1)));
        }
    }

    public class SDS_BreastFeedingDischarge : cState
    {
        public SDS_BreastFeedingDischarge(IModule module, bool externalOccurrence)
            : base(module, "FK21911", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Like SDS_DeliveryTime, this passes only the fiscal year text and the
            // abstract-version setting and reads no field.
            stateResults.Include(sdsStateMethods?.SDS_BreastFeedingDischarge(Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_AbstractVersion]));
        }
    }

    /// <summary>
    /// This rule and the six that follow (SubsequentOR, Sterilization, Complication1 to 3 and
    /// ReprodComments) read no field of the module. Each passes only the fiscal year as text, and
    /// only the method called differs.
    /// </summary>
    public class SDS_InitialOR : cState
    {
        public SDS_InitialOR(IModule module, bool externalOccurrence)
            : base(module, "FK21912", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The fiscal year reaches the check twice: once as the number that picks the methods
            // object, and again as text.
            stateResults.Include(sdsStateMethods?.SDS_InitialOR(Module.ModuleElement.RecordElement.FiscalYear.ToString()));
        }
    }

    public class SDS_SubsequentOR : cState
    {
        public SDS_SubsequentOR(IModule module, bool externalOccurrence)
            : base(module, "FK21913", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_SubsequentOR(Module.ModuleElement.RecordElement.FiscalYear.ToString()));
        }
    }

    public class SDS_Sterilization : cState
    {
        public SDS_Sterilization(IModule module, bool externalOccurrence)
            : base(module, "FK21914", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_Sterilization(Module.ModuleElement.RecordElement.FiscalYear.ToString()));
        }
    }

    public class SDS_Complication1 : cState
    {
        public SDS_Complication1(IModule module, bool externalOccurrence)
            : base(module, "FK21915", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_Complication1(Module.ModuleElement.RecordElement.FiscalYear.ToString()));
        }
    }

    public class SDS_Complication2 : cState
    {
        public SDS_Complication2(IModule module, bool externalOccurrence)
            : base(module, "FK21916", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_Complication2(Module.ModuleElement.RecordElement.FiscalYear.ToString()));
        }
    }

    public class SDS_Complication3 : cState
    {
        public SDS_Complication3(IModule module, bool externalOccurrence)
            : base(module, "FK21917", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_Complication3(Module.ModuleElement.RecordElement.FiscalYear.ToString()));
        }
    }

    public class SDS_ReprodComments : cState
    {
        public SDS_ReprodComments(IModule module, bool externalOccurrence)
            : base(module, "FK21918", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_ReprodComments(Module.ModuleElement.RecordElement.FiscalYear.ToString()));
        }
    }

    /// <summary>
    /// Rule registered under FK22204. It and SDS_CoronerCase pass the same three fields in the same
    /// order, FK20306, FK20305 and FK20405, with no fiscal year or version argument.
    /// </summary>
    public class SDS_AutopsyPerformed : cState
    {
        public SDS_AutopsyPerformed(IModule module, bool externalOccurrence)
            : base(module, "FK22204", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_AutopsyPerformed(Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK20405"].FieldEdit(1)));
        }
    }

    public class SDS_CoronerCase : cState
    {
        public SDS_CoronerCase(IModule module, bool externalOccurrence)
            : base(module, "FK22205", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The argument list is identical to SDS_AutopsyPerformed; only the method called
            // differs.
            stateResults.Include(sdsStateMethods?.SDS_CoronerCase(Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK20405"].FieldEdit(1)));
        }
    }

    public class SDS_DeathInOR : cState
    {
        public SDS_DeathInOR(IModule module, bool externalOccurrence)
            : base(module, "FK22202", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // FK20405 is passed first, followed by FK21309, which no other rule in this file
            // reads.
            stateResults.Include(sdsStateMethods?.SDS_DeathInOR(Module.Fields["FK20405"].FieldEdit(1), Module.Fields["FK21309"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// This rule and the five that follow, up to SDS_OtherDeath, each pass FK20405 alone. Their
    /// outcomes can differ only through the method called on the shared methods object.
    /// </summary>
    public class SDS_DeathLessTwoPO : cState
    {
        public SDS_DeathLessTwoPO(IModule module, bool externalOccurrence)
            : base(module, "FK22206", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // FK20405 is also the third input of the autopsy and coroner rules and the first input
            // of SDS_DeathInOR.
            stateResults.Include(sdsStateMethods?.SDS_DeathLessTwoPO(Module.Fields["FK20405"].FieldEdit(1)));
        }
    }

    public class SDS_DeathTwoTenPO : cState
    {
        public SDS_DeathTwoTenPO(IModule module, bool externalOccurrence)
            : base(module, "FK22207", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_DeathTwoTenPO(Module.Fields["FK20405"].FieldEdit(1)));
        }
    }

    public class SDS_DeathGreaterTenPO : cState
    {
        public SDS_DeathGreaterTenPO(IModule module, bool externalOccurrence)
            : base(module, "FK22208", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_DeathGreaterTenPO(Module.Fields["FK20405"].FieldEdit(1)));
        }
    }

    public class SDS_DeathAfterAdmit : cState
    {
        public SDS_DeathAfterAdmit(IModule module, bool externalOccurrence)
            : base(module, "FK22209", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_DeathAfterAdmit(Module.Fields["FK20405"].FieldEdit(1)));
        }
    }

    public class SDS_TraumaDeath : cState
    {
        public SDS_TraumaDeath(IModule module, bool externalOccurrence)
            : base(module, "FK22210", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_TraumaDeath(Module.Fields["FK20405"].FieldEdit(1)));
        }
    }

    public class SDS_PregnancyDeath : cState
    {
        public SDS_PregnancyDeath(IModule module, bool externalOccurrence)
            : base(module, "FK22211", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_PregnancyDeath(Module.Fields["FK20405"].FieldEdit(1)));
        }
    }

    public class SDS_OtherDeath : cState
    {
        public SDS_OtherDeath(IModule module, bool externalOccurrence)
            : base(module, "FK22212", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(sdsStateMethods?.SDS_OtherDeath(Module.Fields["FK20405"].FieldEdit(1)));
        }
    }

    public class SDS_LOSDays : cState
    {
        public SDS_LOSDays(IModule module, bool externalOccurrence)
            : base(module, "FK22702", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // No argument is passed. The only record value that reaches this check is the fiscal
            // year used above to pick the methods object.
            stateResults.Include(sdsStateMethods?.SDS_LOSDays());
        }
    }

    public class SDS_IsComplete : cState
    {
        public SDS_IsComplete(IModule module, bool externalOccurrence)
            : base(module, "FK22603", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Registered under FK22603 but checks the neighbouring field FK22602.
            stateResults.Include(sdsStateMethods?.SDS_IsComplete(Module.Fields["FK22602"].FieldEdit(1)));
        }
    }

    public class SDS_WeightKg : cState
    {
        public SDS_WeightKg(IModule module, bool externalOccurrence)
            : base(module, "FK20120", externalOccurrence)
        {

        }

        /// <summary>
        /// The only rule in this file that converts a record setting before passing it. The others
        /// hand record settings over exactly as read.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The Utility_26 record setting goes through cCommonMethods.ParseInteger first, then
            // FK20014, FK20306 and FK20109 follow. The arguments are positional, so this order has
            // to match the parameters of SDS_WeightKg.
            stateResults.Include(sdsStateMethods?.SDS_WeightKg(cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_Utility_26]),
                                        Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20109"].FieldEdit(1)));
        }
    }
}

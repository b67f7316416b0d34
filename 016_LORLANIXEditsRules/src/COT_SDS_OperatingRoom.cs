/*
 * Defines one validation rule class per edit code for operating-room episode data. Each class
 * derives from cEdit and hands the base constructor its module, an edit code string such as "11 11
 * 05", and the externalOccurrence flag. On every Validate call the rule picks a provider from the
 * record's FiscalYear through DAD_EditMethodFactory.Create and forwards the messages sink, mostly
 * the occurrence number, and edits of one or more fields, keyed by FK strings, to a provider
 * method with the same name as the class minus its prefix. When Create returns null, the
 * null-conditional call is skipped, so no check runs and nothing is added to messages. None of the
 * classes declares fields; every input is read from Module at call time.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Rule for edit code "11 11 05"; it is the only anaesthetist rule here that needs a single field,
/// so just the FK21318 edits list reaches the provider.
/// </summary>
public class SDS_Anaesthetist_11_11_05 : cEdit
{
    /// <summary>
    /// The code string uses spaces between its three parts while the class name uses underscores,
    /// so a text search for one form will not find the other.
    /// </summary>
    public SDS_Anaesthetist_11_11_05(IModule module, bool externalOccurrence) : base(module, @"11 11 05", externalOccurrence)
    {
    }

    /// <summary>
    /// The provider is chosen again on each call from
    /// Module.ModuleElement.RecordElement.FiscalYear, so the same rule object can run the check for
    /// different years as records change.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid/mislocated code FK21318
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Anaesthetist_11_11_05(
            messages, occurrenceNumber, Module.Fields[@"FK21318"]
                .FieldEdits());
        // Validate returns nothing; the caller sees the outcome only through whatever the provider
        // wrote into messages.
        return;
    }
}

/// <summary>
/// Rule "11 11 58": sends the FK21318 edits followed by the FK21309 edits, the same pair and order
/// used by rule "11 11 59".
/// </summary>
public class SDS_Anaesthetist_11_11_58 : cEdit
{
    public SDS_Anaesthetist_11_11_58(IModule module, bool externalOccurrence) : base(module, @"11 11 58", externalOccurrence)
    {
    }

    /// <summary>
    /// Only the provider method name separates this rule from SDS_Anaesthetist_11_11_59. Keep the
    /// argument order in step with the provider signature, because both arguments are field edit
    /// lists and a swap would still compile.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Missing anaesthetist code
        //Mislocated code
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Anaesthetist_11_11_58(
            messages, occurrenceNumber, Module.Fields[@"FK21318"]
                .FieldEdits(), Module.Fields[@"FK21309"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 11 59", the sibling of "11 11 58"; both read FK21318 and FK21309 and differ only in the
/// provider method they call.
/// </summary>
public class SDS_Anaesthetist_11_11_59 : cEdit
{
    public SDS_Anaesthetist_11_11_59(IModule module, bool externalOccurrence) : base(module, @"11 11 59", externalOccurrence)
    {
    }

    /// <summary>
    /// Passes the current occurrenceNumber unchanged, so the check applies to the occurrence the
    /// caller is validating.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Missing anaesthetist code
        //Invalid anaesthetist code
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Anaesthetist_11_11_59(
            messages, occurrenceNumber, Module.Fields[@"FK21318"]
                .FieldEdits(), Module.Fields[@"FK21309"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 12 59": pairs the FK21319 edits with the FK21309 edits, the same second field that the
/// two anaesthetist rules above use.
/// </summary>
public class SDS_AnaestheticTechnique_11_12_59 : cEdit
{
    public SDS_AnaestheticTechnique_11_12_59(IModule module, bool externalOccurrence) : base(module, @"11 12 59", externalOccurrence)
    {
    }

    /// <summary>
    /// Both arguments after occurrenceNumber are full FieldEdits() lists, not single values, so the
    /// provider receives every occurrence of each field.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Missing anaesthetic technique
        //Invalid/mislocated anaesthetic technique code
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AnaestheticTechnique_11_12_59(
            messages, occurrenceNumber, Module.Fields[@"FK21319"]
                .FieldEdits(), Module.Fields[@"FK21309"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 12 16": the only anaesthetic technique rule that sends three fields, adding the FK21304
/// edits between FK21319 and FK21309.
/// </summary>
public class SDS_AnaestheticTechnique_11_12_16 : cEdit
{
    public SDS_AnaestheticTechnique_11_12_16(IModule module, bool externalOccurrence) : base(module, @"11 12 16", externalOccurrence)
    {
    }

    /// <summary>
    /// Argument order is FK21319, FK21304, FK21309; the provider signature must match that order,
    /// because the compiler cannot tell the lists apart.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid/mislocated anaesthetic technique code
        //Mislocated anaesthetic technique code
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AnaestheticTechnique_11_12_16(
            messages, occurrenceNumber, Module.Fields[@"FK21319"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits(), Module.Fields[@"FK21309"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 12 05": reads only the FK21319 edits, like rule "11 11 05" reads only FK21318.
/// </summary>
public class SDS_AnaestheticTechnique_11_12_05 : cEdit
{
    public SDS_AnaestheticTechnique_11_12_05(IModule module, bool externalOccurrence) : base(module, @"11 12 05", externalOccurrence)
    {
    }

    /// <summary>
    /// With a single field list and no other record data, this check depends only on FK21319 and
    /// the occurrence number.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid anaesthetic technique code
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AnaestheticTechnique_11_12_05(
            messages, occurrenceNumber, Module.Fields[@"FK21319"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 12 52": pairs FK21319 with FK21321, the field that the out-of-hospital institution
/// number rules below also send first.
/// </summary>
public class SDS_AnaestheticTechnique_11_12_52 : cEdit
{
    public SDS_AnaestheticTechnique_11_12_52(IModule module, bool externalOccurrence) : base(module, @"11 12 52", externalOccurrence)
    {
    }

    /// <summary>
    /// Gets its result entirely from the provider method; if the factory yields no provider for
    /// this FiscalYear, the call is skipped and messages is left as it was.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Missing anaesthetic technique
        //Invalid/mislocated local anaesthetic code
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AnaestheticTechnique_11_12_52(
            messages, occurrenceNumber, Module.Fields[@"FK21319"]
                .FieldEdits(), Module.Fields[@"FK21321"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 12 51": same inputs as "11 12 52" (FK21319 then FK21321), calling a different provider
/// method.
/// </summary>
public class SDS_AnaestheticTechnique_11_12_51 : cEdit
{
    public SDS_AnaestheticTechnique_11_12_51(IModule module, bool externalOccurrence) : base(module, @"11 12 51", externalOccurrence)
    {
    }

    /// <summary>
    /// Keep this in step with SDS_AnaestheticTechnique_11_12_52 when the field keys change, because
    /// the two rules read the same pair.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Mislocated anaesthetic technique code
        //Invalid local anaesthetic code
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AnaestheticTechnique_11_12_51(
            messages, occurrenceNumber, Module.Fields[@"FK21319"]
                .FieldEdits(), Module.Fields[@"FK21321"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 13 52": the only out-of-hospital indicator rule that resets the occurrence number and
/// that passes a record setting.
/// </summary>
public class SDS_OutOfHospitalIndicator_11_13_52 : cEdit
{
    public SDS_OutOfHospitalIndicator_11_13_52(IModule module, bool externalOccurrence) : base(module, @"11 13 52", externalOccurrence)
    {
    }

    /// <summary>
    /// Order matters: the reset below must happen before the provider call, or a linked external
    /// occurrence would be checked under its own number instead of 0.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //If link from one of SDS fields to DAD anaesthetic record, occurrence = 0
        if (ExternalOccurrence)
        {
            // Reassigning the parameter changes only this method's copy, since int is passed by
            // value; the caller's occurrence number stays as it was. Example: an external call
            // with occurrenceNumber 3 reaches the provider as 0.
            occurrenceNumber = 0;
        }

        //Missing out-of-hospital indicator
        //Invalid local anaesthetic code
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutOfHospitalIndicator_11_13_52(
            messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.LateRelease],
            Module.Fields[@"FK21320"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 13 51": sends the FK21320 edits followed by FK21321, with no occurrence reset.
/// </summary>
public class SDS_OutOfHospitalIndicator_11_13_51 : cEdit
{
    public SDS_OutOfHospitalIndicator_11_13_51(IModule module, bool externalOccurrence) : base(module, @"11 13 51", externalOccurrence)
    {
    }

    /// <summary>
    /// Unlike "11 13 52", this rule does not look at ExternalOccurrence, so a linked call passes
    /// its own occurrence number through.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid/mislocated out-of-hospital indicator
        //Invalid local anaesthetic code
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutOfHospitalIndicator_11_13_51(
            messages, occurrenceNumber, Module.Fields[@"FK21320"]
                .FieldEdits(), Module.Fields[@"FK21321"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 13 05a": the lower-case letter in the code string corresponds to the _A suffix in the
/// class name.
/// </summary>
public class SDS_OutOfHospitalIndicator_11_13_05_A : cEdit
{
    public SDS_OutOfHospitalIndicator_11_13_05_A(IModule module, bool externalOccurrence) : base(module, @"11 13 05a", externalOccurrence)
    {
    }

    /// <summary>
    /// Sends FK21320 with FK21304, the same inputs as rule "11 13 05b".
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid/mislocated out-of-hospital indicator
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutOfHospitalIndicator_11_13_05_A(
            messages, occurrenceNumber, Module.Fields[@"FK21320"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 13 05b": identical inputs to "11 13 05a"; only the code string and the provider method
/// differ.
/// </summary>
public class SDS_OutOfHospitalIndicator_11_13_05_B : cEdit
{
    public SDS_OutOfHospitalIndicator_11_13_05_B(IModule module, bool externalOccurrence) : base(module, @"11 13 05b", externalOccurrence)
    {
    }

    /// <summary>
    /// Because the two rules share arguments, changing the field keys in one without the other
    /// would make them check different data.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid/mislocated out-of-hospital indicator
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OutOfHospitalIndicator_11_13_05_B(
            messages, occurrenceNumber, Module.Fields[@"FK21320"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 14 05a": sends the whole FK21321 list together with one FK20014 value taken with
/// FieldEdit(1).
/// </summary>
public class SDS_OOHInstitutionNumber_11_14_05_A : cEdit
{
    public SDS_OOHInstitutionNumber_11_14_05_A(IModule module, bool externalOccurrence) : base(module, @"11 14 05a", externalOccurrence)
    {
    }

    /// <summary>
    /// The reset below runs before the provider call, so the FK21321 list is checked at occurrence
    /// 0 whenever ExternalOccurrence is set.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //If link from one of SDS fields to DAD anaesthetic record is occurrence 0, occurrence = 0
        if (ExternalOccurrence)
        {
            // Example: an external call arriving with occurrenceNumber 2 is forwarded as 0; a call
            // where ExternalOccurrence is false keeps 2.
            occurrenceNumber = 0;
        }

        //No DAD anaesthetic record with the first occurrence of the Local anaesthetic code = Y or Out-of-hospital indicator = Y
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OOHInstitutionNumber_11_14_05_A(
            messages, occurrenceNumber, Module.Fields[@"FK21321"]
                .FieldEdits(), Module.Fields[@"FK20014"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 14 05b": same reset and the same FK21321 and FK20014 inputs as "11 14 05a".
/// </summary>
public class SDS_OOHInstitutionNumber_11_14_05_B : cEdit
{
    public SDS_OOHInstitutionNumber_11_14_05_B(IModule module, bool externalOccurrence) : base(module, @"11 14 05b", externalOccurrence)
    {
    }

    /// <summary>
    /// Shares its inputs with rules "11 14 05a" and "11 14 52"; only this rule and "11 14 05a" zero
    /// the occurrence number for external calls.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //If link from one of SDS fields to DAD anaesthetic record is occurrence 0, occurrence = 0
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        //Invalid/mislocated institution number
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OOHInstitutionNumber_11_14_05_B(
            messages, occurrenceNumber, Module.Fields[@"FK21321"]
                .FieldEdits(), Module.Fields[@"FK20014"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 14 16": sends three field lists, FK21321, FK21304 and FK21320, in that order.
/// </summary>
public class SDS_OOHInstitutionNumber_11_14_16 : cEdit
{
    public SDS_OOHInstitutionNumber_11_14_16(IModule module, bool externalOccurrence) : base(module, @"11 14 16", externalOccurrence)
    {
    }

    /// <summary>
    /// The argument order here matches SDS_OOHInstitutionNumber_11_14_05_C, so the two provider
    /// methods must take their lists in the same order.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Mislocated institution number
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OOHInstitutionNumber_11_14_16(
            messages, occurrenceNumber, Module.Fields[@"FK21321"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits(), Module.Fields[@"FK21320"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 14 05c": same three lists and order as "11 14 16", calling a different provider method.
/// </summary>
public class SDS_OOHInstitutionNumber_11_14_05_C : cEdit
{
    public SDS_OOHInstitutionNumber_11_14_05_C(IModule module, bool externalOccurrence) : base(module, @"11 14 05c", externalOccurrence)
    {
    }

    /// <summary>
    /// No occurrence reset here, so for an external call the provider receives the incoming
    /// occurrence number.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Missing institution number
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OOHInstitutionNumber_11_14_05_C(
            messages, occurrenceNumber, Module.Fields[@"FK21321"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits(), Module.Fields[@"FK21320"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 14 05d": drops FK21320 and sends only FK21321 and FK21304.
/// </summary>
public class SDS_OOHInstitutionNumber_11_14_05_D : cEdit
{
    public SDS_OOHInstitutionNumber_11_14_05_D(IModule module, bool externalOccurrence) : base(module, @"11 14 05d", externalOccurrence)
    {
    }

    /// <summary>
    /// Two field lists and the occurrence number are the whole input, so this check cannot see the
    /// FK21320 values that "11 14 05c" uses.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid institution number
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OOHInstitutionNumber_11_14_05_D(
            messages, occurrenceNumber, Module.Fields[@"FK21321"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 14 52": same FK21321 list and single FK20014 value as "11 14 05a" and "11 14 05b", but
/// without their occurrence reset.
/// </summary>
public class SDS_OOHInstitutionNumber_11_14_52 : cEdit
{
    public SDS_OOHInstitutionNumber_11_14_52(IModule module, bool externalOccurrence) : base(module, @"11 14 52", externalOccurrence)
    {
    }

    /// <summary>
    /// For an external call with occurrenceNumber 4, this rule forwards 4, while rules "11 14 05a"
    /// and "11 14 05b" would forward 0.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid/mislocated institution number
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.OOHInstitutionNumber_11_14_52(
            messages, occurrenceNumber, Module.Fields[@"FK21321"]
                .FieldEdits(), Module.Fields[@"FK20014"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 15 05a": sends the FK21322 edits with FK21304, the same inputs as rule "11 15 51".
/// </summary>
public class SDS_UnplannedReturnToOR_11_15_05_A : cEdit
{
    public SDS_UnplannedReturnToOR_11_15_05_A(IModule module, bool externalOccurrence) : base(module, @"11 15 05a", externalOccurrence)
    {
    }

    /// <summary>
    /// Each unplanned-return rule reads FK21322 first; any extra field follows it in the argument
    /// list.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid/mislocated indicator
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnplannedReturnToOR_11_15_05_A(
            messages, occurrenceNumber, Module.Fields[@"FK21322"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 15 05b": the only unplanned-return rule that reads FK21322 alone.
/// </summary>
public class SDS_UnplannedReturnToOR_11_15_05_B : cEdit
{
    public SDS_UnplannedReturnToOR_11_15_05_B(IModule module, bool externalOccurrence) : base(module, @"11 15 05b", externalOccurrence)
    {
    }

    /// <summary>
    /// With a single list, the check cannot depend on any other field of the record.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Is required
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnplannedReturnToOR_11_15_05_B(
            messages, occurrenceNumber, Module.Fields[@"FK21322"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 15 51": identical inputs to "11 15 05a"; only the code string and the provider method
/// differ.
/// </summary>
public class SDS_UnplannedReturnToOR_11_15_51 : cEdit
{
    public SDS_UnplannedReturnToOR_11_15_51(IModule module, bool externalOccurrence) : base(module, @"11 15 51", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Mislocated unplanned return
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.UnplannedReturnToOR_11_15_51(
            messages, occurrenceNumber, Module.Fields[@"FK21322"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 16 05": one of three death-in-OR rules that forward no occurrence number, only single
/// field values read with FieldEdit(1).
/// </summary>
public class SDS_DeathInOR_11_16_05 : cEdit
{
    public SDS_DeathInOR_11_16_05(IModule module, bool externalOccurrence) : base(module, @"11 16 05", externalOccurrence)
    {
    }

    /// <summary>
    /// Only messages and the FK22202 value reach the provider, so the call passes the same field
    /// value whichever occurrenceNumber it is given.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid patient status
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeathInOR_11_16_05(
            messages, Module.Fields[@"FK22202"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 16 51": pairs the FK22202 value with the FK20405 value, both taken with FieldEdit(1).
/// </summary>
public class SDS_DeathInOR_11_16_51 : cEdit
{
    public SDS_DeathInOR_11_16_51(IModule module, bool externalOccurrence) : base(module, @"11 16 51", externalOccurrence)
    {
    }

    /// <summary>
    /// As in the other death-in-OR rules, occurrenceNumber is not passed on; the inputs are two
    /// single values, not lists.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid Date of Death
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeathInOR_11_16_51(
            messages, Module.Fields[@"FK22202"]
                .FieldEdit(1), Module.Fields[@"FK20405"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 16 52": pairs the FK22202 value with one FK21309 value, while other rules in this file
/// send FK21309 as a full list.
/// </summary>
public class SDS_DeathInOR_11_16_52 : cEdit
{
    public SDS_DeathInOR_11_16_52(IModule module, bool externalOccurrence) : base(module, @"11 16 52", externalOccurrence)
    {
    }

    /// <summary>
    /// FieldEdit(1) on FK21309 gives the provider one value, not every occurrence, unlike the
    /// FieldEdits() calls elsewhere for that key.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Episode End Time is Not Equal to Time of Death
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeathInOR_11_16_52(
            messages, Module.Fields[@"FK22202"]
                .FieldEdit(1), Module.Fields[@"FK21309"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 17 05": reads only the FK21305 edits, the field every episode start time rule sends
/// first.
/// </summary>
public class SDS_EpisodeStartTime_11_17_05 : cEdit
{
    public SDS_EpisodeStartTime_11_17_05(IModule module, bool externalOccurrence) : base(module, @"11 17 05", externalOccurrence)
    {
    }

    /// <summary>
    /// The single list plus the occurrence number is the whole input, so no other field affects the
    /// result.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Missing episode start time
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeStartTime_11_17_05(
            messages, occurrenceNumber, Module.Fields[@"FK21305"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 17 10": adds the FK21304 edits after FK21305.
/// </summary>
public class SDS_EpisodeStartTime_11_17_10 : cEdit
{
    public SDS_EpisodeStartTime_11_17_10(IModule module, bool externalOccurrence) : base(module, @"11 17 10", externalOccurrence)
    {
    }

    /// <summary>
    /// The same two-list pattern appears in "11 18 10" and "11 19 10", with FK21306 and FK21307 in
    /// place of FK21305.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid episode start time
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeStartTime_11_17_10(
            messages, occurrenceNumber, Module.Fields[@"FK21305"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 17 16": sends FK21305 followed by FK21314, FK21311, FK21309 and FK21320, the four-field
/// tail shared with "11 18 16" and "11 19 16".
/// </summary>
public class SDS_EpisodeStartTime_11_17_16 : cEdit
{
    public SDS_EpisodeStartTime_11_17_16(IModule module, bool externalOccurrence) : base(module, @"11 17 16", externalOccurrence)
    {
    }

    /// <summary>
    /// All five arguments are lists of the same kind, so the provider must take them in exactly
    /// this order or the check reads the wrong field.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Mislocated episode start time
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeStartTime_11_17_16(
            messages, occurrenceNumber, Module.Fields[@"FK21305"]
                .FieldEdits(), Module.Fields[@"FK21314"]
                .FieldEdits(), Module.Fields[@"FK21311"]
                .FieldEdits(), Module.Fields[@"FK21309"]
                .FieldEdits(), Module.Fields[@"FK21320"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 17 55": sends FK21305 with FK21309, matching the two-list pattern of rules "11 18 55"
/// and "11 19 55".
/// </summary>
public class SDS_EpisodeStartTime_11_17_55 : cEdit
{
    public SDS_EpisodeStartTime_11_17_55(IModule module, bool externalOccurrence) : base(module, @"11 17 55", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Mislocated episode start time
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeStartTime_11_17_55(
            messages, occurrenceNumber, Module.Fields[@"FK21305"]
                .FieldEdits(), Module.Fields[@"FK21309"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 18 01": reads only the FK21306 edits, the field every episode end date rule sends
/// first.
/// </summary>
public class SDS_EpisodeEndDate_11_18_01 : cEdit
{
    public SDS_EpisodeEndDate_11_18_01(IModule module, bool externalOccurrence) : base(module, @"11 18 01", externalOccurrence)
    {
    }

    /// <summary>
    /// Passes the incoming occurrence number unchanged; this rule has no external-occurrence reset.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Missing episode end date
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndDate_11_18_01(
            messages, occurrenceNumber, Module.Fields[@"FK21306"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 18 10": FK21306 with FK21304, the same shape as "11 17 10".
/// </summary>
public class SDS_EpisodeEndDate_11_18_10 : cEdit
{
    public SDS_EpisodeEndDate_11_18_10(IModule module, bool externalOccurrence) : base(module, @"11 18 10", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid episode end date
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndDate_11_18_10(
            messages, occurrenceNumber, Module.Fields[@"FK21306"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 18 16": FK21306 followed by the shared FK21314, FK21311, FK21309, FK21320 tail.
/// </summary>
public class SDS_EpisodeEndDate_11_18_16 : cEdit
{
    public SDS_EpisodeEndDate_11_18_16(IModule module, bool externalOccurrence) : base(module, @"11 18 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Mislocated episode end date
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndDate_11_18_16(
            messages, occurrenceNumber, Module.Fields[@"FK21306"]
                .FieldEdits(), Module.Fields[@"FK21314"]
                .FieldEdits(), Module.Fields[@"FK21311"]
                .FieldEdits(), Module.Fields[@"FK21309"]
                .FieldEdits(), Module.Fields[@"FK21320"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 18 19a": sends the FK21306 list with one FK20402 value.
/// </summary>
public class SDS_EpisodeEndDate_11_18_19_A : cEdit
{
    public SDS_EpisodeEndDate_11_18_19_A(IModule module, bool externalOccurrence) : base(module, @"11 18 19a", externalOccurrence)
    {
    }

    /// <summary>
    /// When ExternalOccurrence is set, the FK21306 list is checked at occurrence 0, because the
    /// reset below happens before the provider call.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //If link from one of SDS fields to DAD anaesthetic record, occurrence = 0
        if (ExternalOccurrence)
        {
            // This changes only the local parameter; the caller keeps its own occurrence number.
            occurrenceNumber = 0;
        }

        //Episode end date is after Date of Presumed Death
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndDate_11_18_19_A(
            messages, occurrenceNumber, Module.Fields[@"FK21306"]
                .FieldEdits(), Module.Fields[@"FK20402"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 18 17a": sends four lists, FK21306, FK21307, FK21304 and FK21305, with no reset.
/// </summary>
public class SDS_EpisodeEndDate_11_18_17_A : cEdit
{
    public SDS_EpisodeEndDate_11_18_17_A(IModule module, bool externalOccurrence) : base(module, @"11 18 17a", externalOccurrence)
    {
    }

    /// <summary>
    /// The order here is not ascending by key, so edits to the provider signature must follow this
    /// exact sequence.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid/mislocated episode start date
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndDate_11_18_17_A(
            messages, occurrenceNumber, Module.Fields[@"FK21306"]
                .FieldEdits(), Module.Fields[@"FK21307"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits(), Module.Fields[@"FK21305"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 18 17b": sends the FK21306 and FK21307 lists, then single FK20402 and FK20403 values.
/// </summary>
public class SDS_EpisodeEndDate_11_18_17_B : cEdit
{
    public SDS_EpisodeEndDate_11_18_17_B(IModule module, bool externalOccurrence) : base(module, @"11 18 17b", externalOccurrence)
    {
    }

    /// <summary>
    /// Zeroing must come first: the provider reads occurrenceNumber when it is called, not when the
    /// reset runs.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //If link from one of SDS fields to DAD anaesthetic record, occurrence = 0
        if (ExternalOccurrence)
        {
            // Example: an external call with occurrenceNumber 1 reaches EpisodeEndDate_11_18_17_B
            // as 0.
            occurrenceNumber = 0;
        }

        //Episode end date is prior to (Discharge date -  Discharge week)
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndDate_11_18_17_B(
            messages, occurrenceNumber, Module.Fields[@"FK21306"]
                .FieldEdits(), Module.Fields[@"FK21307"]
                .FieldEdits(), Module.Fields[@"FK20402"]
                .FieldEdit(1), Module.Fields[@"FK20403"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 18 19b": sends the FK21306 list with one FK20302 value and no occurrence reset, unlike
/// "11 18 19a".
/// </summary>
public class SDS_EpisodeEndDate_11_18_19_B : cEdit
{
    public SDS_EpisodeEndDate_11_18_19_B(IModule module, bool externalOccurrence) : base(module, @"11 18 19b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid episode start date
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndDate_11_18_19_B(
            messages, occurrenceNumber, Module.Fields[@"FK21306"]
                .FieldEdits(), Module.Fields[@"FK20302"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 18 55": FK21306 with FK21309, the same shape as "11 17 55".
/// </summary>
public class SDS_EpisodeEndDate_11_18_55 : cEdit
{
    public SDS_EpisodeEndDate_11_18_55(IModule module, bool externalOccurrence) : base(module, @"11 18 55", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Mislocated episode end date
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndDate_11_18_55(
            messages, occurrenceNumber, Module.Fields[@"FK21306"]
                .FieldEdits(), Module.Fields[@"FK21309"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 19 05": reads only the FK21307 edits, the field every episode end time rule sends
/// first.
/// </summary>
public class SDS_EpisodeEndTime_11_19_05 : cEdit
{
    public SDS_EpisodeEndTime_11_19_05(IModule module, bool externalOccurrence) : base(module, @"11 19 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Missing episode end time
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndTime_11_19_05(
            messages, occurrenceNumber, Module.Fields[@"FK21307"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 19 10": FK21307 with FK21304, the same shape as "11 17 10" and "11 18 10".
/// </summary>
public class SDS_EpisodeEndTime_11_19_10 : cEdit
{
    public SDS_EpisodeEndTime_11_19_10(IModule module, bool externalOccurrence) : base(module, @"11 19 10", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid episode end time
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndTime_11_19_10(
            messages, occurrenceNumber, Module.Fields[@"FK21307"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 19 16": FK21307 followed by the shared FK21314, FK21311, FK21309, FK21320 tail.
/// </summary>
public class SDS_EpisodeEndTime_11_19_16 : cEdit
{
    public SDS_EpisodeEndTime_11_19_16(IModule module, bool externalOccurrence) : base(module, @"11 19 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Mislocated episode end time
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndTime_11_19_16(
            messages, occurrenceNumber, Module.Fields[@"FK21307"]
                .FieldEdits(), Module.Fields[@"FK21314"]
                .FieldEdits(), Module.Fields[@"FK21311"]
                .FieldEdits(), Module.Fields[@"FK21309"]
                .FieldEdits(), Module.Fields[@"FK21320"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 19 55": FK21307 with FK21309.
/// </summary>
public class SDS_EpisodeEndTime_11_19_55 : cEdit
{
    public SDS_EpisodeEndTime_11_19_55(IModule module, bool externalOccurrence) : base(module, @"11 19 55", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Mislocated episode end time
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeEndTime_11_19_55(
            messages, occurrenceNumber, Module.Fields[@"FK21307"]
                .FieldEdits(), Module.Fields[@"FK21309"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 20 05a": sends the FK21323 edits with FK21304, the same inputs as "11 20 05b".
/// </summary>
public class SDS_InterventionPreAdmitFlag_11_20_05_A : cEdit
{
    public SDS_InterventionPreAdmitFlag_11_20_05_A(IModule module, bool externalOccurrence) : base(module, @"11 20 05a", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid/mislocated pre-admit indicator
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionPreAdmitFlag_11_20_05_A(
            messages, occurrenceNumber, Module.Fields[@"FK21323"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 20 05b": identical inputs to "11 20 05a"; only the code string and the provider method
/// differ.
/// </summary>
public class SDS_InterventionPreAdmitFlag_11_20_05_B : cEdit
{
    public SDS_InterventionPreAdmitFlag_11_20_05_B(IModule module, bool externalOccurrence) : base(module, @"11 20 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Is mandatory
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionPreAdmitFlag_11_20_05_B(
            messages, occurrenceNumber, Module.Fields[@"FK21323"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 20 05c": like "11 13 52", it combines an occurrence reset with the LateRelease record
/// setting.
/// </summary>
public class SDS_InterventionPreAdmitFlag_11_20_05_C : cEdit
{
    public SDS_InterventionPreAdmitFlag_11_20_05_C(IModule module, bool externalOccurrence) : base(module, @"11 20 05c", externalOccurrence)
    {
    }

    /// <summary>
    /// The reset must run before the call so that both the LateRelease value and the FK21323 list
    /// are checked at occurrence 0 for external calls.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //If link from one of SDS fields to DAD anaesthetic record, occurrence = 0
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        //Invalid Pre-Admit Intended Procedure Code-1
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionPreAdmitFlag_11_20_05_C(
            messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.LateRelease],
            Module.Fields[@"FK21323"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 20 05d": pairs FK21323 with FK21320 and has no occurrence reset.
/// </summary>
public class SDS_InterventionPreAdmitFlag_11_20_05_D : cEdit
{
    public SDS_InterventionPreAdmitFlag_11_20_05_D(IModule module, bool externalOccurrence) : base(module, @"11 20 05d", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Invalid pre-admit indicator
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionPreAdmitFlag_11_20_05_D(
            messages, occurrenceNumber, Module.Fields[@"FK21323"]
                .FieldEdits(), Module.Fields[@"FK21320"]
                .FieldEdits());
        return;
    }
}

/// <summary>
/// Rule "11 20 05e": sends FK21323 and FK21304 as lists and FK20302 as one value.
/// </summary>
public class SDS_InterventionPreAdmitFlag_11_20_05_E : cEdit
{
    public SDS_InterventionPreAdmitFlag_11_20_05_E(IModule module, bool externalOccurrence) : base(module, @"11 20 05e", externalOccurrence)
    {
    }

    /// <summary>
    /// Rules "11 20 05c", "11 20 05e" and "11 20 05f" zero the occurrence number for external
    /// calls; "11 20 05a", "11 20 05b" and "11 20 05d" do not.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //If link from one of SDS fields to DAD anaesthetic record, occurrence = 0
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        //Invalid intended procedure
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionPreAdmitFlag_11_20_05_E(
            messages, occurrenceNumber, Module.Fields[@"FK21323"]
                .FieldEdits(), Module.Fields[@"FK21304"]
                .FieldEdits(), Module.Fields[@"FK20302"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 20 05f": sends FK21323 and FK21305 as lists and one FK20303 value.
/// </summary>
public class SDS_InterventionPreAdmitFlag_11_20_05_F : cEdit
{
    public SDS_InterventionPreAdmitFlag_11_20_05_F(IModule module, bool externalOccurrence) : base(module, @"11 20 05f", externalOccurrence)
    {
    }

    /// <summary>
    /// After the reset below, an external call forwards 0 while FK21323 and FK21305 are still sent
    /// as full lists.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //If link from one of SDS fields to DAD anaesthetic record, occurrence = 0
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        //Intervention admit date is prior to Episode Start Date
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionPreAdmitFlag_11_20_05_F(
            messages, occurrenceNumber, Module.Fields[@"FK21323"]
                .FieldEdits(), Module.Fields[@"FK21305"]
                .FieldEdits(), Module.Fields[@"FK20303"]
                .FieldEdit(1));
        return;
    }
}

/// <summary>
/// Rule "11 21 05": sends four lists in ascending key order, FK21304, FK21305, FK21306 and FK21307,
/// with no other record data.
/// </summary>
public class SDS_EpisodeDuration_11_21_05 : cEdit
{
    public SDS_EpisodeDuration_11_21_05(IModule module, bool externalOccurrence) : base(module, @"11 21 05", externalOccurrence)
    {
    }

    /// <summary>
    /// The provider receives the full FieldEdits() list for each field, so it can compare values
    /// across the four fields at the given occurrence.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        //Mislocated Episode Duration (OR)
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.EpisodeDuration_11_21_05(
            messages, occurrenceNumber, Module.Fields[@"FK21304"]
                .FieldEdits(), Module.Fields[@"FK21305"]
                .FieldEdits(), Module.Fields[@"FK21306"]
                .FieldEdits(), Module.Fields[@"FK21307"]
                .FieldEdits());
        return;
    }
}

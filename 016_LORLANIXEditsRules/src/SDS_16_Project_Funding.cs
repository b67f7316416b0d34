using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  // §16 - Project Fundings, occurrence 04
  // Rule 16 04 04: ("Source of Project Acceptance Fee Flag" = N or not present) AND ("Federal Government Contribution Flag" = N or not present) AND (" Other Government Contribution Flag" = N or not present) AND (" Municipal Contribution Flag" = N or not present) AND (" Aboriginal Community Contribution Flag" = N or not present) AND (" Hospital/Health Authority Contribution Flag" = N or not present) AND ("Non-Health Authority Agency Contribution Flag" = N or not present) AND ("Project Deferred Payment Flag" = N or not present) AND ("Internal Project Flag" = N or not present) AND ("External Project Flag" = N or not present)
  public class SDS_ProjectFields_16_04_04 : cEdit
  {
    public SDS_ProjectFields_16_04_04(IModule module, bool externalOccurrence)
      : base(module, "16 04 04", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The occurrence number is passed on, and every field goes in as its full list, so the rule
      // logic picks the matching entry of each flag itself.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectFields_16_04_04
        (messages, occurrenceNumber, Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21706"].FieldEdits()
        , Module.Fields["FK21707"].FieldEdits(), Module.Fields["FK21708"].FieldEdits(), Module.Fields["FK21709"].FieldEdits(), Module.Fields["FK21710"].FieldEdits()
        , Module.Fields["FK21711"].FieldEdits(), Module.Fields["FK21712"].FieldEdits(), Module.Fields["FK21713"].FieldEdits(), Module.Fields["FK21714"].FieldEdits());
    }
  }

  // §16 - Project Fundings, occurrence 13
  // Rule 16 13 04: if "Internal Project Flag" = N or not present then "Project ID" must be present and project must find a match in latest project table
  public class SDS_ProjectFields_16_13_04 : cEdit
  {
    public SDS_ProjectFields_16_13_04(IModule module, bool externalOccurrence)
      : base(module, "16 13 04", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // FK21703 comes first as in 16 04 04, followed by the eight fields this rule reads; the list
      // of keys differs from 16 04 04, so the two rules do not share inputs past the first.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectFields_16_13_04
        (messages, occurrenceNumber, Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21716"].FieldEdits()
        , Module.Fields["FK21717"].FieldEdits(), Module.Fields["FK21718"].FieldEdits()
        , Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21720"].FieldEdits()
        , Module.Fields["FK21723"].FieldEdits(), Module.Fields["FK21724"].FieldEdits()
        , Module.Fields["FK21725"].FieldEdits());
    }
  }

  // §16 - Project Fundings, occurrence 13
  // Rule 16 13 05A: If “External Project Flag” field = N OR not present then “Project ID” must be present. Also “Project ID” field matches the passed project ID in the latest external project file. If no match then it’s an error
  public class SDS_ProjectFields_16_13_05_A : cEdit
  {
    public SDS_ProjectFields_16_13_05_A(IModule module, bool externalOccurrence)
      : base(module, "16 13 05A", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // FK20302 and FK20303 are read only at occurrence 1, so one record-level pair goes with
      // every project occurrence; everything else goes in as full lists.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectFields_16_13_05_A
        (messages, occurrenceNumber, Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK20302"].FieldEdit(1), Module.Fields["FK20303"].FieldEdit(1)
        , Module.Fields["FK21716"].FieldEdits(), Module.Fields["FK21717"].FieldEdits()
        , Module.Fields["FK21718"].FieldEdits(), Module.Fields["FK21719"].FieldEdits()
        , Module.Fields["FK21720"].FieldEdits(), Module.Fields["FK21723"].FieldEdits()
        , Module.Fields["FK21724"].FieldEdits(), Module.Fields["FK21725"].FieldEdits(), Module.Fields["FK21726"].FieldEdits()
        , Module.Fields["FK21727"].FieldEdits(), Module.Fields["FK21728"].FieldEdits(), Module.Fields["FK21729"].FieldEdits());
    }
  }

  // §16 - Project Fundings, occurrence 13
  // Rule 16 13 05B: If “External Project Flag” field = N OR not present then all other TBS should be blank. Also “Project ID” field matches the passed project ID in the latest external project file. If no match then it’s an error
  public class SDS_ProjectFields_16_13_05_B : cEdit
  {
    public SDS_ProjectFields_16_13_05_B(IModule module, bool externalOccurrence)
      : base(module, "16 13 05B", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Exactly the same arguments as 16 13 05A; the two rules differ only in the logic the
      // factory runs for them.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectFields_16_13_05_B
        (messages, occurrenceNumber, Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK20302"].FieldEdit(1), Module.Fields["FK20303"].FieldEdit(1)
        , Module.Fields["FK21716"].FieldEdits(), Module.Fields["FK21717"].FieldEdits()
        , Module.Fields["FK21718"].FieldEdits(), Module.Fields["FK21719"].FieldEdits()
        , Module.Fields["FK21720"].FieldEdits(), Module.Fields["FK21723"].FieldEdits()
        , Module.Fields["FK21724"].FieldEdits(), Module.Fields["FK21725"].FieldEdits(), Module.Fields["FK21726"].FieldEdits()
        , Module.Fields["FK21727"].FieldEdits(), Module.Fields["FK21728"].FieldEdits(), Module.Fields["FK21729"].FieldEdits());
    }
  }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  // Rule 17 08 05: "Amount of Cryoprecipitate Plasma (e.g., gram)" cannot be less than 0.
  public class SDS_CryoprecipitatePlasma_17_08_05 : cEdit
  {
    public SDS_CryoprecipitatePlasma_17_08_05(IModule module, bool externalOccurrence) : base(module, "17 08 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only occurrence 1 of FK21824 is checked; no record settings or occurrence number are
      // passed.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CryoprecipitatePlasma_17_08_05(messages, Module.Fields["FK21824"].FieldEdit(1));
    }
  }

  // Rule 17 09 05: "Amount of Cryosupernatant Plasma (e.g., gram)" cannot be less than 0.
  public class SDS_CryosupernatantPlasma_17_09_05 : cEdit
  {
    public SDS_CryosupernatantPlasma_17_09_05(IModule module, bool externalOccurrence) : base(module, "17 09 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only occurrence 1 of FK21828 is checked.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CryosupernatantPlasma_17_09_05(messages, Module.Fields["FK21828"].FieldEdit(1));
    }
  }

  // Rule 17 10 05: "Amount of IVIG/SCIG (e.g., gram)" cannot be less than 0.
  public class SDS_IVIG_SCIG_17_10_05 : cEdit
  {
    public SDS_IVIG_SCIG_17_10_05(IModule module, bool externalOccurrence) : base(module, "17 10 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only occurrence 1 of FK21832 is checked.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.IVIG_SCIG_17_10_05(messages, Module.Fields["FK21832"].FieldEdit(1));
    }
  }

  // Rule 17 11 05: "Amount of Fibrinogen" cannot be less than 0.
  public class SDS_Fibrinogen_17_11_05 : cEdit
  {
    public SDS_Fibrinogen_17_11_05(IModule module, bool externalOccurrence) : base(module, "17 11 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only occurrence 1 of FK21836 is checked.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Fibrinogen_17_11_05(messages, Module.Fields["FK21836"].FieldEdit(1));
    }
  }

  // Rule 17 12 05: Rule: "Amount of Prothrombin Complex Concentrate (PCC)" cannot be less than 0.
  public class SDS_ProthrombinComplexConcentrate_PCC_17_12_05 : cEdit
  {
    public SDS_ProthrombinComplexConcentrate_PCC_17_12_05(IModule module, bool externalOccurrence) : base(module, "17 12 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only occurrence 1 of FK21840 is checked.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProthrombinComplexConcentrate_PCC_17_12_05
        (messages, Module.Fields["FK21840"].FieldEdit(1));
    }
  }

  // Rule 17 13 05: ""Amount of Anti-inhibitor Coagulant (e.g., FEIBA)" cannot be less than 0.
  public class SDS_AntiInhibitorCoagulant_FEIBA_17_13_05 : cEdit
  {
    public SDS_AntiInhibitorCoagulant_FEIBA_17_13_05(IModule module, bool externalOccurrence) : base(module, "17 13 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only occurrence 1 of FK21844 is checked.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AntiInhibitorCoagulant_FEIBA_17_13_05
        (messages, Module.Fields["FK21844"].FieldEdit(1));
    }
  }

  // Rule 17 14 05: "Amount of Anti-thrombin III" cannot be less than 0.
  public class SDS_AntithrombinIII_17_14_05 : cEdit
  {
    public SDS_AntithrombinIII_17_14_05(IModule module, bool externalOccurrence) : base(module, "17 14 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only occurrence 1 of FK21848 is checked.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AntithrombinIII_17_14_05(messages, Module.Fields["FK21848"].FieldEdit(1));
    }
  }

  // Rule 17 15 05: "Amount of C1 Inhibitor" cannot be less than 0.
  public class SDS_C1Inhibitor_17_15_05 : cEdit
  {
    public SDS_C1Inhibitor_17_15_05(IModule module, bool externalOccurrence) : base(module, "17 15 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only occurrence 1 of FK21852 is checked.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.C1Inhibitor_17_15_05(messages, Module.Fields["FK21852"].FieldEdit(1));
    }
  }

  // Rule 17 16 05: "Amount of Protein C, Other Factors" cannot be zero or less.
  public class SDS_ProteinC_OtherFactors_17_16_05 : cEdit
  {
    /// <summary>
    /// The comment above says zero also fails here, which is stricter than the other amounts in
    /// this file.
    /// </summary>
    public SDS_ProteinC_OtherFactors_17_16_05(IModule module, bool externalOccurrence) : base(module, "17 16 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only occurrence 1 of FK21856 is checked.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProteinC_OtherFactors_17_16_05(messages, Module.Fields["FK21856"].FieldEdit(1));
    }
  }
}

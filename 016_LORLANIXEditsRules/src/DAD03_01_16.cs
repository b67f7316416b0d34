/*
 * Edit rules for FK10102 to FK10107 and for FK10014, FK10305 and FK10306. Each rule binds an edit
 * code through the cEdit base constructor and passes its check to the method object that
 * DAD_EditMethodFactory returns for the record's fiscal year. Every Validate reads single values
 * with FieldEdit(1) and calls through a null-conditional, so when a fiscal year has no method
 * object, nothing runs and no message is added. The eleven 03 01 52 variants all pass the same
 * things: the DADBypassHealthCard record setting, then FK10102, FK10107 and FK10306. Some
 * constructors require externalOccurrence, while others default it to false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_HealthCareNumber_03_01_16 : cEdit
  {
    /// <summary>
    /// This constructor has no default for externalOccurrence, so callers must state it. cEdit
    /// receives the flag together with the "03 01 16" code.
    /// </summary>
    public DAD_HealthCareNumber_03_01_16(IModule module, bool externalOccurrence)
        : base(module, "03 01 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes only FK10102; anything reported comes from HealthCareNumber_03_01_16 on the
      // fiscal-year method object.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumber_03_01_16(messages, Module.Fields["FK10102"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumber_03_01_05_A : cEdit
  {
    public DAD_HealthCareNumber_03_01_05_A(IModule module, bool externalOccurrence)
        : base(module, "03 01 05a", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The 03 01 05a rule adds FK10107 as a second value, so the method sees FK10102 and FK10107
      // together rather than FK10102 alone.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumber_03_01_05_A(messages, Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumber_03_01_05_B : cEdit
  {
    /// <summary>
    /// Unlike the 03 01 05a and 03 01 05c constructors beside it, this one defaults
    /// externalOccurrence to false.
    /// </summary>
    public DAD_HealthCareNumber_03_01_05_B(IModule module, bool externalOccurrence = false)
        : base(module, "03 01 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Pairs FK10102 with FK10306. The same FK10306 value also goes to every 03 01 52 variant
      // below.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumber_03_01_05_B(messages, Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumber_03_01_05_C : cEdit
  {
    public DAD_HealthCareNumber_03_01_05_C(IModule module, bool externalOccurrence)
        : base(module, "03 01 05c", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes the same single FK10102 value as 03 01 16; the only difference is the method
      // called.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumber_03_01_05_C(messages, Module.Fields["FK10102"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberNT_03_01_52 : cEdit
  {
    /// <summary>
    /// This is the first of eleven 03 01 52 rules. Each edit code ends in the suffix that appears
    /// in its class name, and each constructor requires externalOccurrence.
    /// </summary>
    public DAD_HealthCareNumberNT_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52NT", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // DADBypassHealthCard comes from RecordElement's settings rather than from Module.Fields. It
      // is passed first, ahead of FK10102, FK10107 and FK10306.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberNT_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberPE_03_01_52 : cEdit
  {
    public DAD_HealthCareNumberPE_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52PE", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes the same arguments as the NT rule; only HealthCareNumberPE_03_01_52 is called
      // instead.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberPE_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberNL_03_01_52 : cEdit
  {
    public DAD_HealthCareNumberNL_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52NL", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The argument order matches the other 03 01 52 rules, so the bypass setting, FK10102,
      // FK10107 and FK10306 arrive in the same positions.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberNL_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberQC_03_01_52 : cEdit
  {
    public DAD_HealthCareNumberQC_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52QC", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // This is the same four-argument call as its siblings, directed to
      // HealthCareNumberQC_03_01_52.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberQC_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberNS_03_01_52 : cEdit
  {
    public DAD_HealthCareNumberNS_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52NS", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Identical inputs to the other 03 01 52 rules; only the target method changes.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberNS_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberNB_SK_AB_03_01_52 : cEdit
  {
    /// <summary>
    /// One class and one edit code, "03 01 52NB_SK_AB", cover all three suffixes in the name, and
    /// they share a single method.
    /// </summary>
    public DAD_HealthCareNumberNB_SK_AB_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52NB_SK_AB", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The three suffixes share one call and one argument list, so whatever is reported for them
      // comes from a single method.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberNB_SK_AB_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberON_03_01_52 : cEdit
  {
    public DAD_HealthCareNumberON_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52ON", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // This is the same four-argument call as the other variants, directed to
      // HealthCareNumberON_03_01_52.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberON_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberBC_03_01_52 : cEdit
  {
    public DAD_HealthCareNumberBC_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52BC", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Identical inputs to the other 03 01 52 rules; only HealthCareNumberBC_03_01_52 differs.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberBC_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberYT_NU_03_01_52 : cEdit
  {
    /// <summary>
    /// Like the NB_SK_AB rule, this joins two suffixes under the single edit code "03 01 52YT_NU".
    /// </summary>
    public DAD_HealthCareNumberYT_NU_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52YT_NU", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberYT_NU_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberMB_03_01_52 : cEdit
  {
    public DAD_HealthCareNumberMB_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52MB", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // This is the same four-argument call as its siblings, directed to
      // HealthCareNumberMB_03_01_52.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberMB_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumberCA_03_01_52 : cEdit
  {
    public DAD_HealthCareNumberCA_03_01_52(IModule module, bool externalOccurrence)
        : base(module, "03 01 52CA", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The last of the eleven 03 01 52 variants; its argument list is the same as the rest.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumberCA_03_01_52(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADBypassHealthCard], Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumber_03_01_05_D : cEdit
  {
    /// <summary>
    /// Defaults externalOccurrence to false.
    /// </summary>
    public DAD_HealthCareNumber_03_01_05_D(IModule module, bool externalOccurrence = false)
        : base(module, "03 01 05d", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The 03 01 05d rule pairs FK10102 with FK10305, where 03 01 05b pairs it with FK10306.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumber_03_01_05_D(messages, Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
    }
  }

  public class DAD_HealthCareNumber_AdmitCategory : cEdit
  {
    /// <summary>
    /// The edit code is the descriptive string "HealthCareNumber_AdmitCategory" rather than a
    /// numeric code. externalOccurrence defaults to false.
    /// </summary>
    public DAD_HealthCareNumber_AdmitCategory(IModule module, bool externalOccurrence = false)
        : base(module, "HealthCareNumber_AdmitCategory", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes four values in order: FK10102, FK10107, FK10014 and FK10305. FK10014 also feeds the
      // 03 05 05 rule at the end of this file.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCareNumber_AdmitCategory(messages, Module.Fields["FK10102"].FieldEdit(1),
        Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
    }
  }

  public class DAD_HCNVersion_ZENNEVIK_0_1 : cEdit
    {
      public DAD_HCNVersion_ZENNEVIK_0_1(IModule module, bool externalOccurrence)
          : base(module, "HCNVersion_ZENNEVIK_0_1", externalOccurrence)
      {
      }

      public override void Validate(int occurrenceNumber, IMessages messages)
      {
        // Sends FK10102 and FK10103 to HCNVersion_ZENNEVIK_0_1; FK10103 is read by no other rule
        // in this file.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HCNVersion_ZENNEVIK_0_1(messages,
            Module.Fields["FK10102"].FieldEdit(1), Module.Fields["FK10103"].FieldEdit(1));
      }
    }

  public class DAD_PostalCode_03_02_16 : cEdit
  {
    public DAD_PostalCode_03_02_16(IModule module, bool externalOccurrence)
        : base(module, "03 02 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // This is the first of four rules that each pass only FK10104. Which of the four methods is
      // called is all that separates their results.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_03_02_16(messages, Module.Fields["FK10104"].FieldEdit(1));
    }
  }

  public class DAD_PostalCode_03_02_51 : cEdit
  {
    public DAD_PostalCode_03_02_51(IModule module, bool externalOccurrence)
        : base(module, "03 02 51", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Same single FK10104 value as 03 02 16, sent to PostalCode_03_02_51.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_03_02_51(messages, Module.Fields["FK10104"].FieldEdit(1));
    }
  }

  public class DAD_PostalCode_03_02_11 : cEdit
  {
    public DAD_PostalCode_03_02_11(IModule module, bool externalOccurrence)
        : base(module, "03 02 11", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Same single FK10104 value again, sent to PostalCode_03_02_11.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_03_02_11(messages, Module.Fields["FK10104"].FieldEdit(1));
    }
  }

  public class DAD_PostalCode_03_02_06 : cEdit
  {
    public DAD_PostalCode_03_02_06(IModule module, bool externalOccurrence)
        : base(module, "03 02 06", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The fourth FK10104 rule; it calls PostalCode_03_02_06.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_03_02_06(messages, Module.Fields["FK10104"].FieldEdit(1));
    }
  }

  public class DAD_ResidenceCode_03_03_05 : cEdit
  {
    public DAD_ResidenceCode_03_03_05(IModule module, bool externalOccurrence)
        : base(module, "03 03 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes only FK10105, with no record setting and no second field.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ResidenceCode_03_03_05(messages, Module.Fields["FK10105"].FieldEdit(1));
    }
  }

  public class DAD_Gender_03_04_05_A : cEdit
  {
    public DAD_Gender_03_04_05_A(IModule module, bool externalOccurrence)
        : base(module, "03 04 05a", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The 03 04 05a rule checks FK10106 alone, while 03 04 51 and 03 04 05b below pair it with
      // FK10306.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gender_03_04_05_A(messages, Module.Fields["FK10106"].FieldEdit(1));
    }
  }

  public class DAD_Gender_03_04_51 : cEdit
  {
    /// <summary>
    /// Defaults externalOccurrence to false, as 03 04 05b does, while the 03 04 05a constructor
    /// requires it.
    /// </summary>
    public DAD_Gender_03_04_51(IModule module, bool externalOccurrence = false)
        : base(module, "03 04 51", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes FK10106 and FK10306 in that order; 03 04 05b passes the same pair.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gender_03_04_51(messages, Module.Fields["FK10106"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_Gender_03_04_05_B : cEdit
  {
    public DAD_Gender_03_04_05_B(IModule module, bool externalOccurrence = false)
        : base(module, "03 04 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Same pair as 03 04 51, sent to Gender_03_04_05_B instead.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gender_03_04_05_B(messages, Module.Fields["FK10106"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
    }
  }

  public class DAD_ProvinceIssuingHCN_03_05_16 : cEdit
  {
    public DAD_ProvinceIssuingHCN_03_05_16(IModule module, bool externalOccurrence)
        : base(module, "03 05 16", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes only FK10107, the field that most other rules in this file send as their second
      // value.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProvinceIssuingHCN_03_05_16(messages, Module.Fields["FK10107"].FieldEdit(1));
    }
  }

  public class DAD_ProvinceIssuingHCN_03_05_05 : cEdit
  {
    public DAD_ProvinceIssuingHCN_03_05_05(IModule module, bool externalOccurrence)
        : base(module, "03 05 05", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Pairs FK10107 with FK10014 from occurrence 1.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProvinceIssuingHCN_03_05_05(messages, Module.Fields["FK10107"].FieldEdit(1), Module.Fields["FK10014"].FieldEdit(1));
    }
  }
}

using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
  // Rule 15 18 05A: For each group of Frequency of mechanical restraint (415) and Frequency of physical restraint (416), present if Intended Manager (306) = A.
  // If 415 or 416 present, both must be present.
  public class SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_A : cEdit
  {
    /// <summary>
    /// The rule code "15 18 05A" is shared by all four group classes, so messages from groups 01 to
    /// 04 carry the same code and differ only in which frequency field was checked.
    /// </summary>
    public SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_A(IModule module, bool externalOccurrence) : base(module, "15 18 05A", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The factory picks the rule logic by the record's fiscal year; a null result means that
      // year has no logic, so the rule is skipped with no message.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse01_15_18_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK21617"].FieldEdit(1));
    }
  }

  // Rule 15 18 05A: For each group of Frequency of mechanical restraint (415) and Frequency of physical restraint (416), present if Intended Manager (306) = A.
  // If 415 or 416 present, both must be present.
  public class SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_A : cEdit
  {
    public SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_A(IModule module, bool externalOccurrence) : base(module, "15 18 05A", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Same as group 01, but the single value is FK21619, the frequency field of group 02.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse02_15_18_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK21619"].FieldEdit(1));
    }
  }

  // Rule 15 18 05A: For each group of Frequency of mechanical restraint (415) and Frequency of physical restraint (416), present if Intended Manager (306) = A.
  // If 415 or 416 present, both must be present.
  public class SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_A : cEdit
  {
    public SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_A(IModule module, bool externalOccurrence) : base(module, "15 18 05A", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Same as group 01, but the single value is FK21621, the frequency field of group 03.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse03_15_18_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK21621"].FieldEdit(1));
    }
  }

  // Rule 15 18 05A: For each group of Frequency of mechanical restraint (415) and Frequency of physical restraint (416), present if Intended Manager (306) = A.
  // If 415 or 416 present, both must be present.
  public class SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_A : cEdit
  {
    public SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_A(IModule module, bool externalOccurrence) : base(module, "15 18 05A", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Same as group 01, but the single value is FK21623, the frequency field of group 04.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse04_15_18_05_A(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK21623"].FieldEdit(1));
    }
  }

  // Rule 15 18 05B:01: If Type of mechanical restraint (409) is present, Frequency of mechanical restraint (415) must be present; vice versa if 415 present.If 415 or 416 present, all of 409, 410, 415 and 416 must be present. If Type of mechanical restraint (409) is not present, 415 must be less than 10.
  public class SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_B : cEdit
  {
    /// <summary>
    /// Each 05B group has its own suffix (":01" to ":04"), so unlike 05A its messages can be told
    /// apart by code alone.
    /// </summary>
    public SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_B(IModule module, bool externalOccurrence) : base(module, "15 18 05B:01", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The pair FK21616 and FK21617 makes group 01; groups 02 to 04 step both keys by two
      // (21618/21619, 21620/21621, 21622/21623), and that pairing must stay in step with the 15 18
      // 16 rules.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse01_15_18_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK21616"].FieldEdit(1), Module.Fields["FK21617"].FieldEdit(1));
    }
  }

  // Rule 15 18 05B:02: If Type of mechanical restraint (410) is present, Frequency of mechanical restraint (415) must be present; vice versa if 415 present.If 415 or 416 present, all of 409, 410, 415 and 416 must be present. If Type of mechanical restraint (410) is not present, 415 must be less than 10.
  public class SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_B : cEdit
  {
    public SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_B(IModule module, bool externalOccurrence) : base(module, "15 18 05B:02", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Group 02 pair: FK21618 with FK21619, together with all occurrences of FK20903.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse02_15_18_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK21618"].FieldEdit(1), Module.Fields["FK21619"].FieldEdit(1));
    }
  }

  // Rule 15 18 05B:03: If Type of mechanical restraint (411) is present, Frequency of mechanical restraint (415) must be present; vice versa if 415 present.If 415 or 416 present, all of 409, 410, 415 and 416 must be present. If Type of mechanical restraint (411) is not present, 415 must be less than 10.
  public class SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_B : cEdit
  {
    public SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_B(IModule module, bool externalOccurrence) : base(module, "15 18 05B:03", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Group 03 pair: FK21620 with FK21621.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse03_15_18_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK21620"].FieldEdit(1), Module.Fields["FK21621"].FieldEdit(1));
    }
  }

  // Rule 15 18 05B:04: If Type of mechanical restraint (412) is present, Frequency of mechanical restraint (415) must be present; vice versa if 415 present.If 415 or 416 present, all of 409, 410, 415 and 416 must be present. If Type of mechanical restraint (412) is not present, 415 must be less than 10.
  public class SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_B : cEdit
  {
    public SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_B(IModule module, bool externalOccurrence) : base(module, "15 18 05B:04", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Group 04 pair: FK21622 with FK21623.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse04_15_18_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK20903"].FieldEdits(), Module.Fields["FK21622"].FieldEdit(1), Module.Fields["FK21623"].FieldEdit(1));
    }
  }

  // Rule 15 18 16:01: For each Time since last mechanical restraint (417) Present, Type of mechanical restraint (409) must be present. Vice versa if 409 present.
  public class SDS_MentalHealthFrequencyOfRestraintUse01_15_18_16 : cEdit
  {
    public SDS_MentalHealthFrequencyOfRestraintUse01_15_18_16(IModule module, bool externalOccurrence) : base(module, "15 18 16:01", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Unlike 05A and 05B, no FK20903 list is passed; this check looks only at the two fields of
      // group 01.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse01_15_18_16(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK21616"].FieldEdit(1), Module.Fields["FK21617"].FieldEdit(1));
    }
  }

  // Rule 15 18 16:02: For each Time since last mechanical restraint (418) Present, Type of mechanical restraint (410) must be present. Vice versa if 410 present.
  public class SDS_MentalHealthFrequencyOfRestraintUse02_15_18_16 : cEdit
  {
    public SDS_MentalHealthFrequencyOfRestraintUse02_15_18_16(IModule module, bool externalOccurrence) : base(module, "15 18 16:02", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Group 02 uses the same pair of field keys as 05B:02, so the two rules judge the same
      // values.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse02_15_18_16(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK21618"].FieldEdit(1), Module.Fields["FK21619"].FieldEdit(1));
    }
  }

  // Rule 15 18 16:03: For each Time since last mechanical restraint (419) Present, Type of mechanical restraint (411) must be present. Vice versa if 411 present.
  public class SDS_MentalHealthFrequencyOfRestraintUse03_15_18_16 : cEdit
  {
    public SDS_MentalHealthFrequencyOfRestraintUse03_15_18_16(IModule module, bool externalOccurrence) : base(module, "15 18 16:03", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Group 03 uses the same pair as 05B:03.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse03_15_18_16(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK21620"].FieldEdit(1), Module.Fields["FK21621"].FieldEdit(1));
    }
  }

  // Rule 15 18 16:04: For each Time since last mechanical restraint (420) Present, Type of mechanical restraint (412) must be present. Vice versa if 412 present.
  public class SDS_MentalHealthFrequencyOfRestraintUse04_15_18_16 : cEdit
  {
    public SDS_MentalHealthFrequencyOfRestraintUse04_15_18_16(IModule module, bool externalOccurrence) : base(module, "15 18 16:04", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Group 04 uses the same pair as 05B:04.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MentalHealthFrequencyOfRestraintUse04_15_18_16(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FormatOutput], Module.Fields["FK21622"].FieldEdit(1), Module.Fields["FK21623"].FieldEdit(1));
    }
  }
}

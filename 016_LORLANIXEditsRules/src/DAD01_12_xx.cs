/*
 * Six edit rules, each registered under its edit code and each handing its inputs to the
 * fiscal-year method object that DAD_EditMethodFactory returns. The 01 12 16a, 05a, 16b and 05c
 * rules also pass the record's DADTwinsAllowed setting ahead of the field values. The 16b and 05c
 * rules pass every occurrence of FK11104 and FK11105 through FieldEdits(), not just FieldEdit(1).
 * All six constructors default externalOccurrence to false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class DAD_Maternal_Newborn_Chart_Register_Number_01_12_51 : cEdit
  {
    public DAD_Maternal_Newborn_Chart_Register_Number_01_12_51(IModule module, bool externalOccurrence = false)
        : base(module, "01 12 51", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Sends the FieldEdit(1) values of FK10024 and FK10020. When the factory returns null, no
      // check runs and no message is added.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Maternal_Newborn_Chart_Register_Number_01_12_51(messages,
          Module.Fields["FK10024"].FieldEdit(1), Module.Fields["FK10020"].FieldEdit(1));
    }
  }

  public class DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_A : cEdit
  {
    public DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_A(IModule module, bool externalOccurrence = false)
        : base(module, "01 12 16a", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // DADTwinsAllowed is read from RecordElement's settings rather than from Module.Fields, and
      // it is passed before the three field values.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Maternal_Newborn_Chart_Register_Number_01_12_16_A(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADTwinsAllowed], Module.Fields["FK10024"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1), Module.Fields["FK11104"].FieldEdit(1));
    }
  }

  public class DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_A : cEdit
  {
    public DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_A(IModule module, bool externalOccurrence = false)
        : base(module, "01 12 05a", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Passes exactly the same arguments as 01 12 16a; only the method called differs.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Maternal_Newborn_Chart_Register_Number_01_12_05_A(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADTwinsAllowed], Module.Fields["FK10024"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1), Module.Fields["FK11104"].FieldEdit(1));
    }
  }

  public class DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_B : cEdit
  {
    public DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_B(IModule module, bool externalOccurrence = false)
        : base(module, "01 12 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The 05b rule is the narrowest in this group: it passes only FK10024 and no record setting.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Maternal_Newborn_Chart_Register_Number_01_12_05_B(messages,
          Module.Fields["FK10024"].FieldEdit(1));
    }
  }

  public class DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_B : cEdit
  {
    public DAD_Maternal_Newborn_Chart_Register_Number_01_12_16_B(IModule module, bool externalOccurrence = false)
        : base(module, "01 12 16b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // This call passes the full occurrence collections of FK11104 and FK11105 rather than a
      // single FieldEdit(1) value, so the method receives every repeat of those fields.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Maternal_Newborn_Chart_Register_Number_01_12_16_B(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADTwinsAllowed], Module.Fields["FK10024"].FieldEdit(1), Module.Fields["FK11104"].FieldEdits(),
          Module.Fields["FK11105"].FieldEdits());
    }
  }

  public class DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_C : cEdit
  {
    public DAD_Maternal_Newborn_Chart_Register_Number_01_12_05_C(IModule module, bool externalOccurrence = false)
        : base(module, "01 12 05c", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // This has the widest argument list in this group: the twins setting, then FK10024, FK10306
      // and FK10305 from occurrence 1, then the FK11104 and FK11105 collections, in that order.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Maternal_Newborn_Chart_Register_Number_01_12_05_C(messages,
          Module.ModuleElement.RecordElement[eRecordSettingKey.DADTwinsAllowed], Module.Fields["FK10024"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1),
          Module.Fields["FK11104"].FieldEdits(), Module.Fields["FK11105"].FieldEdits());
    }
  }
}

/*
 * Defines record header rules, each a cEdit bound to the module and to a short code such as "1a"
 * that is passed to the base constructor. Every Validate follows the same path: it asks
 * CJRR_EditMethodFactory for an edit-method object keyed on the record's fiscal year. It then
 * calls one numbered method on that object, passing the messages sink and the occurrence-1 edit of
 * a single FK5xxxx field. The letter in each code lines up with the method's last number, so "2b"
 * pairs with RecordType_2_2. None of these rules read occurrenceNumber.
 */
namespace LORLANIX.EditsRules
{
  public class CJRRK_RecordID_A : cEdit
  {
    /// <summary>
    /// externalOccurrence is handed to the base unchanged; this class never reads it itself.
    /// </summary>
    public CJRRK_RecordID_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "1a", externalOccurrence) { }
    /// <summary>
    /// occurrenceNumber is ignored because the field edit is always taken for occurrence 1, so
    /// validating occurrence 3 checks the same value as occurrence 1.
    /// </summary>
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
    {
      // If Create returns null for the fiscal year, ?. skips both the call and the evaluation of
      // its arguments, so the Fields lookup never runs and this rule adds nothing to messages.
      CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordID_1_1(messages, Module.Fields["FK50001"].FieldEdit(1));
    }
  }
  public class CJRRK_RecordID_B : cEdit
  {
    public CJRRK_RecordID_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "1b", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
    {
      // Same field as rule A, checked by the second record ID method.
      CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordID_1_2(messages, Module.Fields["FK50001"].FieldEdit(1));
    }
  }
  public class CJRRK_RecordID_C : cEdit
  {
    public CJRRK_RecordID_C(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "1c", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
    {
      // Third check on FK50001; the factory is asked again here rather than reusing the result
      // from rule A.
      CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordID_1_3(messages, Module.Fields["FK50001"].FieldEdit(1));
    }
  }

  /// <summary>
  /// Record type rules read FK50102; code 2a maps to RecordType_2_1.
  /// </summary>
  public class CJRRK_RecordType_A : cEdit
  {
    public CJRRK_RecordType_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "2a", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
    {
      CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordType_2_1(messages, Module.Fields["FK50102"].FieldEdit(1));
    }
  }
  public class CJRRK_RecordType_B : cEdit
  {
    public CJRRK_RecordType_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "2b", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
    {
      CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordType_2_2(messages, Module.Fields["FK50102"].FieldEdit(1));
    }
  }

  /// <summary>
  /// Province rules read FK50104 through HospitalProvince_4_1 and HospitalProvince_4_2.
  /// </summary>
  public class CJRRK_HospitalProvince_A : cEdit
  {
    public CJRRK_HospitalProvince_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "4a", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
    {
      CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalProvince_4_1(messages, Module.Fields["FK50104"].FieldEdit(1));
    }
  }
  public class CJRRK_HospitalProvince_B : cEdit
  {
    public CJRRK_HospitalProvince_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "4b", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
    {
      CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalProvince_4_2(messages, Module.Fields["FK50104"].FieldEdit(1));
    }
  }
  /// <summary>
  /// Submission type rules, codes 5a and 5b, both read FK50105.
  /// </summary>
  public class CJRRK_SubmissionType_A : cEdit
  {
    public CJRRK_SubmissionType_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "5a", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
    {
      CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SubmissionType_5_1(messages, Module.Fields["FK50105"].FieldEdit(1));
    }
  }
  public class CJRRK_SubmissionType_B : cEdit
  {
    public CJRRK_SubmissionType_B(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "5b", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
    {
      CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SubmissionType_5_2(messages, Module.Fields["FK50105"].FieldEdit(1));
    }
  }
  /// <summary>
  /// Single surgeon ID rule on FK50107, code 6a paired with SurgeonID_6_1.
  /// </summary>
  public class CJRRK_SurgeonID_A : cEdit
  {
    public CJRRK_SurgeonID_A(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "6a", externalOccurrence) { }
    public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
    {
      // Create runs on every Validate call, so the method set is chosen from the fiscal year the
      // record holds at validation time.
      CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeonID_6_1(messages, Module.Fields["FK50107"].FieldEdit(1));
    }
  }
}

/*
 * Each class binds one perinatal rule code to a check supplied by DAD_EditMethodFactory. Validate
 * builds the method set for the record's fiscal year and passes it the shared messages collection,
 * that fiscal year as text, and FieldEdit(1) of a single field. The limit in each rule comment is
 * not coded here. The called factory method makes the decision and posts any message. Unlike edits
 * that reset occurrenceNumber, these classes neither read that argument nor consult
 * ExternalOccurrence.
 */
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
  // Rule 18 01 10D: "Previous Term Deliveries" cannot be greater than 20.
  public class SDS_PreviousTermDeliveries_18_01_10_D : cEdit
  {
    /// <summary>
    /// The rule code string is fixed per class and handed to cEdit along with the module and the
    /// externalOccurrence flag. A new perinatal rule follows this same pattern with its own code
    /// and field key.
    /// </summary>
    public SDS_PreviousTermDeliveries_18_01_10_D(IModule module, bool externalOccurrence) : base(module, "18 01 10D", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // FiscalYear is used twice: once to choose the method set and once, through ToString, as an
      // argument. If Create returns null, the ?. operator skips the call, so no check runs and
      // nothing is added to messages.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTermDeliveries_18_01_10_D(messages, Module.ModuleElement.RecordElement.FiscalYear.ToString(), 
        Module.Fields["FK21902"].FieldEdit(1));

    }
  }

  // Rule 18 02 10D: "Previous Pre-Term Deliveries" cannot be greater than 20.
  public class SDS_PreviousPreTermDeliveries_18_02_10_D : cEdit
  {
    public SDS_PreviousPreTermDeliveries_18_02_10_D(IModule module, bool externalOccurrence) : base(module, "18 02 10D", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // occurrenceNumber is ignored, so every call examines the same FieldEdit(1) of FK21903
      // whatever occurrence the caller asks for.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousPreTermDeliveries_18_02_10_D(messages, Module.ModuleElement.RecordElement.FiscalYear.ToString(),
        Module.Fields["FK21903"].FieldEdit(1));
    }
  }

  // Rule 18 03 10D: "Previous Spontaneous Abortions" cannot be greater than 20.
  public class SDS_PreviousSpontaneousAbortions_18_03_10_D : cEdit
  {
    public SDS_PreviousSpontaneousAbortions_18_03_10_D(IModule module, bool externalOccurrence) : base(module, "18 03 10D", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only the field key and the factory method change from the previous class; the argument
      // order stays messages, fiscal year text, then field.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousSpontaneousAbortions_18_03_10_D(messages, Module.ModuleElement.RecordElement.FiscalYear.ToString(),
        Module.Fields["FK21904"].FieldEdit(1));
    }
  }

  // Rule 18 04 10D: "Previous Therapeutic Abortions" cannot be greater than 20.
  public class SDS_PreviousTherapeuticAbortions_18_04_10_D : cEdit
  {
    public SDS_PreviousTherapeuticAbortions_18_04_10_D(IModule module, bool externalOccurrence) : base(module, "18 04 10D", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // FK21905 is read through Module.Fields by key. Renaming the key or the factory method
      // breaks only this edit.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_10_D(messages, Module.ModuleElement.RecordElement.FiscalYear.ToString(),
        Module.Fields["FK21905"].FieldEdit(1));
    }
  }

  // Rule 18 05 10E: "Previous Live Births" cannot be greater than 11.
  public class SDS_PreviousLiveBirths_18_05_10_E : cEdit
  {
    public SDS_PreviousLiveBirths_18_05_10_E(IModule module, bool externalOccurrence) : base(module, "18 05 10E", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The rule code carries an E suffix while its neighbours use D. The class passes the code
      // through unchanged and relies on the factory method for the limit of 11.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousLiveBirths_18_05_10_E(messages, Module.ModuleElement.RecordElement.FiscalYear.ToString(),
        Module.Fields["FK21906"].FieldEdit(1));
    }
  }

  // Rule 18 06 05F: "Gestational Age" cannot be 00 weeks, less than 22 weeks, or greater than 45 weeks.
  public class SDS_GestationalAge_18_06_05_F : cEdit
  {
    public SDS_GestationalAge_18_06_05_F(IModule module, bool externalOccurrence) : base(module, "18 06 05F", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The 00, 22 and 45 week bounds belong to GestationalAge_18_06_05_F. This class supplies
      // only the field and the year.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_18_06_05_F(messages, Module.ModuleElement.RecordElement.FiscalYear.ToString(),
        Module.Fields["FK21907"].FieldEdit(1));
    }
  }

  // Rule 18 07 10F: "Delivery Time" cannot be greater than 2359, or including :59 secs.
  public class SDS_DeliveryTime_18_07_10_F : cEdit
  {
    public SDS_DeliveryTime_18_07_10_F(IModule module, bool externalOccurrence) : base(module, "18 07 10F", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // Only FK21909 is passed, so the time check sees no other field from this class.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryTime_18_07_10_F(messages, Module.ModuleElement.RecordElement.FiscalYear.ToString(),
        Module.Fields["FK21909"].FieldEdit(1));
    }
  }

  // Rule 18 08 10F: "Date of Menses" cannot exceed 365 days from "Deliver Date".
  public class SDS_DateOfMenses_18_08_10_F : cEdit
  {
    public SDS_DateOfMenses_18_08_10_F(IModule module, bool externalOccurrence) : base(module, "18 08 10F", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The rule compares against the delivery date, but only FK21910 is passed here. Any delivery
      // date must come from elsewhere in the called method.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateOfMenses_18_08_10_F(messages, Module.ModuleElement.RecordElement.FiscalYear.ToString(),
        Module.Fields["FK21910"].FieldEdit(1));
    }
  }

  // Rule 18 09 10E: "Was Baby Breastfed" if present must be Y or N.
  public class SDS_Breastfeeding_18_09_10_E : cEdit
  {
    public SDS_Breastfeeding_18_09_10_E(IModule module, bool externalOccurrence) : base(module, "18 09 10E", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
      // The Y or N test belongs to the factory method. This class forwards FK21911 exactly as the
      // other edits forward their fields.
      DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Breastfeeding_18_09_10_E(messages, Module.ModuleElement.RecordElement.FiscalYear.ToString(),
        Module.Fields["FK21911"].FieldEdit(1));
    }
  }
}

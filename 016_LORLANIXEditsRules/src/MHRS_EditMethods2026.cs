/*
 * Overrides a set of MHRS edit rules for 2026 and inherits every other rule from the 2024 rule
 * set. Each rule reads coded field elements from the module by field key and tests their
 * ValidateValue strings. On a hit it raises the rule's message through messages.Create, listing
 * the fields involved; otherwise it records the rule key as not applicable. Several rules first
 * return without recording anything when the module is neither an admission nor a short-stay
 * module, or when IsValidYearForElement2026 rejects it. The diagnosis rule shares one private
 * helper between its single-occurrence and all-occurrence paths.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.EditsRules.MHRS;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
  public class MHRS_EditMethods2026 : MHRS_EditMethods2024
  {
    public MHRS_EditMethods2026() : base()
    {
    }

    /// <summary>
    /// Flags a non-empty sex-at-birth value outside the allowed codes; an empty value counts as not
    /// applicable. For example "X" raises BB1a_ValidValues, because this set holds IX but not X.
    /// </summary>
    public override void SexAtBirth_BB1a_ValidValues(IMessages messages, IModule module)
    {
      eModuleID moduleID = module.ModuleElement.ModuleID;
      // Modules of any other type leave without a message or a not-applicable key, so the rule
      // stays silent for them; the same guard recurs in the methods below.
      if (!MHRS_BaseModuleMethods.IsAdmission(moduleID) && !MHRS_BaseModuleMethods.IsShortStay(moduleID))
        return;
      HashSet<string> stringSet = new HashSet<string>() { "M", "F", "IX", "IND", "ASKD", "ASKU", "UNK" };
      IFieldElement fieldElement = module.GetFieldElement("FK300302");
      // HashSet uses the default case-sensitive string comparer, so "m" is rejected even though
      // "M" is allowed.
      if (fieldElement.ValidateValue.Length > 0 && !stringSet.Contains(fieldElement.ValidateValue))
        messages.Create("BB1a_ValidValues", new IFieldElement[1]
        {
          fieldElement
        });
      else
        messages.AddNotApplicableMessageKey("BB1a_ValidValues");
    }

    /// <summary>
    /// Same pattern as the sex-at-birth rule but with its own code set: "X" passes here, while "F"
    /// raises BB1b_ValidValues.
    /// </summary>
    public override void GenderIdentity_BB1b_ValidValues(IMessages messages, IModule module)
    {
      eModuleID moduleID = module.ModuleElement.ModuleID;
      if (!MHRS_BaseModuleMethods.IsAdmission(moduleID) && !MHRS_BaseModuleMethods.IsShortStay(moduleID))
        return;
      HashSet<string> stringSet = new HashSet<string>() { "M", "W", "X", "ASKD", "NASK", "ASKU", "UNK" };
      IFieldElement fieldElement = module.GetFieldElement("FK300331");
      if (fieldElement.ValidateValue.Length > 0 && !stringSet.Contains(fieldElement.ValidateValue))
        messages.Create("BB1b_ValidValues", new IFieldElement[1]
        {
          fieldElement
        });
      else
        messages.AddNotApplicableMessageKey("BB1b_ValidValues");
    }

    /// <summary>
    /// Raises BB7_00960 when at least one of the first three fields and at least one of the last
    /// three equals "1". For example FK300324 = "1" with FK300333 = "1" raises it, while "1" in the
    /// first group alone is not applicable.
    /// </summary>
    public override void IndigenousIdentity_BB7_00960(IMessages messages, IModule module)
    {
      // The year check runs before the module-type check, and both return silently.
      if (!cMHRS_Methods.IsValidYearForElement2026(module))
        return;
      eModuleID moduleID = module.ModuleElement.ModuleID;
      if (!MHRS_BaseModuleMethods.IsAdmission(moduleID) && !MHRS_BaseModuleMethods.IsShortStay(moduleID))
        return;
      IFieldElement fieldElement1 = module.GetFieldElement("FK300324");
      IFieldElement fieldElement2 = module.GetFieldElement("FK300325");
      IFieldElement fieldElement3 = module.GetFieldElement("FK300326");
      IFieldElement fieldElement4 = module.GetFieldElement("FK300332");
      IFieldElement fieldElement5 = module.GetFieldElement("FK300333");
      IFieldElement fieldElement6 = module.GetFieldElement("FK300334");
      bool flag1 = fieldElement1.ValidateValue == "1" || fieldElement2.ValidateValue == "1" || fieldElement3.ValidateValue == "1";
      bool flag2 = fieldElement4.ValidateValue == "1" || fieldElement5.ValidateValue == "1" || fieldElement6.ValidateValue == "1";
      if (flag1 & flag2)
        messages.Create("BB7_00960", new IFieldElement[6]
        {
          fieldElement1,
          fieldElement2,
          fieldElement3,
          fieldElement4,
          fieldElement5,
          fieldElement6
        });
      else
        messages.AddNotApplicableMessageKey("BB7_00960");
    }

    /// <summary>
    /// Counts how many of the three fields equal "1" and raises BB7_00961 when more than one does.
    /// For example "1", "1", "0" sums to 2 and raises it; "1", "0", "" sums to 1 and is not
    /// applicable.
    /// </summary>
    public override void IndigenousIdentity_BB7_00961(IMessages messages, IModule module)
    {
      if (!cMHRS_Methods.IsValidYearForElement2026(module))
        return;
      eModuleID moduleID = module.ModuleElement.ModuleID;
      // && binds tighter than ||, so the method returns for a non-admission, non-short-stay module
      // or for an empty FK300601; the ?. lets a missing FK300601 element return instead of
      // throwing.
      if (!MHRS_BaseModuleMethods.IsAdmission(moduleID) && !MHRS_BaseModuleMethods.IsShortStay(moduleID) || string.IsNullOrEmpty(module.GetFieldElement("FK300601")?.ValidateValue))
        return;
      IFieldElement fieldElement1 = module.GetFieldElement("FK300332");
      IFieldElement fieldElement2 = module.GetFieldElement("FK300333");
      IFieldElement fieldElement3 = module.GetFieldElement("FK300334");
      if ((fieldElement1.ValidateValue == "1" ? 1 : 0) + (fieldElement2.ValidateValue == "1" ? 1 : 0) + (fieldElement3.ValidateValue == "1" ? 1 : 0) > 1)
        messages.Create("BB7_00961", new IFieldElement[3]
        {
          fieldElement1,
          fieldElement2,
          fieldElement3
        });
      else
        messages.AddNotApplicableMessageKey("BB7_00961");
    }

    /// <summary>
    /// Same two-group test as BB7_00960, with nine fields in the first group and three in the
    /// second; any "1" in each group raises BB8_00962 and lists all twelve fields.
    /// </summary>
    public override void RacializedGroup_BB8_00962(IMessages messages, IModule module)
    {
      if (!cMHRS_Methods.IsValidYearForElement2026(module))
        return;
      eModuleID moduleID = module.ModuleElement.ModuleID;
      if (!MHRS_BaseModuleMethods.IsAdmission(moduleID) && !MHRS_BaseModuleMethods.IsShortStay(moduleID))
        return;
      IFieldElement fieldElement1 = module.GetFieldElement("FK300335");
      IFieldElement fieldElement2 = module.GetFieldElement("FK300336");
      IFieldElement fieldElement3 = module.GetFieldElement("FK300337");
      IFieldElement fieldElement4 = module.GetFieldElement("FK300338");
      IFieldElement fieldElement5 = module.GetFieldElement("FK300339");
      IFieldElement fieldElement6 = module.GetFieldElement("FK300340");
      IFieldElement fieldElement7 = module.GetFieldElement("FK300341");
      IFieldElement fieldElement8 = module.GetFieldElement("FK300342");
      IFieldElement fieldElement9 = module.GetFieldElement("FK300343");
      IFieldElement fieldElement10 = module.GetFieldElement("FK300344");
      IFieldElement fieldElement11 = module.GetFieldElement("FK300345");
      IFieldElement fieldElement12 = module.GetFieldElement("FK300346");
      bool flag1 = fieldElement1.ValidateValue == "1" || fieldElement2.ValidateValue == "1" || fieldElement3.ValidateValue == "1" || fieldElement4.ValidateValue == "1" || fieldElement5.ValidateValue == "1" || fieldElement6.ValidateValue == "1" || fieldElement7.ValidateValue == "1" || fieldElement8.ValidateValue == "1" || fieldElement9.ValidateValue == "1";
      bool flag2 = fieldElement10.ValidateValue == "1" || fieldElement11.ValidateValue == "1" || fieldElement12.ValidateValue == "1";
      if (flag1 & flag2)
        messages.Create("BB8_00962", new IFieldElement[12]
        {
          fieldElement1,
          fieldElement2,
          fieldElement3,
          fieldElement4,
          fieldElement5,
          fieldElement6,
          fieldElement7,
          fieldElement8,
          fieldElement9,
          fieldElement10,
          fieldElement11,
          fieldElement12
        });
      else
        messages.AddNotApplicableMessageKey("BB8_00962");
    }

    /// <summary>
    /// Mutual-exclusion count over FK300344–FK300346 like BB7_00961, but without the FK300601
    /// guard; two or more "1" values raise BB8_00963.
    /// </summary>
    public override void RacializedGroup_BB8_00963(IMessages messages, IModule module)
    {
      if (!cMHRS_Methods.IsValidYearForElement2026(module))
        return;
      eModuleID moduleID = module.ModuleElement.ModuleID;
      if (!MHRS_BaseModuleMethods.IsAdmission(moduleID) && !MHRS_BaseModuleMethods.IsShortStay(moduleID))
        return;
      IFieldElement fieldElement1 = module.GetFieldElement("FK300344");
      IFieldElement fieldElement2 = module.GetFieldElement("FK300345");
      IFieldElement fieldElement3 = module.GetFieldElement("FK300346");
      if ((fieldElement1.ValidateValue == "1" ? 1 : 0) + (fieldElement2.ValidateValue == "1" ? 1 : 0) + (fieldElement3.ValidateValue == "1" ? 1 : 0) > 1)
        messages.Create("BB8_00963", new IFieldElement[3]
        {
          fieldElement1,
          fieldElement2,
          fieldElement3
        });
      else
        messages.AddNotApplicableMessageKey("BB8_00963");
    }

    /// <summary>
    /// The empty body replaces the inherited rule, so for this year it neither raises a message nor
    /// records a not-applicable key.
    /// </summary>
    public override void OtherMedicalDiagnoses_I11_BB1_001221(
      IMessages messages,
      IModule module,
      int occurrenceNumber)
    {
    }

    /// <summary>
    /// A positive occurrenceNumber checks that one occurrence, zero checks every occurrence, and a
    /// negative number does nothing.
    /// </summary>
    public override void OtherMedicalDiagnoses_I11_BB1a_001221(
      IMessages messages,
      IModule module,
      int occurrenceNumber)
    {
      if (occurrenceNumber > 0)
      {
        this.CheckOtherMedicalDiagnoses_I11_BB1a_001221(messages, module, module.GetFieldElement("FK301494", occurrenceNumber));
      }
      else
      {
        if (occurrenceNumber != 0)
          return;
        foreach (IFieldElement fieldElement in module.Fields["FK301494"].FieldElements)
        {
          // Stops at the first occurrence that raises, so at most one BB1a_001221 message comes
          // from a module; each occurrence checked before it adds the not-applicable key.
          if (this.CheckOtherMedicalDiagnoses_I11_BB1a_001221(messages, module, fieldElement))
            break;
        }
      }
    }

    /// <summary>
    /// Returns true when it raised the message, which tells the caller's loop to stop.
    /// </summary>
    private bool CheckOtherMedicalDiagnoses_I11_BB1a_001221(
      IMessages messages,
      IModule module,
      IFieldElement othDiagnosis)
    {
      string diagnosisGender = "";
      // A null occurrence is treated as an empty value and falls through to not applicable.
      string leftValue = othDiagnosis == null ? "" : othDiagnosis.ValidateValue;
      IFieldElement fieldElement = module.GetFieldElement("FK300302");
      string fieldValidValue = cCommonMethods.GetFieldValidValue(fieldElement);
      if (leftValue.Length > 0)
      {
        // The ICD-10 lookup is keyed by the record id parsed from SystemValue, not by the
        // displayed ValidateValue.
        int recordID = cCommonMethods.ParseInteger(othDiagnosis.SystemValue);
        LookUpICDDiagnosis10Row diagnosis10Row = CachedLookUps.GetInstance().LookUpICDDiagnosis10Table.FindByRecordId(recordID);
        // An unknown record id leaves diagnosisGender empty, so neither sex condition can hold and the rule
        // falls through to not-applicable.
        if (diagnosis10Row != null)
          diagnosisGender = diagnosis10Row.Gender;
        // A diagnosis gender of "N" conflicts unless sex at birth is M, IX or IND, and "G"
        // conflicts unless it is F, IX or IND. For example "G" with sex "M" raises the message,
        // while "G" with "IX" does not. An empty sex value matches none of the allowed codes, so
        // it raises for either gender.
        if (diagnosisGender == "N" && fieldValidValue != "M" && fieldValidValue != "IX" && fieldValidValue != "IND" || diagnosisGender == "G" && fieldValidValue != "F" && fieldValidValue != "IX" && fieldValidValue != "IND")
        {
          messages.Create("BB1a_001221", new IFieldElement[2]
          {
            fieldElement,
            othDiagnosis
          });
          return true;
        }
      }
      messages.AddNotApplicableMessageKey("BB1a_001221");
      return false;
    }

    /// <summary>
    /// Raises CC2f_001561 when FK302260 is "4" and neither FK300407 nor FK300409 is "1"; Create
    /// receives both a year-suffixed key and the base rule key.
    /// </summary>
    public override void ReasonAdmit_CC2f_001561(IMessages messages, IModule module)
    {
      eModuleID moduleID = module.ModuleElement.ModuleID;
      if (!MHRS_BaseModuleMethods.IsAdmission(moduleID) && !MHRS_BaseModuleMethods.IsShortStay(moduleID))
        return;
      IFieldElement fieldElement1 = module.GetFieldElement("FK302260");
      IFieldElement fieldElement2 = module.GetFieldElement("FK300407");
      IFieldElement fieldElement3 = module.GetFieldElement("FK300409");
      if (fieldElement1.ValidateValue == "4" && !(fieldElement2.ValidateValue == "1") && !(fieldElement3.ValidateValue == "1"))
        messages.Create("CC2f_001561_2026", "CC2f_001561", "", 0, new IFieldElement[3]
        {
          fieldElement1,
          fieldElement2,
          fieldElement3
        });
      else
        messages.AddNotApplicableMessageKey("CC2f_001561");
    }

    /// <summary>
    /// Has no module-type guard. Raises when FK302260 is "4" and both FK300611 and FK300612 are
    /// exactly "0"; a blank counts as not "0", so it is not applicable.
    /// </summary>
    public override void PoliceIntervention_A5aA5b_001640(IMessages messages, IModule module)
    {
      IFieldElement fieldElement1 = module.GetFieldElement("FK302260");
      IFieldElement fieldElement2 = module.GetFieldElement("FK300611");
      IFieldElement fieldElement3 = module.GetFieldElement("FK300612");
      if (fieldElement1.ValidateValue == "4" && fieldElement2.ValidateValue == "0" && fieldElement3.ValidateValue == "0")
        messages.Create("A5_001640_2026", "A5_001640", "", 0, new IFieldElement[3]
        {
          fieldElement2,
          fieldElement3,
          fieldElement1
        });
      else
        messages.AddNotApplicableMessageKey("A5_001640");
    }

    /// <summary>
    /// Raises when FK300604 is "5" but FK302260 is not "4"; the length test adds nothing beyond the
    /// equality check.
    /// </summary>
    public override void Current_Patient_Type_001651(IMessages messages, IModule module)
    {
      IFieldElement fieldElement1 = module.GetFieldElement("FK302260");
      IFieldElement fieldElement2 = module.GetFieldElement("FK300604");
      if (fieldElement2.ValidateValue.Length > 0 && fieldElement2.ValidateValue == "5" && fieldElement1.ValidateValue != "4")
        messages.Create("CPT_001651_2026", "CPT_001651", "", 0, new IFieldElement[2]
        {
          fieldElement1,
          fieldElement2
        });
      else
        messages.AddNotApplicableMessageKey("CPT_001651");
    }

    /// <summary>
    /// Mirror of Current_Patient_Type_001651: FK302260 = "4" without FK300604 = "5" raises
    /// A3a_001600. Together the two rules flag a record where one of these values appears without
    /// the other.
    /// </summary>
    public override void AssessmentStatus_A3b_001600(IMessages messages, IModule module)
    {
      IFieldElement fieldElement1 = module.GetFieldElement("FK302260");
      IFieldElement fieldElement2 = module.GetFieldElement("FK300604");
      if (fieldElement1.ValidateValue == "4" && fieldElement2.ValidateValue != "5")
        messages.Create("A3a_001600_2026", "A3a_001600", "", 0, new IFieldElement[2]
        {
          fieldElement1,
          fieldElement2
        });
      else
        messages.AddNotApplicableMessageKey("A3a_001600");
    }
  }
}

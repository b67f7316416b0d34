/*
 * Holds validation rules that read fields from a module by key, test a condition on them, and then
 * either create a message naming the involved fields or register the message key as not
 * applicable. Most rules first require the record's NursingRecordType to be "DA", and one also
 * accepts "AA". Several rules also skip interim modules. Those early returns record neither a
 * message nor a not-applicable key. Paired public rules pass their own field and key to shared
 * private checks, and small predicates compare a module ID with one eModuleID value.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using static LORLANIX.Common.cCommonMethods;
using System.Collections.Generic;
using System;
using LORLANIX.DataAccess.Cache.LookUps;
using System.Linq;

namespace LORLANIX.EditsRules;

public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
{
   /// <summary>
   /// Raises 003000 when a primary reason for waiting (FK100913) is filled but the discharge-began
   /// date (FK100912) is empty, or DateDiffCompare of that date against the surgery date (FK100905)
   /// returns 0. For example, reason "05" with an empty FK100912 gives the message, while an empty
   /// reason is always not applicable.
   /// </summary>
   public override void PrimaryReasonWaiting_90A_003000(IMessages messages, IModule module)
   {
      string nursingRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.NursingRecordType];
      if (nursingRecordType != "DA")
         return;

      // Interim modules leave this rule without any result, not even a not-applicable key.
      if (IsInterim(module.ModuleElement.ModuleID))
         return;

      IFieldElement dateToSurgery = module.GetFieldElement("FK100905", 1);
      IFieldElement dateDischargeBegan = module.GetFieldElement("FK100912", 1);
      IFieldElement reasonForWaiting = module.GetFieldElement("FK100913", 1);
      string dateToSurgeryValue = GetFieldValidValue(dateToSurgery);
      string dateDischargeBeganValue = GetFieldValidValue(dateDischargeBegan);
      string reasonForWaitingValue = GetFieldValidValue(reasonForWaiting);
      if (reasonForWaitingValue.Length > 0)
      {
         // The empty check short-circuits, so DateDiffCompare is only called when a
         // discharge-began date exists.
         if (dateDischargeBeganValue.Length == 0 || (cCommonMethods.DateDiffCompare(dateDischargeBeganValue, dateToSurgeryValue) == 0))
         {
            // The reason field comes first, followed by the two dates it was compared against; the
            // early return stops the not-applicable key from also being added.
            messages.Create("003000", 
                            reasonForWaiting, 
                            dateDischargeBegan, 
                            dateToSurgery);               
            return;
         }
      }

      messages.AddNotApplicableMessageKey("003000");
   }
   
   /// <summary>
   /// Uses the same shared check as SecondaryReasonWaiting_90B_000020, differing only in the field
   /// (FK100913 here) and the key passed.
   /// </summary>
   public override void PrimaryReasonWaiting_90A_000020(IMessages messages, IModule module)
   {
      IFieldElement reasonWaiting = module.GetFieldElement("FK100913", 1);
      CheckIsValidReasonForWaiting_000020(messages, module, "90A_000020", reasonWaiting);
   }

   /// <summary>
   /// Shared by the primary and secondary reason rules. Only DA records are checked, and a filled
   /// value with no matching row in lookup list 100913 is reported. The interim state of the module
   /// is not considered here.
   /// </summary>
   private static void CheckIsValidReasonForWaiting_000020(IMessages messages, IModule module, string msgKey, IFieldElement reasonWaiting)
   {
      string nursingRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.NursingRecordType];
      if(nursingRecordType != "DA")
         return;

      // ValidateValue is used directly rather than GetFieldValidValue, and its Length is read
      // below, so it must not be null.
      string fieldValue = reasonWaiting.ValidateValue;
      // The lookup takes the first code under list 100913 that equals the field's value and whose
      // ValidTo is not blank. A null result means no such row exists, and only then
      // can a filled field raise the message.
      string validateCode = CachedLookUps.GetInstance().MainLookUpTable.Rows.WhereEquals(r => r.LookUpId.ToString(), "100913")
            .Where(r => r.ValidateCode == fieldValue)
            .Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
            .Select(r => r.ValidateCode)
            .FirstOrDefault();
      // An empty field never raises the message, even though the lookup also returns null for it.
      // The message id "90_000020" is shared by both callers, and msgKey tells them apart.
      if (fieldValue.Length > 0 && (validateCode == null))
         messages.Create("90_000020", msgKey, reasonWaiting.FieldDetail.UserHeader + ": ", 0, reasonWaiting);
      else
        messages.AddNotApplicableMessageKey(msgKey);
   }

   /// <summary>
   /// Raises 003010 when a secondary reason (FK100914) is given without a primary reason
   /// (FK100913). Both empty, or both filled, is not applicable.
   /// </summary>
   public override void SecondaryReasonWaiting_90B_003010(IMessages messages, IModule module)
   {
      string nursingRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.NursingRecordType];
      if(nursingRecordType != "DA")
         return;

      if (IsInterim(module.ModuleElement.ModuleID))  // These DS editing rules do not apply to Interim records.
         return;

      IFieldElement reasonForWaiting = module.GetFieldElement("FK100913", 1);
      IFieldElement reasonForWaiting2 = module.GetFieldElement("FK100914", 1);
      string reasonForWaitingValue = GetFieldValidValue(reasonForWaiting);
      string reasonForWaitingValue2 = GetFieldValidValue(reasonForWaiting2);
      if (reasonForWaitingValue2.Length > 0)
      {
         if (reasonForWaitingValue.Length == 0)
         {
            // The secondary field is listed first because it is the one whose presence triggered
            // the rule.
            messages.Create("003010", reasonForWaiting2, reasonForWaiting);
            return;
         }
      }
      messages.AddNotApplicableMessageKey("003010");
   }

   /// <summary>
   /// Raises 003020 when a secondary reason exists while the primary value equals "-70" exactly.
   /// Any other primary value, including empty, is not applicable.
   /// </summary>
   public override void SecondaryReasonWaiting_90B_003020(IMessages messages, IModule module)
   {
      string nursingRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.NursingRecordType];
      if(nursingRecordType != "DA")
         return;

      if (IsInterim(module.ModuleElement.ModuleID))  // These DS editing rules do not apply to Interim records.
         return;

      IFieldElement reasonForWaiting = module.GetFieldElement("FK100913", 1);
      IFieldElement reasonForWaiting2 = module.GetFieldElement("FK100914", 1);
      string reasonForWaitingValue = GetFieldValidValue(reasonForWaiting);
      string reasonForWaitingValue2 = GetFieldValidValue(reasonForWaiting2);
      if (reasonForWaitingValue2.Length > 0)
      {
         if (reasonForWaitingValue == "-70")
         {
            messages.Create("003020", reasonForWaiting2, reasonForWaiting);
            return;
         }
      }
      messages.AddNotApplicableMessageKey("003020");
   }

   /// <summary>
   /// Raises 003030 when both reasons are filled and equal. For example, "12" and "12" gives the
   /// message, while two empty values do not. Unlike 003010 and 003020, this rule has no interim
   /// check, so interim DA modules are also evaluated.
   /// </summary>
   public override void SecondaryReasonWaiting_90B_003030(IMessages messages, IModule module)
   {
      string nursingRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.NursingRecordType];
      if(nursingRecordType != "DA")
         return;

      IFieldElement reasonForWaiting = module.GetFieldElement("FK100913", 1);
      IFieldElement reasonForWaiting2 = module.GetFieldElement("FK100914", 1);
      string reasonForWaitingValue = reasonForWaiting.ValidateValue;
      string reasonForWaitingValue2 = reasonForWaiting2.ValidateValue;
      if (reasonForWaitingValue2.Length > 0 && reasonForWaitingValue.Length > 0 && (reasonForWaitingValue2 == reasonForWaitingValue))
      {
         messages.Create("003030", reasonForWaiting2, reasonForWaiting);
         return;
      }
      messages.AddNotApplicableMessageKey("003030");
   }

   /// <summary>
   /// Applies the shared reason-code check to the secondary reason field FK100914 under key
   /// 90B_000020.
   /// </summary>
   public override void SecondaryReasonWaiting_90B_000020(IMessages messages, IModule module)
   {
      IFieldElement reasonWaiting = module.GetFieldElement("FK100914", 1);
      CheckIsValidReasonForWaiting_000020(messages, module, "90B_000020", reasonWaiting);
   }

   /// <summary>
   /// Each of the six therapist rules passes one field, FK101302 through FK101307 in order, to
   /// CheckRehabilitationTime_91_000020 with its own key, 91A through 91F.
   /// </summary>
   public override void OccupationalTherapist_91A_000020(IMessages messages, IModule module)
   {
      IFieldElement RehabilitationTime = module.GetFieldElement("FK101302", 1);
      CheckRehabilitationTime_91_000020(messages, module, "91A_000020", RehabilitationTime);
   }

   public override void Physiotherapist_91B_000020(IMessages messages, IModule module)
   {
      IFieldElement RehabilitationTime = module.GetFieldElement("FK101303", 1);
      CheckRehabilitationTime_91_000020(messages, module, "91B_000020", RehabilitationTime);
   }

   public override void Pathologist_91C_000020(IMessages messages, IModule module)
   {
      IFieldElement RehabilitationTime = module.GetFieldElement("FK101304", 1);
      CheckRehabilitationTime_91_000020(messages, module, "91C_000020", RehabilitationTime);
   }

   public override void TherapistAssistant_91D_000020(IMessages messages, IModule module)
   {
      IFieldElement RehabilitationTime = module.GetFieldElement("FK101305", 1);
      CheckRehabilitationTime_91_000020(messages, module, "91D_000020", RehabilitationTime);
   }

   public override void PhysiotherapistAssistant_91E_000020(IMessages messages, IModule module)
   {
       IFieldElement RehabilitationTime = module.GetFieldElement("FK101306", 1);
       CheckRehabilitationTime_91_000020(messages, module, "91E_000020", RehabilitationTime);
   }

   public override void CommunicativeAssistant_91F_000020(IMessages messages, IModule module)
   {
       IFieldElement RehabilitationTime = module.GetFieldElement("FK101307", 1);
       CheckRehabilitationTime_91_000020(messages, module, "91F_000020", RehabilitationTime);
   }

   /// <summary>
   /// Runs for every record type. It raises 004000 when the SubString(…, 0, 3) prefix of the
   /// primary diagnosis is "S72" and that of the admission classification is "085".
   /// </summary>
   public override void RehabilitationClientGroup_34_004000(IMessages messages, IModule module)
   {
      IFieldElement primaryDiagnosis = module.GetFieldElement("FK101504", 1);
      IFieldElement reasonForAdmission = module.GetFieldElement("FK101402", 1);
      string primaryDiagnosisValue = primaryDiagnosis.ValidateValue;
      string reasonForAdmissionValue = reasonForAdmission.ValidateValue;
      if ((cCommonMethods.SubString(primaryDiagnosisValue, 0, 3) == "S72") && (cCommonMethods.SubString(reasonForAdmissionValue, 0, 3) == "085"))
          messages.Create("004000", primaryDiagnosis, reasonForAdmission);
      else
         messages.AddNotApplicableMessageKey("004000");
   }

   /// <summary>
   /// Both outcomes are reported under key 015000. No message is possible unless both values are
   /// non-empty.
   /// </summary>
   public override void RehabilitationClientGroup_34_010500(IMessages messages, IModule module)
   {
      IFieldElement primaryDiagnosis = module.GetFieldElement("FK101504", 1);
      IFieldElement releaseAndAdmissionClassification = module.GetFieldElement("FK101402", 1);
      string primaryDiagnosisValue = primaryDiagnosis.ValidateValue;
      string releaseAndAdmissionClassificationValue = releaseAndAdmissionClassification.ValidateValue;
      bool errorFound = false;
      if ((!string.IsNullOrEmpty(primaryDiagnosisValue)) && (!string.IsNullOrEmpty(releaseAndAdmissionClassificationValue)))
      {
         // The else-if chain tests the diagnosis prefixes I60, I61 and I62 in turn. I60 pairs with
         // "021", I61 with "021" or "022", and I62 with the two-character prefix "01". For
         // example, "I619" with "0221" sets the error.
         if ((cCommonMethods.SubString(primaryDiagnosisValue, 0, 3) == "I60") && (cCommonMethods.SubString(releaseAndAdmissionClassificationValue, 0, 3) == "021"))
            errorFound = true;
         else if (cCommonMethods.SubString(primaryDiagnosisValue, 0, 3) == "I61")
         {
            if ((cCommonMethods.SubString(releaseAndAdmissionClassificationValue, 0, 3) == "021") || (cCommonMethods.SubString(releaseAndAdmissionClassificationValue, 0, 3) == "022"))
               errorFound = true;
         }
         else if ((cCommonMethods.SubString(primaryDiagnosisValue, 0, 3) == "I62") && (cCommonMethods.SubString(releaseAndAdmissionClassificationValue, 0, 2) == "01"))
            errorFound = true;
      }
      if (errorFound)
         messages.Create("015000", primaryDiagnosis, releaseAndAdmissionClassification);
      else
         messages.AddNotApplicableMessageKey("015000");
   }


    /// <summary>
    /// Applies to AA and DA records; any other type returns without a result.
    /// </summary>
    public override void DiagnosticConditionCode_80_005000(IMessages messages, IModule module)
    {
        string msgKey = "005000";
        string nursingRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.NursingRecordType];
        if (nursingRecordType != "AA" && nursingRecordType != "DA")
            return;

        IFieldElement primary = module.GetFieldElement("FK101504", 1);
        IFieldElement actgStay = module.GetFieldElement("FK101402", 1);
        string primaryValue = primary.ValidateValue;
        string actgStayValue = actgStay.ValidateValue;
        bool errorFound = false;
        // Each test below is a separate if rather than else-if, so any one match sets errorFound
        // and later tests cannot clear it.
        if (!string.IsNullOrEmpty(primaryValue) && !string.IsNullOrEmpty(actgStayValue))
        {
            if (cCommonMethods.SubString(primaryValue, 0, 3) == "G81" && cCommonMethods.SubString(actgStayValue, 0, 2) == "01")
                errorFound = true;
            if (cCommonMethods.SubString(primaryValue, 0, 3) == "G82")
            {
                if (cCommonMethods.SubString(actgStayValue, 0, 3) == "041" || cCommonMethods.SubString(actgStayValue, 0, 3) == "042")
                    errorFound = true;
            }
            // Four-character diagnosis prefixes such as R296 and Z966 are compared here, so
            // "R2968" with "0831" matches through the code list.
            if (cCommonMethods.SubString(primaryValue, 0, 4) == "R296")
            {
                var codes = new List<string> { "081", "082", "083", "084" };
                if (codes.Contains(cCommonMethods.SubString(actgStayValue, 0, 3)))
                    errorFound = true;
            }
            if (cCommonMethods.SubString(primaryValue, 0, 3) == "Z89" && cCommonMethods.SubString(actgStayValue, 0, 2) == "05")
                errorFound = true;
            if (cCommonMethods.SubString(primaryValue, 0, 4) == "Z966" && cCommonMethods.SubString(actgStayValue, 0, 2) == "08")
                errorFound = true;
        }

        // Only the primary diagnosis field is attached to the message, even though both fields
        // decide it.
        if (errorFound)
            messages.Create(msgKey, primary);
        else
            messages.AddNotApplicableMessageKey(msgKey);
   }

      /// <summary>
      /// Each predicate returns true only when the ID equals its single eModuleID value.
      /// </summary>
      private static bool IsAdmission(eModuleID AppID)
    {
        if (AppID == eModuleID.CurrentVALREFEN_Admit)
            return true;
        return false;
    }

    private static bool IsDischargeOnly(eModuleID AppID)
    {
        if (AppID == eModuleID.CurrentVALREFEN_Disch)
            return true;
        return false;
    }
   private static bool IsDischarge(eModuleID AppID)
    {
        if (AppID == eModuleID.CurrentVALREFEN_Disch)
            return true;
        return false;
    }

    /// <summary>
    /// Called by the 003000, 003010 and 003020 rules to skip interim modules.
    /// </summary>
    private static bool IsInterim(eModuleID AppID)
    {
        if (AppID == eModuleID.CurrentVALREFEN_Interim)
            return true;
        return false;
    }

    private static bool IsFollowUp(eModuleID AppID)
    {
        if (AppID == eModuleID.CurrentVALREFEN_Follow)
            return true;
        return false;
    }
    private static bool IsPost(eModuleID AppID)
    {
        if (AppID == eModuleID.CurrentVALREFEN_Post)
            return true;
        return false;
    }

    private static bool IsFollowUpOnly(eModuleID AppID)
    {
        if (AppID == eModuleID.CurrentVALREFEN_Follow)
            return true;
        return false;
    }
}

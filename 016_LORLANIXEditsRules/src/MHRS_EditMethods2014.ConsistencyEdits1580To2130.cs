/*
 * Checks one submitted assessment record against a set of cross-field consistency rules. Each
 * override reads coded values from the module by field key and compares them as exact strings. A
 * rule ends in one of three ways: it adds an Error message with the involved fields attached to
 * the shared IMessages collection, it registers its rule key through AddNotApplicableMessageKey,
 * or, for records outside its record type or module scope, it records nothing. No rule reads
 * another's result, so they need no call order, and the messages collection is their only shared
 * state. Several rules form pairs that check opposite directions of one requirement, such as A3a
 * with A3b, Q5 with A3b and the X8a, X8b and X8c chain.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using System;
using System.Linq;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace LORLANIX.EditsRules
{
    public partial class MHRS_EditMethods2014 : MHRS_EditMethodsBase
    {
        #region Validation Methods

        #region "W" Edits 
        #region 0 Reportable

        /// <summary>
        /// Requires A3a to be 5 whenever A3b is 5, but only on records whose record type setting is
        /// "A" or "S". For any other record type the outer test fails and neither an error nor a
        /// not-applicable key is recorded. AssessmentStatus_A3b_001590 checks the reverse
        /// direction, so together the two rules make A3a = 5 and A3b = 5 hold together or not at
        /// all.
        /// </summary>
        public override void AdmitStatus_A3a_001580(IMessages messages, IModule module)
        {
            // The record type comes from the record settings rather than from a field, so it
            // decides whether the rule applies before any field value is looked at.
            string serviceType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType]; //service Type

            IFieldElement A3a = module.GetFieldElement("FK300603");
            IFieldElement A3b = module.GetFieldElement("FK300604");
            // Record types are compared as exact strings, so "A" matches but "a" or " A" do not.
            if (serviceType == "A" || serviceType == "S")
            {
                // Example: A3b "5" with A3a "2" raises the error. A3b "5" with A3a "5", or A3b "3"
                // with any A3a, records the key instead.
                if (A3b.ValidateValue == "5" && A3a.ValidateValue != "5")
                {
                    IMessage cmessage;
                    string sMessageKey;

                    sMessageKey = "A3a_001580";
                    cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid A3a Status at Time of Admission. A3a must = 5 when A3b Status at Time of Assessment = 5.");
                    // Both fields are attached so the message can point at each disagreeing value,
                    // with the judged field A3a listed first.
                    cmessage.MessageFields.Include(new cMessageField(A3a));
                    cmessage.MessageFields.Include(new cMessageField(A3b));
                  
                    messages.Include(cmessage);
                }
                else
                {
                    // Recording the key here separates a passing check from the other record
                    // types, for which nothing is recorded at all.
                    messages.AddNotApplicableMessageKey("A3a_001580");
                }
            }


        }


        #endregion


        #region 100 Logical Consistency

        /// <summary>
        /// Mirror of AdmitStatus_A3a_001580. It flags A3a = 5 when A3b is anything else, including
        /// blank, on "A" and "S" records only. The same key literal is used in both branches, so
        /// the error and the passing outcome are reported under one identifier.
        /// </summary>
        public override void AssessmentStatus_A3b_001590(IMessages messages, IModule module)
        {
            string serviceType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType]; //service Type

            IFieldElement A3a = module.GetFieldElement("FK300603");
            IFieldElement A3b = module.GetFieldElement("FK300604");
            if (serviceType == "A" || serviceType == "S")
            {
                if (A3a.ValidateValue == "5" && A3b.ValidateValue != "5")
                {
                    IMessage cmessage;
                    string sMessageKey;

                    sMessageKey = "A3a_001590";
                    cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid A3b Status at Time of Assessment. A3b must = 5 when A3a Status at Time of Admission = 5.");
                    cmessage.MessageFields.Include(new cMessageField(A3b));
                    cmessage.MessageFields.Include(new cMessageField(A3a));
                  
                    messages.Include(cmessage);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("A3a_001590");
                }
            }


        }

        /// <summary>
        /// Flags Q5 = 4 without A3b = 5 on every record type, since there is no record-type gate.
        /// PatientType_Q5_001651 checks the converse, so together they require Q5 = 4 exactly when
        /// A3b = 5. Example: Q5 "4" with A3b "1" raises the error, while Q5 "2" passes whatever A3b
        /// holds.
        /// </summary>
        public override void AssessmentStatus_A3b_001600(IMessages messages, IModule module)
        {
            IFieldElement Q5 = module.GetFieldElement("FK302231");
            IFieldElement A3b = module.GetFieldElement("FK300604");
            if (Q5.ValidateValue == "4" && A3b.ValidateValue != "5")
            {
                IMessage cmessage;
                string sMessageKey;

                sMessageKey = "A3a_001600";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid A3b Status at Time of Assessment. A3b must = 5 when Q5 Current Patient Type = 4.");
                cmessage.MessageFields.Include(new cMessageField(A3b));
                cmessage.MessageFields.Include(new cMessageField(Q5));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A3a_001600");
            }
        }

        /// <summary>
        /// Requires some police intervention when the admission reason CC2f or CC2h is "1". The
        /// error needs both A5a and A5b to be exactly "0". If either holds any other value,
        /// including blank, the rule passes. The inner and outer else branches record the same key,
        /// so a record outside the rule and one that satisfies it look the same to the caller.
        /// </summary>
        public override void PoliceIntervention_A5aA5b_001611(IMessages messages, IModule module)
        {
            IFieldElement A5a = module.GetFieldElement("FK300611");
            IFieldElement A5b = module.GetFieldElement("FK300612");
            IFieldElement CC2f = module.GetFieldElement("FK300407");
            IFieldElement CC2h = module.GetFieldElement("FK300409");
            // Example: CC2f "0", CC2h "1", A5a "0" and A5b "0" give an error. Changing A5b to "1"
            // makes the rule pass.
            if (CC2f.ValidateValue == "1" || CC2h.ValidateValue == "1")
            {
                if (A5a.ValidateValue == "0" && A5b.ValidateValue == "0")
                {
                    IMessage cmessage;
                    string sMessageKey;

                    sMessageKey = "A5aA5b_001611";
                    // All four fields are attached, so the message shows both the intervention
                    // values and the admission reasons that triggered the requirement.
                    cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid A5 Police Intervention. A5 Police Intervention must not = 0 when CC2f Reason for Admission - Justice System = 1 or CC2h Reason for Admission - Forensic Assessment = 1.");
                     cmessage.MessageFields.Include(new cMessageField(A5a));
                    cmessage.MessageFields.Include(new cMessageField(A5b));
                    cmessage.MessageFields.Include(new cMessageField(CC2f));
                    cmessage.MessageFields.Include(new cMessageField(CC2h));
                
                    messages.Include(cmessage);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("A5aA5b_001611");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("A5aA5b_001611");
            }


        }

        /// <summary>
        /// Same intervention requirement as 001611, but triggered by A3b = 5 and written as one
        /// combined condition. Any part that fails leads straight to the not-applicable key. Blank
        /// A5 values are not equal to "0", so a blank pair passes here.
        /// </summary>
        public override void PoliceIntervention_A5aA5b_001630(IMessages messages, IModule module)
        {
            IFieldElement A5a = module.GetFieldElement("FK300611");
            IFieldElement A5b = module.GetFieldElement("FK300612");
            IFieldElement A3b = module.GetFieldElement("FK300604");
            if (A3b.ValidateValue == "5" && A5a.ValidateValue == "0" && A5b.ValidateValue == "0")
            {
                IMessage cmessage;
                string sMessageKey;

                sMessageKey = "A5aA5b_001630";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid A5 Police Intervention. A5 Police Intervention must not = 0 when A3b Status at Time of Assessment = 5.");
                 cmessage.MessageFields.Include(new cMessageField(A5a));
                cmessage.MessageFields.Include(new cMessageField(A5b));
                cmessage.MessageFields.Include(new cMessageField(A3b));
              
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A5aA5b_001630");
            }
        }

        /// <summary>
        /// Third variant of the intervention rule, triggered by Q5 = 4. On a record where Q5 = 4
        /// and A3b = 5, as 001600 and 001651 require, an A5a and A5b pair of "0" raises both this
        /// error and the 001630 error.
        /// </summary>
        public override void PoliceIntervention_A5aA5b_001640(IMessages messages, IModule module)
        {
            IFieldElement Q5 = module.GetFieldElement("FK302231");
            IFieldElement A5a = module.GetFieldElement("FK300611");
            IFieldElement A5b = module.GetFieldElement("FK300612");
            if (Q5.ValidateValue == "4")
            {
                if (A5a.ValidateValue == "0" && A5b.ValidateValue == "0")
                {
                    IMessage cmessage;
                    string sMessageKey;

                    sMessageKey = "A5aA5b_001640";
                    cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid A5 Police Intervention. A5 Police Intervention must not = 0 when Q5 Current Patient Type = 4.");
                    cmessage.MessageFields.Include(new cMessageField(A5a));
                    cmessage.MessageFields.Include(new cMessageField(A5b));
                    cmessage.MessageFields.Include(new cMessageField(Q5));
                  

                    messages.Include(cmessage);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("A5aA5b_001640");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("A5aA5b_001640");
            }
        }
       
        /// <summary>
        /// Runs the diagnosis-code check once for each occurrence of the repeating field FK301494,
        /// so a record with several diagnosis entries can collect one error per offending entry.
        /// Each element is fetched again through cCommonMethods.GetFieldElement by its
        /// OccurrenceNumber rather than passed directly from the loop. With no occurrences the loop
        /// body never runs and nothing is recorded.
        /// </summary>
        public override void MedicalDiagnoses_I11_000691(IMessages messages, IModule module)
        {

            foreach (IFieldElement fieldElement in module.Fields["FK301494"].FieldElements)
            {
                CheckMedicalDiagnoses_I11_000691(messages, cCommonMethods.GetFieldElement(module, "FK301494", fieldElement.OccurrenceNumber));
            }

        }
        /// <summary>
        /// Flags a code whose first character is an upper-case "F". The message key is "I11_000691"
        /// followed by the field detail's CIHI_ID. The suffix therefore comes from the field
        /// definition the element carries, not from the occurrence number.
        /// </summary>
        private void CheckMedicalDiagnoses_I11_000691(IMessages messages, IFieldElement other)
        {
            bool show = false;
            string value = other.ValidateValue;
           
            string sMessageKey = "I11_000691" + other.FieldDetail.CIHI_ID;
            // The length test guards Substring, which would throw on an empty string, so a blank
            // entry passes. The comparison is ordinal and case-sensitive: "F32" is flagged, while
            // "f32" and "I10" are not.
            if (value.Length > 0 && value.Substring(0, 1) == "F")
            {
                show = true;
            }
           

            if (show)
            {
                IMessage cmessage;

                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid I11 Other Medical Diagnoses. ICD-10-CA code must not be a psychiatric conditions (F00 - F99)");
                cmessage.MessageFields.Include(new cMessageField(other));
                messages.Include(cmessage);
            }
            else
            {
                // A passing entry registers the same suffixed key an error would use, so each
                // outcome for this field is reported under one identifier.
                messages.AddNotApplicableMessageKey(sMessageKey);
            }

           

        }
        /// <summary>
        /// Q5 must = 4 when A3b Status at Time of Assessment = 5.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void PatientType_Q5_001651(IMessages messages, IModule module)
        {
            // Converse of AssessmentStatus_A3b_001600, and like it has no record-type gate.
            // Example: A3b "5" with Q5 "1" raises the error. A3b "5" with Q5 "4", or any A3b other
            // than "5", records the key instead.
            IFieldElement Q5 = module.GetFieldElement("FK302231");
            IFieldElement A3b = module.GetFieldElement("FK300604");
           
            if (A3b.ValidateValue == "5" && Q5.ValidateValue != "4")
            {
                IMessage cmessage;
                string sMessageKey;

                sMessageKey = "Q5_001651";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid Q5 Current Patient Type. Q5 must = 4 when A3b Status at Time of Assessment = 5.");
                cmessage.MessageFields.Include(new cMessageField(Q5));
                cmessage.MessageFields.Include(new cMessageField(A3b));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("Q5_001651");
            }
        }

        
        /// <summary>
        ///  X6 must = 0 when L6 ECT = 0.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void NumECTSinceLastAssessment_X6_001660(IMessages messages, IModule module)
        {
            // Any X6 other than "0", including blank, is an error when L6 is "0". When L6 holds
            // anything else, X6 is not checked. Example: L6 "0" with X6 "2" errors, and L6 "1"
            // with X6 "2" passes.
            IFieldElement X6 = module.GetFieldElement("FK301731");
            IFieldElement L6 = module.GetFieldElement("FK301730");
            if (X6.ValidateValue != "0" && L6.ValidateValue == "0")
            {
                IMessage cmessage;
                string sMessageKey;

                sMessageKey = "X6_001660";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid X6 Number of ECTs Since Last Assessment. X6 must = 0 when L6 ECT = 0.");
                cmessage.MessageFields.Include(new cMessageField(X6));
                cmessage.MessageFields.Include(new cMessageField(L6));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X6_001660");
            }
        }
        
        /// <summary>
        ///  AA2 Health Card Number must be reported when X4 Health Card Number Status = 1
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void HealthCardNumber_AA2_001700(IMessages messages, IModule module)
        {
            // The method returns without recording anything unless the module's ModuleID is
            // eModuleID.None, so the rule only runs for modules with no ID set.
            if (module.ModuleElement.ModuleID != eModuleID.None && module.ModuleElement.ModuleID != eModuleID.None)
            {
                return;
            }

            IFieldElement AA2 = module.GetFieldElement("FK300208");
            IFieldElement X4 = module.GetFieldElement("FK300207");
            // "Missing" means a zero-length string, so a value holding only spaces counts as
            // reported. Example: X4 "1" with AA2 "" errors, and X4 "2" never errors here.
            if (X4.ValidateValue == "1" && AA2.ValidateValue.Length == 0)
            {
                IMessage cmessage;
                string sMessageKey;

                sMessageKey = "AA2_001700";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Missing AA2 Health Card Number. AA2 must be reported when X4 Health Card Number Status = 1.");
                cmessage.MessageFields.Include(new cMessageField(X4));
                cmessage.MessageFields.Include(new cMessageField(AA2));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("AA2_001700");
            }
        }
        
        /// <summary>
        ///  AA2 Health Card Number must be blank when X4 Health Card Number Status = 8 or 9
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void HealthCardNumber_AA2_001840(IMessages messages, IModule module)
        {
            // Uses the same ModuleID gate as HealthCardNumber_AA2_001700, so both health-card
            // rules run for the same modules.
            if (module.ModuleElement.ModuleID != eModuleID.None && module.ModuleElement.ModuleID != eModuleID.None)
            {
                return;
            }

            IFieldElement AA2 = module.GetFieldElement("FK300208");
            IFieldElement X4 = module.GetFieldElement("FK300207");
            // Opposite of 001700. Any non-empty AA2, even whitespace, is an error when X4 is "8"
            // or "9". Other X4 values skip the check and record the key.
            if (X4.ValidateValue == "8" || X4.ValidateValue == "9")
            {
                if (AA2.ValidateValue.Length > 0)
                {
                    IMessage cmessage;
                    string sMessageKey;

                    sMessageKey = "AA2_001840";
                    cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "AA2 Health Card Number must be blank when X4 Health Card Number Status = 8 or 9.");
                    cmessage.MessageFields.Include(new cMessageField(X4));
                    cmessage.MessageFields.Include(new cMessageField(AA2));
                    messages.Include(cmessage);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("AA2_001840");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("AA2_001840");
            }

        }


        /// <summary>
        ///  X90 Reason for Discharge = 2 or 3 when P5 = 15. 
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DischReason_X90_001810(IMessages messages, IModule module)
        {
            // Three nested tests each fall through to the same not-applicable key, so only one
            // combination raises the error: X90 exactly "15" with P5 other than "2" or "3". The
            // code treats X90 as the triggering value and P5 as the constrained one.
            IFieldElement X90 = module.GetFieldElement("FK302109");
            IFieldElement P5 = module.GetFieldElement("FK302406");
            string x90 = X90.ValidateValue;
            string p5 = P5.ValidateValue;
            if (x90.Length > 0)
            {
                // Example: X90 "15" with P5 "1" errors, and X90 "15" with P5 "3" passes. X90 "4"
                // passes whatever P5 holds.
                if (x90 == "15")
                {
                    if (p5 != "2" && p5 != "3")
                    {
                        IMessage cmessage;
                        string sMessageKey;

                        sMessageKey = "X90_001810";
                        cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid X90 Reason for Discharge. X90 must = 2 or 3 when P5 = 15.");
                        cmessage.MessageFields.Include(new cMessageField(X90));
                        cmessage.MessageFields.Include(new cMessageField(P5));
                        messages.Include(cmessage);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("X90_001810");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("X90_001810");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("X90_001810");
            }

        }
        
        /// <summary>
        /// ((X80 Discharge Date - CC1 Date Stay Began) – X130 Total Days Away from Bed) must be <= 3 on Short Stay records. 
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DischDate_X80_000851(IMessages messages, IModule module)
        {
            // Applies only to record type "S". Every other record type returns before any key is
            // recorded.
            string serviceType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType]; //service Type
            if (serviceType != "S")
            {
                return;
            }

            IFieldElement CC1 = module.GetFieldElement("FK300401");
            IFieldElement X80 = module.GetFieldElement("FK302405");
            IFieldElement X130 = module.GetFieldElement("FK302407");
            string cc1 = CC1.ValidateValue;
            string x80 = X80.ValidateValue;
            string x130 = X130.ValidateValue;


            // If either date fails cCommonMethods.IsDate, no length of stay can be computed. The
            // rule then records the key rather than an error.
            if (cCommonMethods.IsDate(x80) && cCommonMethods.IsDate(cc1))
            {
                // Days away stays 0 when X130 is blank or non-numeric, so the whole DateDiffDays
                // result is then compared with the limit. The parsed integer is widened to double
                // to match that result.
                double totalDaysAwayFromBed = 0.0;

                if (cCommonMethods.IsNumber(x130))
                    totalDaysAwayFromBed = cCommonMethods.ParseInteger(x130);

                // Example: if DateDiffDays(cc1, x80) yields 6 and X130 is "2", then 6 − 2 = 4,
                // which is above 3, so the error is raised. With X130 "3" the result is 3, which
                // is allowed.
                if ((cCommonMethods.DateDiffDays(cc1, x80) - totalDaysAwayFromBed) > 3)
                {
                    IMessage cmessage;
                    string sMessageKey;

                    sMessageKey = "X80_000851";
                    cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid X80 Discharge Date, CC1 Date Stay Began, and X130 Total Days Away from Bed combination.  Length of Stay (X80 Discharge Date - CC1 Date Stay Began) - Total Days Away from Bed must be <= 3 on Short Stay records.");
                    cmessage.MessageFields.Include(new cMessageField(X80));
                    cmessage.MessageFields.Include(new cMessageField(CC1));
                    cmessage.MessageFields.Include(new cMessageField(X130));
                    messages.Include(cmessage);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("X80_000851");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("X80_000851");
            }

        }
        
        /// <summary>
        ///  Ensure that A2 Reason for Assessment = 3 on all New or Correction submissions for Full Admission records for patients discharged with P5 = 1 where (X80 Discharge Date - CC1 Date Stay Began - X130 Total Days Away from Bed on the Full Admission) ≥ 7. 
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void AssessmentReason_A2_000111(IMessages messages, IModule module)
        {
            bool show = false; ;
            // Runs only on record type "D", and other record types return without recording
            // anything. The show flag gathers all the nested conditions, so any failing gate leads
            // to the single not-applicable branch below.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "D")
            {
                return;
            }
           
            IFieldElement file_type = module.GetFieldElement("FK300113");
            IFieldElement A2 = module.GetFieldElement("FK300602");
            IFieldElement CC1 = module.GetFieldElement("FK300401");
            IFieldElement X80 = module.GetFieldElement("FK302405");
            IFieldElement P5 = module.GetFieldElement("FK302406");
            IFieldElement X130 = module.GetFieldElement("FK302407");
            string a2 = A2.ValidateValue;
            string cc1 = CC1.ValidateValue;
            string x80 = X80.ValidateValue;
            string p5 = P5.ValidateValue;
            string x130 = X130.ValidateValue;
            // Any file type value other than "N" or "C", including blank, leaves show false.
            if (file_type.ValidateValue == "N" || file_type.ValidateValue == "C") //new or correction
            {
                if (cCommonMethods.IsDate(x80) && cCommonMethods.IsDate(cc1))
                {
                    double totalDaysAwayFromBed = 0.0;
                    // As in DischDate_X80_000851, a blank or non-numeric X130 counts as zero days
                    // away.
                    if (cCommonMethods.IsNumber(x130))
                        totalDaysAwayFromBed = cCommonMethods.ParseInteger(x130);
                    double lengthOfStay = cCommonMethods.DateDiffDays(cc1, x80);
                    // A record already coded with A2 = "3" never errors, whatever the length of
                    // stay. P5 must be exactly "1" for the length test to matter.
                    if (p5 == "1" && a2 != "3")
                    {
                        // With whole-day values, "> 6" means a net stay of at least 7 days.
                        // Example: a length of stay of 10 with X130 "3" gives 7, an error when P5
                        // is "1" and A2 is "2". With X130 "4" the result is 6 and the rule passes.
                        if ((lengthOfStay - totalDaysAwayFromBed) > 6)
                        {
                            show = true;
                        }
                    }
                }
            }
            
            if (show)
            {
                IMessage cmessage;

                string sMessageKey;

                sMessageKey = "A2_000111";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid A2 Reason for Assessment. A2 Reason for Assessment must = 3  when Z1 Record Type =  5 and [X90 Discharge Reason = 1] and [(X80 Discharge Date - CC1 Date Stay Began - X130 Total Days Away from Bed) > 6] on a New or Correction submission.");
                // A2 is attached first as the judged field, followed by every value that fed the
                // condition.
                cmessage.MessageFields.Include(new cMessageField(A2));
                cmessage.MessageFields.Include(new cMessageField(P5));
                cmessage.MessageFields.Include(new cMessageField(X80));
                cmessage.MessageFields.Include(new cMessageField(CC1));
                cmessage.MessageFields.Include(new cMessageField(X130));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A2_000111");
            }
        }
        
        /// <summary>
        /// X130 Total Days Away From Bed on the Full Admission must be <= the number of days between CC1 Date Stay Began and the Assessment Reference Date.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DaysAwayBedComb_X130_001900(IMessages messages, IModule module)
        {
            bool show = false; 
            // Runs only on record type "A". It compares X130 with the days from CC1 to the
            // assessment date in FK300601, and other record types return before any key is
            // recorded.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "A")
            {
                return;
            }
            
            IFieldElement Z3Date = module.GetFieldElement("FK300601"); //Assessment Date
            IFieldElement CC1 = module.GetFieldElement("FK300401");
            IFieldElement X130 = module.GetFieldElement("FK302407");
            string z3date = Z3Date.ValidateValue;
            string cc1 = CC1.ValidateValue;
            string x130 = X130.ValidateValue;


            // If either date is invalid, show stays false and the key is recorded.
            if (cCommonMethods.IsDate(z3date) && cCommonMethods.IsDate(cc1))
            {
                double totalDaysAwayFromBed = 0.0;

                if (cCommonMethods.IsNumber(x130))
                    totalDaysAwayFromBed = cCommonMethods.ParseInteger(x130);

                double lengthOfStay = cCommonMethods.DateDiffDays(cc1, z3date);

                // The negated test is true only when days away exceeds the interval, so equal
                // values pass. Example: if DateDiffDays gives 10, X130 "12" errors and X130 "10"
                // passes. A blank X130 counts as 0, which passes whenever the interval is 0 or
                // more.
                if (!(totalDaysAwayFromBed <= lengthOfStay))
                {
                    show = true;
                }
            }
            
            if (show)
            {
                IMessage cmessage;
                string sMessageKey;

                sMessageKey = "X130_001900";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid X130 Total Days Away From Bed. Total Days Away From Bed on Full Admission must be less than or equal to the number of days between CC1 Date Stay Began and A1 Assessment Reference Date.");
                cmessage.MessageFields.Include(new cMessageField(Z3Date));
                cmessage.MessageFields.Include(new cMessageField(CC1));
                cmessage.MessageFields.Include(new cMessageField(X130));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X130_001900");
            }
        }
        
        /// <summary>
        /// X130 Total Days Away From Bed on the Short Stay must be <= the number of days between CC1 Date Stay Began and X80 Discharge Date.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DaysAwayBedComb_X130_001910(IMessages messages, IModule module)
        {
            bool show = false; 
            // Record-type "S" counterpart of 001900. It makes the same comparison, with X80 in
            // place of the assessment date.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "S")
            {
                return;
            }
            
            IFieldElement X80 = module.GetFieldElement("FK302405");
            IFieldElement CC1 = module.GetFieldElement("FK300401");
            IFieldElement X130 = module.GetFieldElement("FK302407");
            string x80 = X80.ValidateValue;
            string cc1 = CC1.ValidateValue;
            string x130 = X130.ValidateValue;


            if (cCommonMethods.IsDate(x80) && cCommonMethods.IsDate(cc1))
            {
                double totalDaysAwayFromBed = 0.0;

                if (cCommonMethods.IsNumber(x130))
                    totalDaysAwayFromBed = cCommonMethods.ParseInteger(x130);

                double lengthOfStay = cCommonMethods.DateDiffDays(cc1, x80);

                // Example: CC1 to X80 spans 3 days by DateDiffDays, so X130 "4" raises the error
                // and X130 "3" passes.
                if (!(totalDaysAwayFromBed <= lengthOfStay))
                {
                    show = true;
                }
            }
            if (show)
            {
                IMessage cmessage;
                string sMessageKey;

                sMessageKey = "X130_001910";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid X130 Total Days Away From Bed. Total Days Away From Bed on Short Stay must be less than or equal to the number of days between CC1 Date Stay Began and X80 Discharge Date.");
                cmessage.MessageFields.Include(new cMessageField(X80));
                cmessage.MessageFields.Include(new cMessageField(CC1));
                cmessage.MessageFields.Include(new cMessageField(X130));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X130_001910");
            }

        }

        /// <summary>
        /// CC2f must equal 1 when CC2h = 1.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void JusticeSystem_CC2f_002080(IMessages messages, IModule module)
        {
            string serviceType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Only "A" or "S" records are checked. All other record types return before any key is
            // recorded.
            if (serviceType != "A" && serviceType != "S") //full admission or short stay
            {
                return;
            }
        
            IFieldElement CC2f_field = module.GetFieldElement("FK300407");
            IFieldElement CC2h_field = module.GetFieldElement("FK300409");
            string CC2f = CC2f_field.ValidateValue;
            // Only CC2h "1" triggers the rule, and CC2f must then be exactly "1", so a blank CC2f
            // errors. CC2f "1" with CC2h "0" passes, because the rule runs one way only.
            if (CC2h_field.ValidateValue == "1")
            {
                if (CC2f != "1")
                {
                    IMessage cmessage;
                    string sMessageKey;

                    sMessageKey = "CC2f_002080";
                    cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid CC2f Reason for Admission - Justice System. CC2f must = 1 when CC2h Reason for Admission - Forensic Assessment = 1.");
                    cmessage.MessageFields.Include(new cMessageField(CC2f_field));
                    cmessage.MessageFields.Include(new cMessageField(CC2h_field));
                    messages.Include(cmessage);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("CC2f_002080");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("CC2f_002080");
            }

        }

        

        /// <summary>
        /// X8b must not = blank when X8a Admitted via ED = 1.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ArrivedInpatientUnitFromED_X8b_002090(IMessages messages, IModule module)
        {
            // Paired with 002100: X8a "1" requires a non-empty X8b, and X8a "0" requires an empty
            // one. Any other X8a value, including blank, passes both.
            IFieldElement X8a = module.GetFieldElement("FK302401");
            IFieldElement X8b = module.GetFieldElement("FK302402");
            string x8a = X8a.ValidateValue;
            string x8b = X8b.ValidateValue;

            // Example: X8a "1" with X8b "" errors, and X8a "1" with X8b "0" passes, because only
            // emptiness is tested here.
            if (x8a == "1" && x8b.Length == 0)
            {
                IMessage cmessage;
                string sMessageKey;

                sMessageKey = "X8b_002090";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Missing X8b Arrived on Inpatient Unit from ED. X8b must not = blank when X8a Admitted via ED = 1.");
                cmessage.MessageFields.Include(new cMessageField(X8a));
                cmessage.MessageFields.Include(new cMessageField(X8b));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X8b_002090");
            }
        }

        /// <summary>
        /// X8b must = blank when X8a Admitted via ED = 0.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ArrivedInpatientUnitFromED_X8b_002100(IMessages messages, IModule module)
        {
            IFieldElement X8a = module.GetFieldElement("FK302401");
            IFieldElement X8b = module.GetFieldElement("FK302402");
            string x8a = X8a.ValidateValue;
            string x8b = X8b.ValidateValue;

            // Example: X8a "0" with X8b "1" errors, and X8a "" with X8b "1" passes.
            if (x8a == "0" && x8b.Length > 0)
            {
                IMessage cmessage;
                string sMessageKey;

                sMessageKey = "X8b_002100";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid X8b Arrived on Inpatient Unit from ED. X8b must = blank when X8a Admitted via ED = 0.");
                cmessage.MessageFields.Include(new cMessageField(X8a));
                cmessage.MessageFields.Include(new cMessageField(X8b));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X8b_002100");
            }
        }

        /// <summary>
        /// X8c must not = blank when X8b Arrived on Inpatient Unit from ED = 1.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DateArrivedInpatientUnitFromED_X8c_002110(IMessages messages, IModule module)
        {
            // Repeats the 002090 pattern one step down, with X8b controlling X8c. Across the
            // chain, a "1" in the controlling field requires the next value and a "0" forbids it.
            IFieldElement X8b = module.GetFieldElement("FK302402");
            IFieldElement X8c = module.GetFieldElement("FK302403");
            string x8b = X8b.ValidateValue;
            string x8c = X8c.ValidateValue;

            if (x8b == "1" && x8c.Length == 0)
            {
                IMessage cmessage;
                string sMessageKey;

                // The key literal set here is used for both outcomes of this method.
                sMessageKey = "X8b_002110";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Missing X8c Date Arrived on Inpatient Unit from ED. X8c must not = blank when X8b Arrived on Inpatient Unit from ED = 1.");
                cmessage.MessageFields.Include(new cMessageField(X8b));
                cmessage.MessageFields.Include(new cMessageField(X8c));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X8b_002110");
            }
        }
        
        /// <summary>
        /// X8c must be = blank when X8b Arrived on Inpatient Unit from ED = 0.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DateArrivedInpatientUnitFromED_X8c_002120(IMessages messages, IModule module)
        {
            IFieldElement X8b = module.GetFieldElement("FK302402");
            IFieldElement X8c = module.GetFieldElement("FK302403");
            string x8b = X8b.ValidateValue;
            string x8c = X8c.ValidateValue;

            // Example: X8b "0" with a filled X8c errors. X8b "1" or a blank X8b leaves X8c
            // unchecked by this rule.
            if (x8b == "0" && x8c.Length > 0)
            {
                IMessage cmessage;
                string sMessageKey;

                sMessageKey = "X8c_002120";
                cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid X8c Date Arrived on Inpatient Unit from ED. X8c must = blank when X8b Arrived on Inpatient Unit from ED = 0.");
                cmessage.MessageFields.Include(new cMessageField(X8b));
                cmessage.MessageFields.Include(new cMessageField(X8c));
                messages.Include(cmessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X8c_002120");
            }
        }

        /// <summary>
        /// X8c must be <= X80 Discharge Date.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DateArrivedInpatientUnitFromED_X8c_002130(IMessages messages, IModule module)
        {
            IFieldElement X8c = module.GetFieldElement("FK302403");
            IFieldElement X80 = module.GetFieldElement("FK302405");
            string x8c = X8c.ValidateValue;
            string x80 = X80.ValidateValue;

            // X8c must be non-empty and both values must parse as dates. Any failure records the
            // key, so a malformed X8c date is not reported by this rule.
            if (x8c.Length > 0 && cCommonMethods.IsDate(x8c) && cCommonMethods.IsDate(x80))
            {
                // The error fires when cCommonMethods.DateDiffCompare(x8c, x80) returns a negative
                // number, and zero or positive passes. Which ordering each sign stands for is set
                // by that helper.
                if (cCommonMethods.DateDiffCompare(x8c, x80) < 0)
                {
                    IMessage cmessage;
                    string sMessageKey;

                    sMessageKey = "X8c_002130";
                    cmessage = new cMessage(eMessageType.Error, sMessageKey, sMessageKey, "Invalid X8c Date Arrived on Inpatient Unit from ED. X8c must be <= X80 Discharge Date.");
                    cmessage.MessageFields.Include(new cMessageField(X8c));
                    cmessage.MessageFields.Include(new cMessageField(X80));
                    messages.Include(cmessage);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("X8c_002130");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("X8c_002130");
            }
        }
        

        #endregion

        #endregion

        #endregion

    } //close the class declaration
} // close namespace

/*
 * Edit rules that check fields of one MHRS record against each other and report, for each rule,
 * either an error message or a not-applicable key. Each method fetches field elements from the
 * module by key, compares their ValidateValue strings, and on failure builds a cMessage that lists
 * the elements involved and adds it to messages; otherwise it calls AddNotApplicableMessageKey
 * with the same rule code. Several rules first read the record mode from the module's record
 * settings and return without adding anything when the mode is not one they handle. The X130 rules
 * also look up an earlier date through cMHRS_DataAccessMethods. The 2016 class part routes each Q1
 * field key to one of two shared check helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public partial class MHRS_EditMethods2014 : MHRS_EditMethodsBase
    {
        /// <summary>
        /// Rule X9a_002280 runs only for record modes "A" and "S"; any other mode returns before
        /// anything is added to messages, so the rule produces neither an error nor a
        /// not-applicable key for those records.
        /// </summary>
        public override void ForensicStatusAdmit_X9a_002280(IMessages messages, IModule module)
        {
            string recordMode = "A";
            // The record mode comes from the module's record settings keyed by RecordNum, so the
            // "A" assigned just above is always replaced before the check.
            recordMode = module.ModuleElement.RecordElement[eRecordSettingKey.RecordNum];
            if (recordMode != "A" && recordMode != "S")
            {
                return;
            }
            IFieldElement X9aRowsElement = module.GetFieldElement("FK300605"); // X9a - ForensicStatusAdmit
            IFieldElement A3aRowsElement = module.GetFieldElement("FK300603"); // A3a - InpatientStatusArrivalFromED               		            	
			// Values are compared as raw strings, so a blank field is detected by equality with ""
			// or by a zero Length.
			string X9aRowsValue = X9aRowsElement.ValidateValue;
            string A3aRowsValue = A3aRowsElement.ValidateValue;

			// Both operands are plain booleans, so the single '&' gives the same result as '&&'.
			// Example: A3a "5" with X9a "" raises the error; A3a "5" with X9a "2", or A3a "1" with
			// X9a "", is reported not applicable.
			if (A3aRowsValue == "5" & X9aRowsValue == "")
            {
                //Invalid X9a Forensic Status at Time of Admission. 
                IMessage lMessage = new cMessage(eMessageType.Error, "X9a_002280", "X9a_002280", "Invalid X9a Forensic Status at Time of Admission. If A3a = 5 then X9a cannot be blank.");
                // The message carries both elements, so both fields can be tied to the error.
                lMessage.MessageFields.Include(new cMessageField(X9aRowsElement));
                lMessage.MessageFields.Include(new cMessageField(A3aRowsElement));

                messages.Include(lMessage);
            }
            else
            {
                // Every outcome other than the error, including a blank A3a, registers the rule
                // code as not applicable.
                messages.AddNotApplicableMessageKey("X9a_002280");
            }
        }//End of  public override void ForensicStatusAdmit_X9a_002280


        /// <summary>
        /// Rule X9a_002290 uses the same "A"/"S" mode filter and flags the reverse case of
        /// X9a_002280: X9a holds a value while A3a is blank.
        /// </summary>
        public override void ForensicStatusAdmit_X9a_002290(IMessages messages, IModule module)
        {
			string recordMode = "A";
            recordMode = module.ModuleElement.RecordElement[eRecordSettingKey.RecordNum];
            if (recordMode != "A" && recordMode != "S")
            {
                return;
            }
            IFieldElement X9aRowsElement = module.GetFieldElement("FK300605"); // X9a - ForensicStatusAdmit
            IFieldElement A3aRowsElement = module.GetFieldElement("FK300603"); // A3a - InpatientStatusArrivalFromED               		            	
			string X9aRowsValue = X9aRowsElement.ValidateValue;
            string A3aRowsValue = A3aRowsElement.ValidateValue;

			// Example: X9a "3" with A3a "" raises the error; X9a "3" with A3a "5" or X9a "" with
			// A3a "" is not applicable.
			if (X9aRowsValue.Length > 0 & A3aRowsValue == "")
            {
                //Invalid X9a Forensic Status at Time of Admission. 
                IMessage lMessage = new cMessage(eMessageType.Error, "X9a_002290", "X9a_002290", "Invalid X9a Forensic Status at Time of Admission. If A3a = blank then X9a must be blank.");
                lMessage.MessageFields.Include(new cMessageField(X9aRowsElement));
                lMessage.MessageFields.Include(new cMessageField(A3aRowsElement));

                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X9a_002290");
            }
        }//End of  public override void ForensicStatusAdmit_X9a_002290




        /// <summary>
        /// Rule X9b_002300 applies the X9a_002280 pattern to X9b and A3b but has no record-mode
        /// filter, so it is evaluated for every record mode.
        /// </summary>
        public override void ForensicStatusAssessment_X9b_002300(IMessages messages, IModule module)
        {
            IFieldElement X9bRowsElement = module.GetFieldElement("FK300606"); // X9b - ForensicStatusAssessment
            IFieldElement A3bRowsElement = module.GetFieldElement("FK300604"); // A3b - InpatientStatusArrivalFromA1
            string X9bRowsValue = X9bRowsElement.ValidateValue;
            string A3bRowsValue = A3bRowsElement.ValidateValue;

            // Example: A3b "5" with X9b "" raises the error; any other A3b value, or a non-blank
            // X9b, leads to the not-applicable branch.
            if (A3bRowsValue == "5" & X9bRowsValue == "")
            {
                //Invalid X9b Forensic Status at Time of Assessment.              		            		
                IMessage lMessage = new cMessage(eMessageType.Error, "X9b_002300", "X9b_002300",
                                                                        "Invalid X9b Forensic Status at Time of Assessment. If A3b = 5 then X9b cannot be blank.");
                // Here A3b is attached before X9b, the reverse of the admission rules' order.
                lMessage.MessageFields.Include(new cMessageField(A3bRowsElement));
                lMessage.MessageFields.Include(new cMessageField(X9bRowsElement));

                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X9b_002300");
            }
        }//End of  public override void ForensicStatusAssessment_X9b_002300




        /// <summary>
        /// Rule X9a_002310, for modes "A" and "S", flags a non-blank X9a when A3a is one of the
        /// codes 1 to 4.
        /// </summary>
        public override void ForensicStatusAdmit_X9a_002310(IMessages messages, IModule module)
        {
			string recordMode = "A";						
			recordMode = module.ModuleElement.RecordElement[eRecordSettingKey.RecordNum];						
			
			if (recordMode != "A" && recordMode != "S")
            {
                return;
            }
            IFieldElement X9aRowsElement = module.GetFieldElement("FK300605"); // X9a - ForensicStatusAdmit
            IFieldElement A3aRowsElement = module.GetFieldElement("FK300603"); // A3a - InpatientStatusArrivalFromED               		            	
			string X9aRowsValue = X9aRowsElement.ValidateValue;
            string A3aRowsValue = A3aRowsElement.ValidateValue;
            // The allowed codes are held as exact strings, so List.Contains matches only "1" to
            // "4" as written; values such as "01" or " 1" are not in the list.
            List<String> A3AArray = new List<String>();
            A3AArray.Add("1");
            A3AArray.Add("2");
            A3AArray.Add("3");
            A3AArray.Add("4");

            // Example: A3a "2" with X9a "1" raises the error; A3a "5" with X9a "1", or A3a "2"
            // with X9a "", is not applicable.
            if ((A3AArray.Contains(A3aRowsValue) & X9aRowsValue.Length > 0))
            {
                //Invalid X9a Forensic Status at Time of Admission. 
                IMessage lMessage = new cMessage(eMessageType.Error, "X9a_002310", "X9a_002310", "Invalid X9a Forensic Status at Time of Admission. If A3a = 1, 2, 3 or 4 then X9a must be blank.");
                lMessage.MessageFields.Include(new cMessageField(A3aRowsElement));
                lMessage.MessageFields.Include(new cMessageField(X9aRowsElement));

                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X9a_002310");
            }
        }//End of  public override void ForensicStatusAdmit_X9a_002310




        /// <summary>
        /// Rule X9b_002320 applies the X9a_002310 check to X9b and A3b and runs for every record
        /// mode.
        /// </summary>
        public override void ForensicStatusAssessment_X9b_002320(IMessages messages, IModule module)
        {
            IFieldElement X9bRowsElement = module.GetFieldElement("FK300606"); // X9b - ForensicStatusAssessment
            IFieldElement A3bRowsElement = module.GetFieldElement("FK300604"); // A3b - InpatientStatusArrivalFromA1
            string X9bRowsValue = X9bRowsElement.ValidateValue;
            string A3bRowsValue = A3bRowsElement.ValidateValue;
            // Same four exact string codes as the A3a list; the list is rebuilt on each call.
            List<String> A3bArray = new List<String>();
            A3bArray.Add("1");
            A3bArray.Add("2");
            A3bArray.Add("3");
            A3bArray.Add("4");

            // Example: A3b "4" with X9b "2" raises the error; A3b "4" with X9b blank is not
            // applicable.
            if ((A3bArray.Contains(A3bRowsValue) & X9bRowsValue.Length > 0))
            {
                //Invalid X9b Forensic Status at Time of Assessment.              		            		
                IMessage lMessage = new cMessage(eMessageType.Error, "X9b_002320", "X9b_002320",
                                                                        "Invalid X9b Forensic Status at Time of Assessment. If A3b = 1, 2, 3 or 4 then X9b must "
                                                                         + " be blank.");
                lMessage.MessageFields.Include(new cMessageField(X9bRowsElement));
                lMessage.MessageFields.Include(new cMessageField(A3bRowsElement));

                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X9b_002320");
            }

        }




        /// <summary>
        /// Rule A3a_002350, for modes "A" and "S", requires A3a to be one of 1 to 4 whenever X9a is
        /// blank.
        /// </summary>
        public override void StatusAtTimeAdmit_A3a_002350(IMessages messages, IModule module)
        {
            string recordMode = "A";
            recordMode = module.ModuleElement.RecordElement[eRecordSettingKey.RecordNum];
            if (recordMode != "A" && recordMode != "S")
            {
                return;
            }
            IFieldElement X9aRowsElement = module.GetFieldElement("FK300605"); // X9a - ForensicStatusAdmit
            IFieldElement A3aRowsElement = module.GetFieldElement("FK300603"); // A3a - InpatientStatusArrivalFromED               		            	
			string X9aRowsValue = X9aRowsElement.ValidateValue;
            string A3aRowsValue = A3aRowsElement.ValidateValue;
            List<String> A3AArray = new List<String>();
            A3AArray.Add("1");
            A3AArray.Add("2");
            A3AArray.Add("3");
            A3AArray.Add("4");

           // A blank A3a also fails because "" is not in the list. Example: X9a "" with A3a "5"
           // raises this error and X9a_002280 fires as well; X9a "" with A3a "3" is not
           // applicable, as is any non-blank X9a.
           if (X9aRowsValue.Length == 0  & !(A3AArray.Contains(A3aRowsValue)))
            {
                //Invalid A3a Inpatient Status at Time of Admission. 
                IMessage lMessage = new cMessage(eMessageType.Error, "A3a_002350", "A3a_002350", "Invalid A3a Inpatient Status at Time of Admission. If X9a = blank "
                                                                         + "then A3a must = 1, 2, 3 or 4.");
                lMessage.MessageFields.Include(new cMessageField(X9aRowsElement));
                lMessage.MessageFields.Include(new cMessageField(A3aRowsElement));

                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A3a_002350");
            }
        }//End of  public override void StatusAtTimeAdmit_A3a_002350




        /// <summary>
        /// Rule A3b_002360 is the assessment form of A3a_002350, using X9b and A3b, and runs for
        /// every record mode.
        /// </summary>
        public override void StatusAtTimeAssessment_A3b_002360(IMessages messages, IModule module)
        {
            IFieldElement X9bRowsElement = module.GetFieldElement("FK300606"); // X9b - ForensicStatusAssessment
            IFieldElement A3bRowsElement = module.GetFieldElement("FK300604"); // A3b - InpatientStatusArrivalFromA1
            string X9bRowsValue = X9bRowsElement.ValidateValue;
            string A3bRowsValue = A3bRowsElement.ValidateValue;
            List<String> A3bArray = new List<String>();
            A3bArray.Add("1");
            A3bArray.Add("2");
            A3bArray.Add("3");
            A3bArray.Add("4");

            // Example: X9b "" with A3b "" or "5" raises the error; X9b "" with A3b "1" is not
            // applicable.
            if (X9bRowsValue.Length == 0 & !(A3bArray.Contains(A3bRowsValue)))
            {
                //Invalid A3b Inpatient Status at Time of Assessment. 
                IMessage lMessage = new cMessage(eMessageType.Error, "A3b_002360", "A3b_002360", "Invalid A3b Inpatient Status at Time of Assessment."
                                                                         + " If X9b = blank then A3b must = 1, 2, 3 or 4.");

                lMessage.MessageFields.Include(new cMessageField(X9bRowsElement));
                lMessage.MessageFields.Include(new cMessageField(A3bRowsElement));

                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A3b_002360");
            }
        }//End of  public override void StatusAtTimeAssessment_A3b_002360





        /// <summary>
        /// Rule X8c_002370 runs for every record mode and checks only emptiness; it does not test
        /// whether either value is a date.
        /// </summary>
        public override void DateArrivedInpatientUnitFromED_X8c_002370(IMessages messages, IModule module)
        {
			//X8c must equal blank when X8b = blank
			IFieldElement X8bRowsElement = module.GetFieldElement("FK302402"); // X8b - ReferralDate
            IFieldElement X8cRowsElement = module.GetFieldElement("FK302403"); // X8c - DateArrivedInpatientUnitFromED               		            	
			string X8bRowsValue = X8bRowsElement.ValidateValue;
            string X8cRowsValue = X8cRowsElement.ValidateValue;


            // Example: X8b "" with a non-blank X8c raises the error; when both are blank, or X8b
            // holds a value, the rule is not applicable.
            if (X8bRowsValue.Length == 0 & X8cRowsValue.Length > 0)
            {
                //Invalid X8c Date Arrived on Inpatient Unit. X8c must be blank when X8b = blank.
                IMessage lMessage = new cMessage(eMessageType.Error, "X8c_002370", "X8c_002370", "Invalid X8c Date Arrived on Inpatient Unit. "
                                                                            + "If X8b = blank then X8c must = blank.");
                lMessage.MessageFields.Include(new cMessageField(X8bRowsElement));
                lMessage.MessageFields.Include(new cMessageField(X8cRowsElement));
                messages.Include(lMessage);
                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X8c_002370");
            }
        }//End of  public override void DateArrivedInpatientUnitFromED_X8c_002370




        /// <summary>
        /// Rule X130_20044 compares X130 with the number of days between the current assessment
        /// reference date and an earlier date returned by GetMHRSPreviousA1.
        /// </summary>
        public override void TotalDaysAwayBed_X130_20044(IMessages messages, IModule module)
        {
            //run always for 'C' and 'Q' because there are no questions when R
            string recordMode = "A";
            recordMode = module.ModuleElement.RecordElement[eRecordSettingKey.RecordNum];
            if (recordMode != "Q" && recordMode != "C")
            {
                return;
            }
            IFieldElement assessmentRefDateRowsElement = module.GetFieldElement("FK300601");
            IFieldElement X130RowsElement = module.GetFieldElement("FK302407");
            // The case record number is parsed to a long and used, with the current reference
            // date, as the lookup key for the earlier date.
            long AA3CaseRecordNumLong = cCommonMethods.ParseLong(module.GetFieldElement("FK300006").ValidateValue);
            string assessmentRefDateValue = assessmentRefDateRowsElement.ValidateValue;
            string assessmentRefDatePreviousValue = cMHRS_DataAccessMethods.GetMHRSPreviousA1(AA3CaseRecordNumLong, assessmentRefDateValue);
            string fourPointFiveValue = X130RowsElement.ValidateValue;
            // diffDays stays 0 unless both the current and the earlier value parse as dates, so a
            // missing earlier record makes any positive X130 an error.
            int diffDays = 0;
            // X130 is read as an integer through ParseInteger before the comparison.
            int totalDaysAwayFromBedValue = cCommonMethods.ParseInteger(fourPointFiveValue);
            // DateDiffDays is called with the earlier date first and the current date second, and
            // its result is parsed to an int.
            if (cCommonMethods.IsDate(assessmentRefDateValue) && cCommonMethods.IsDate(assessmentRefDatePreviousValue))
                diffDays =
                    cCommonMethods.ParseInteger(cCommonMethods.DateDiffDays(assessmentRefDatePreviousValue,
                                                                            assessmentRefDateValue));
            // Example: dates 10 days apart with X130 12 raise the error; X130 10 or less is not
            // applicable. Equality is allowed.
            if (totalDaysAwayFromBedValue > diffDays)
            {
                IMessage lMessage = new cMessage(eMessageType.Error, "X130_20044", "X130_20044",
                                                 "Invalid X130 Total Days Away From Bed. Total Days "
                                                 + "Away From Bed must be less than or equal to the number of days between"
                                + " the Assessment Reference Date of the patient's current and last assessment.");

                // Only the two X130 rules in this file set ShowMessage on their message.
                lMessage.ShowMessage = true;
                lMessage.MessageFields.Include(new cMessageField(X130RowsElement));
                lMessage.MessageFields.Include(new cMessageField(assessmentRefDateRowsElement));
                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X130_20044");
            }
        }
      
        /// <summary>
        /// Rule X130_20045 runs only for record mode "D" and repeats the X130_20044 comparison,
        /// measured from the earlier date to the discharge date.
        /// </summary>
        public override void TotalDaysAwayBed_X130_20045(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordNum] != "D")
                return;
            IFieldElement dischargeDateRowsElement = module.GetFieldElement("FK302405");
            IFieldElement X130RowsElement = module.GetFieldElement("FK302407");
            long AA3CaseRecordNumLong = cCommonMethods.ParseLong(module.GetFieldElement("FK300006").ValidateValue);
            string dischargeDateValue = dischargeDateRowsElement.ValidateValue;
            // The discharge date, not an assessment reference date, is passed as the second lookup
            // argument here.
            string dischargeDatePreviousValue = cMHRS_DataAccessMethods.GetMHRSPreviousA1(AA3CaseRecordNumLong, dischargeDateValue);
            string fourPointFiveValue = X130RowsElement.ValidateValue;
            int diffDays = 0;
            int totalDaysAwayFromBedValue = cCommonMethods.ParseInteger(fourPointFiveValue);
            // As in X130_20044, diffDays stays 0 when either value is not a date, so any positive
            // X130 then fails.
            if (cCommonMethods.IsDate(dischargeDateValue) && cCommonMethods.IsDate(dischargeDatePreviousValue))
                diffDays =
                    cCommonMethods.ParseInteger(cCommonMethods.DateDiffDays(dischargeDatePreviousValue,
                                                                            dischargeDateValue));
            // Example: earlier date and discharge date 30 days apart with X130 31 raise the error;
            // X130 30 is accepted.
            if (totalDaysAwayFromBedValue > diffDays)
            {
                IMessage lMessage = new cMessage(eMessageType.Error, "X130_20045", "X130_20045",
                                                 "Invalid X130 Total Days Away From Bed. Total Days Away From Bed "
                                                 + "must be less than or equal to the number of days between the Discharge"
                                + " Date of the patient's current and the Assessment Reference Date of last assessment.");

                lMessage.ShowMessage = true;
                lMessage.MessageFields.Include(new cMessageField(X130RowsElement));
                lMessage.MessageFields.Include(new cMessageField(dischargeDateRowsElement));
                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X130_20045");
            }
        }



        /// <summary>
        /// Rule X65_002540 runs for every record mode and requires X65 to be blank when CC4a holds
        /// one of the listed codes.
        /// </summary>
        public override void ReferredFromFacilityNum_X65_002540(IMessages messages, IModule module)
        {
            IFieldElement X65RowsElement = module.GetFieldElement("FK300414"); // X65 - ReferredFromFacilityNum
            IFieldElement CC4aRowsElement = module.GetFieldElement("FK300412"); // CC4a - Admitted From               		            	
			string X65RowsValue = X65RowsElement.ValidateValue;
            string CC4aRowsValue = CC4aRowsElement.ValidateValue;
            // The list holds nine codes: 1 to 6, 8, 13 and 14. Any CC4a value outside it,
            // including blank, never triggers the error.
            List<string> CC4ArowsArray = new List<string>(); // CC4a

            CC4ArowsArray.Add("1");
            CC4ArowsArray.Add("2");
            CC4ArowsArray.Add("3");
            CC4ArowsArray.Add("4");
            CC4ArowsArray.Add("5");
            CC4ArowsArray.Add("6");
            CC4ArowsArray.Add("8");
            CC4ArowsArray.Add("13");
            CC4ArowsArray.Add("14");

            // Example: CC4a "8" with X65 non-blank raises the error; CC4a "7" with X65 non-blank
            // is not applicable.
            if ((CC4ArowsArray.Contains(CC4aRowsValue) & (X65RowsValue.Length > 0)))
            {
                //Invalid X65 Referred From Facility #.                                 		            		                                      
                IMessage lMessage = new cMessage(eMessageType.Error, "X65_002540", "X65_002540", "Invalid X65 Referred From Facility #. X65 Referred From Facility # "
                                                                + "must be blank when CC4a - Admitted From is not a health service facility (1-6, 8, 13, 14).");

                lMessage.MessageFields.Include(new cMessageField(X65RowsElement));
                lMessage.MessageFields.Include(new cMessageField(CC4aRowsElement));

                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X65_002540");
            }
        }//End of  public override void ReferredFromFacilityNum_X65_002540





        /// <summary>
        /// Rule X140_002550 runs for every record mode and builds a ten-code list that adds 15 to
        /// the codes used by X65_002540.
        /// </summary>
        public override void DischToFacilityNum_X140_002550(IMessages messages, IModule module)
        {

            IFieldElement X140RowsElement = module.GetFieldElement("FK302109"); // X140 - DischToFacilityType
            IFieldElement P5RowsElement = module.GetFieldElement("FK302110"); // P5 - DischTo               		            	
			string X140RowsValue = X140RowsElement.ValidateValue;
            string P5RowsValue = P5RowsElement.ValidateValue;
            // Codes held as exact strings: 1 to 6, 8, 13, 14 and 15.
            List<string> P5rowsArray = new List<string>(); // P5

            P5rowsArray.Add("1");
            P5rowsArray.Add("2");
            P5rowsArray.Add("3");
            P5rowsArray.Add("4");
            P5rowsArray.Add("5");
            P5rowsArray.Add("6");
            P5rowsArray.Add("8");
            P5rowsArray.Add("13");
            P5rowsArray.Add("14");
            P5rowsArray.Add("15");

            if ((P5rowsArray.Contains(X140RowsValue) & (P5RowsValue.Length > 0)))
            {
                //Invalid X140 Discharged to Facility #.                                 		            		                                      
                IMessage lMessage = new cMessage(eMessageType.Error, "X140_002550", "X140_002550", "Invalid X140 Discharged to Facility\u00A0 #."
                                                                + " X140 Discharged to Facility\u00A0 # must be blank when P5 Discharge To is not a health service facility (1-6, 8, 13, 14, 15).");

                lMessage.MessageFields.Include(new cMessageField(X140RowsElement));
                lMessage.MessageFields.Include(new cMessageField(P5RowsElement));

                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X140_002550");
            }
        }//End of  public override void DischToFacilityNum_X140_002550





        /// <summary>
        /// Rule A1_000270 runs only for record mode "D" and compares the record's discharge date
        /// with its assessment reference date.
        /// </summary>
        public override void AssessmentRefDate_A1_000270(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordNum] != "D")
                return;
            IFieldElement assessmentRefDateRowsElement = module.GetFieldElement("FK300601");
            IFieldElement headerDischargeDateRowsElement = module.GetFieldElement("FK302405");
            string assessmentRefDateValue = headerDischargeDateRowsElement.ValidateValue;
            string dischargeDateValue = assessmentRefDateRowsElement.ValidateValue;

            // Both raw ValidateValues must parse as dates before DateDiffCompare is called; if
            // either is not a date, the rule is reported not applicable.
            if (cCommonMethods.IsDate(assessmentRefDateRowsElement.ValidateValue) &&
                cCommonMethods.IsDate(headerDischargeDateRowsElement.ValidateValue) &&
                cCommonMethods.DateDiffCompare(dischargeDateValue, assessmentRefDateValue) < 0)
            {
                //Invalid A1 Assessment Reference Date.                                 		            		
                IMessage lMessage = new cMessage(eMessageType.Error, "A1_000270", "A1_000270", "Invalid A1 Assessment Reference Date. A1 Assessment Reference "
                                                             + "Date must be <= X80 Discharge Date of the associated Discharge record (same AA4 Facility Number, X30 Chart Number and AA3 Case Record Number)..");

                // Unlike the other rules here, this message attaches only one element.
                lMessage.MessageFields.Include(new cMessageField(assessmentRefDateRowsElement));
                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A1_000270");
            }
        }





        /// <summary>
        /// Rule DD6_001550, for modes "A" and "S", checks that the DD5 code fits the patient's age
        /// at admission, computed from date of birth and admission date.
        /// </summary>
        public override void AgeAtFirstHospitalization_DD6_001550(IMessages messages, IModule module)
        {
            string recordMode = "A";
            recordMode = module.ModuleElement.RecordElement[eRecordSettingKey.RecordNum];
            if (recordMode != "A" && recordMode != "S")
            {
                return;
            }

			// -1 marks an age that could not be computed; it stays -1 unless both dates parse, and
			// then no age band is checked.
			int ageAtAdmission = -1;
            IFieldElement psdobAdmissionRowsElement = module.GetFieldElement("FK300303");
            IFieldElement admitDateRowsElement = module.GetFieldElement("FK300401");
            IFieldElement DD5RowsElement = module.GetFieldElement("FK300506");
            // errorFlag is 0 or 1; only the age bands below set it to 1.
            int errorFlag = 0;
            // DateDiffYears is given the date of birth first and the admission date second.
            if (cCommonMethods.IsDate(admitDateRowsElement.ValidateValue) && cCommonMethods.IsDate(psdobAdmissionRowsElement.ValidateValue))
                ageAtAdmission = cCommonMethods.DateDiffYears(psdobAdmissionRowsElement.ValidateValue, admitDateRowsElement.ValidateValue);
            if (ageAtAdmission >= 0)
            {
                // Each age band widens the accepted DD5 codes. Example: age 30 falls under 45, so
                // DD5 must be "1", "2" or "3"; DD5 "4" sets the error.
                if (ageAtAdmission < 15)
                {
                    if (DD5RowsElement.ValidateValue != "1")
                        errorFlag = 1;
                }
                else if (ageAtAdmission < 25)
                {
                    if (DD5RowsElement.ValidateValue != "1" && DD5RowsElement.ValidateValue != "2")
                        errorFlag = 1;
                }
                else if (ageAtAdmission < 45)
                {
                    if (DD5RowsElement.ValidateValue != "1" && DD5RowsElement.ValidateValue != "2"
                    && DD5RowsElement.ValidateValue != "3")
                        errorFlag = 1;
                }
                else if (ageAtAdmission < 65)
                {
                    // Ages 45 to 64 accept codes 1 to 4. Age 65 or above matches no band, so
                    // errorFlag stays 0 and any DD5 value passes.
                    if (DD5RowsElement.ValidateValue != "1" && DD5RowsElement.ValidateValue != "2"
                                 && DD5RowsElement.ValidateValue != "3" && DD5RowsElement.ValidateValue != "4")
                        errorFlag = 1;
                }
            }
            // V 4.0.0.45 allow blank responses for data migration -start
            if (recordMode == "S" && DD5RowsElement.ValidateValue == "")
            {
                // In mode "S" a blank DD5 clears any error set above, so such records are reported
                // not applicable.
                errorFlag = 0;
            }
            // V 4.0.0.45 allow blank responses for data migration -end
            if (errorFlag == 1)
            {
                IMessage lMessage = new cMessage(eMessageType.Error, "DD6_001550", "DD6_001550", "Age at First Hospitalization must be in the "
                                                               + "appropriate range as per patient's age at admission.");
                // The message carries admission date, date of birth and DD5 so all three fields
                // behind the age band are shown.
                lMessage.MessageFields.Include(new cMessageField(admitDateRowsElement));
                lMessage.MessageFields.Include(new cMessageField(psdobAdmissionRowsElement));
				lMessage.MessageFields.Include(new cMessageField(DD5RowsElement));
				messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("DD6_001550");
            }
        }//End of public override void AgeAtFirstHospitalization_DD6_001550




        /// <summary>
        /// Rule X8c_002140 runs only for record modes "D" and "S"; other modes return without any
        /// message or not-applicable key.
        /// </summary>
        public override void DateArrivedOnInpatientUnitFromED_X8c_002140(IMessages messages, IModule module)
        {
            string recordMode = "A";
            recordMode = module.ModuleElement.RecordElement[eRecordSettingKey.RecordNum];
            if (recordMode != "D" && recordMode != "S")
            {
                return;
            }


            IFieldElement X8cAdmitRowsElement = module.GetFieldElement("FK302403");
            IFieldElement admitdateRowsElement = cCommonMethods.GetFieldElement(module, "FK300401", 1);
			// Both values go through ParseDateTime and back to strings before being checked with
			// IsDate and compared.
			string X8cAdmitRowsStringValue = cCommonMethods.ParseDateTime(X8cAdmitRowsElement.ValidateValue).ToString();
            string admitDateRowsStringValue = cCommonMethods.ParseDateTime(admitdateRowsElement.ValidateValue).ToString();
            // The error is raised only when both strings are dates and DateDiffCompare, given the
            // admission date first and X8c second, returns a negative value; otherwise the rule is
            // not applicable.
            if (cCommonMethods.IsDate(X8cAdmitRowsStringValue) && cCommonMethods.IsDate(admitDateRowsStringValue) &&
                cCommonMethods.DateDiffCompare(admitDateRowsStringValue.ToString(), X8cAdmitRowsStringValue.ToString()) < 0)
            {
                IMessage lMessage = new cMessage(eMessageType.Error, "X8c_002140", "X8c_002140",
                                                 "IF X8c Date Arrived on Inpatient Unit from ED not = blank THEN X8c must be >= CC1 Date Stay"
                                                 + " Began of the corresponding admission with the same AA4 Facility Number, X30 Chart Number and AA3 Case Record Number.");
                lMessage.MessageFields.Include(new cMessageField(X8cAdmitRowsElement));
                lMessage.MessageFields.Include(new cMessageField(admitdateRowsElement));
                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X8c_002140");
            }
        }//end of DateArrivedOnInpatientUnitFromED_X8c_002140





        /// <summary>
        /// Rule X131_002580 runs for every record mode and reads both values through
        /// GetFieldValidValue rather than ValidateValue.
        /// </summary>
        public override void DaysAwayFromBedPreviousFiscalYear_X131_002580(IMessages messages, IModule module)
        {
            IFieldElement x130Element = cCommonMethods.GetFieldElement(module, "FK302407", 1);
            IFieldElement x131Element = cCommonMethods.GetFieldElement(module, "FK302408", 1);
            string x130Value = cCommonMethods.GetFieldValidValue(x130Element);
            string x131Value = cCommonMethods.GetFieldValidValue(x131Element);
            // X130 must equal the exact string "0"; a value such as "00" does not trigger the
            // rule. Example: X130 "0" with X131 "5" raises the error; X130 "0" with X131 blank is
            // not applicable.
            if (x130Value == "0" && x131Value.Length > 0)
            {
                IMessage lMessage = new cMessage(eMessageType.Error, "X131_002580", "X131_002580",
                                                    "Invalid combination of X130 Total Days Away From Bed and X131 Days Away From Bed in Previous Fiscal Year.  " +
                                                    "X131 Days Away From Bed in Previous Fiscal Year must be blank when X130 Total Days Away from Bed = 0.");
                lMessage.MessageFields.Include(new cMessageField(x130Element));
                lMessage.MessageFields.Include(new cMessageField(x131Element));
                messages.Include(lMessage);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X131_002580");
            }
        }//End of  public override void DaysAwayFromBedPreviousFiscalYear_X131
    }

    // The DSM 5 (Q1) rules below are 2016 rules: they call MHRS_EditMethods2016's helpers.
    public partial class MHRS_EditMethods2016
    {

        /// <summary>
        /// Each Q1 letter from a to v maps to one field key, FK302201 to FK302222 in order, and the
        /// shared check is passed that key.
        /// </summary>
        public override void    DSM5_ProvisionalDiagnosticCategory_Q1a_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302201");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1b_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302202");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1c_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302203");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1d_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302204");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1e_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302205");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1f_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302206");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1g_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302207");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1h_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302208");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1i_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302209");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1j_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302210");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1k_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302211");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1l_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302212");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1m_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302213");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1n_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302214");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1o_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302215");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1p_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302216");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1q_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302217");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1r_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302218");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1s_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302219");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1t_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302220");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1u_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302221");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1v_002800(IMessages messages, IModule module)
        {
            CheckIsQ1_002800(messages, module, "FK302222");
        }

        /// <summary>
        /// The 002810 wrappers cover only Q1a to Q1l, keys FK302201 to FK302212, each passed to
        /// CheckIsQ1_002810.
        /// </summary>
        public override void    DSM5_ProvisionalDiagnosticCategory_Q1a_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302201");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1b_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302202");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1c_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302203");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1d_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302204");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1e_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302205");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1f_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302206");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1g_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302207");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1h_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302208");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1i_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302209");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1j_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302210");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1k_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302211");
        }

        public override void    DSM5_ProvisionalDiagnosticCategory_Q1l_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302212");
        }
    }
}

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
	public partial class DAD_EditMethods2018 : DAD_EditMethods2016
	{
	    #region New in 2018
        #region NS16 21 06_2018

        // RIGHT(PROJECT_NUMBER,3) IN ('303','306') AND 
	    // /*Is the institutional number (i.e., the digit just before the decimal) '2'*/
	    // LEFT(INSTITUTION_NUMBER,1) = '2' AND
	    //
	    // /*Do any positions in the Project Fields 2-4 and 2-5 equal the activity code "27 4" (Family Planning)?*/
	    // IF RIGHT(CHAR(PROJECT_FIELD_2_1),1) <> '' 
	    // OR RIGHT(CHAR(PROJECT_FIELD_2_2),1) <> ''	
	    // OR RIGHT(CHAR(PROJECT_FIELD_2_3),1) <> ''	
	    // OR RIGHT(CHAR(PROJECT_FIELD_2_4),1) <> '' 
	    // THEN
	    // /*If yes, generate message and set the last position in Project Field 2-1 equal to a space*/
	    // CALL LOG ( 'NS16 21 06', 1 );
	    //
	    // INSERT INTO NATIONAL_MESSAGES ( MESSAGE_NUMBER, EDIT_SCOPE, EDIT_TRIGGER, 
	    // EDIT_CONTEXTS, FIELD_SUPPRESSION, MESSAGE_FIELD_INDEX )
	    // VALUES ( 'NS16 21 06', 'PPRJ16_00', '16-21-05',
	    // '16-21-011', 
	    // '16-21-011 16-21-021 16-21-031 16-21-041 
	    // 16-21-051 16-21-061 16-21-071 16-21-081 16-21-091 16-99-011 16-99-021 16-99-031', 0 );
	    // 
	    // UPDATE PROJECT_GROUP
	    //    SET PROJECT_FIELD_2_1 = RIGHT(CHAR(PROJECT_FIELD_2_1),1)
	    //    WHERE 
	    //    CURRENT_SEGMENT_ID = TRANSACTION_SEGMENT_ID AND
	    //    LEFT(CHAR(PROJECT_FIELD_2_1),1) = ' ';
	    // 
	    //    UPDATE PROJECT_GROUP
	    //    SET PROJECT_FIELD_2_2 = RIGHT(CHAR(PROJECT_FIELD_2_2),1)
	    //    WHERE 
	    //    CURRENT_SEGMENT_ID = TRANSACTION_SEGMENT_ID AND
	    //    LEFT(CHAR(PROJECT_FIELD_2_2),1) = ' ';
	    // 
	    //    UPDATE PROJECT_GROUP
	    //    SET PROJECT_FIELD_2_3 = RIGHT(CHAR(PROJECT_FIELD_2_3),1)
	    //    WHERE 
	    //    CURRENT_SEGMENT_ID = TRANSACTION_SEGMENT_ID AND
	    //    LEFT(CHAR(PROJECT_FIELD_2_3),1) = ' ';
	    // 
	    //    UPDATE PROJECT_GROUP
	    //    SET PROJECT_FIELD_2_4 = RIGHT(CHAR(PROJECT_FIELD_2_4),1)
	    //    WHERE 
	    //    CURRENT_SEGMENT_ID = TRANSACTION_SEGMENT_ID AND
	    //    LEFT(CHAR(PROJECT_FIELD_2_4),1) = ' ';
	    // 
	    //    UPDATE NATIONAL_MESSAGES_COMM
	    //    SET JOB_ID = 1
	    //    WHERE 
	    //    MESSAGE_NUMBER = 'NS16 21 06' AND
	    //    EDIT_SCOPE = 'PPRJ16_00' AND 
	    //    EDIT_TRIGGER = '16-21-05';
	    private bool CheckNS_ProjectField21_16_21_06(IMessages messages, IFieldEdit institutionNumber,IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24, IFieldEdit projectNumber)
		{
			// Only institution numbers whose first character is "2" are checked; any other prefix
			// falls straight through to the not-applicable key.
			if (institutionNumber.Left(1) == "2")
			{
				// ValidateValue is compared whole, so the project number must be exactly "303" or
				// "306"; a longer value ending in those digits does not match here.
				if (projectNumber.ValidateValue == "303" || projectNumber.ValidateValue == "306")
				{
					// The outer test passes when any of the four project fields holds a non-blank
					// value. Each inner test passes unless its first character is numeric and its
					// whole value is a single space, which cannot both hold, so every non-null
					// field passes.
					if (!string.IsNullOrWhiteSpace(projectField21.ValidateValue) || !string.IsNullOrWhiteSpace(projectField22.ValidateValue) || !string.IsNullOrWhiteSpace(projectField23.ValidateValue) || !string.IsNullOrWhiteSpace(projectField24.ValidateValue))
					{
						if (!cCommonMethods.IsNumber(projectField22.Left(1)) || projectField22.ValidateValue != " ")
						{
							if (!cCommonMethods.IsNumber(projectField23.Left(1)) || projectField23.ValidateValue != " ")
							{
								if (!cCommonMethods.IsNumber(projectField24.Left(1)) || projectField24.ValidateValue != " ")
								{
                                    // The message names all six fields, and returning true tells a
                                    // caller that loops over occurrences to stop after the first
                                    // hit.
                                    messages.Create("NS16 21 06_2018", institutionNumber, projectField21, projectField22, projectField23, projectField24, projectNumber);
                                    return true;
                                }
							}
						}
					}
				}
			}
			// Any failed condition ends here, so the rule records either its message or its
			// not-applicable key, never both.
			messages.AddNotApplicableMessageKey("NS16 21 06_2018");
            return false;
		}
        #endregion

        #region NS16 21 16B_2018

        // /*This edit applies if Project Version is 2016 or greater.*/
        // IF INSTITUTION_NUMBER >= ' 20001' AND INSTITUTION_NUMBER <= ' 28109' AND 
        // /*Is the institutional number ( i.e., the digit just before the decimal) = 2 */
        // LEFT (INSTITUTION_NUMBER,1) = '2' AND           
        // RIGHT(PROJECT_NUMBER,3) = '306' AND 
        // /*Are there any services? -Did the client receive the professional service 64 or 65 at least once  */
        // EXISTS(SELECT PATIENT_SERVICE	
        //         FROM PATIENT_INFO
        //         WHERE PATIENT_SERVICE LIKE '%64%' OR PATIENT_SERVICE LIKE '%65%') AND
        // /*Then check if all 5 positions in Project fields 2-5 through 2-8 are blank*/
        //  (RIGHT(PROJECT_FIELD_2_5,1) = '' OR            
        //     RIGHT(PROJECT_FIELD_2_6,1) = '' OR            
        //     RIGHT(PROJECT_FIELD_2_7,1) = '' OR            
        //     RIGHT (PROJECT_FIELD_2_8,1) = '')                          
	    // THEN
	    // /*If yes, generate error message */
	    // CALL LOG( 'NS16 21 16B', 1 );
	    //  
	    // INSERT INTO NATIONAL_MESSAGES ( MESSAGE_NUMBER, EDIT_SCOPE, EDIT_TRIGGER, EDIT_CONTEXTS, FIELD_SUPPRESSION, MESSAGE_FIELD_INDEX)
	    // VALUES( 'NS16 21 16B', 'PPRJ16_00', '16-21-05',                       
	    // '03-00-011 16-21-011 16-21-021 16-21-031 16-21-041 16-21-051 16-21-061 16-21-071 16-21-081 16-21-091 16-99-041 64-00-051 64-00-061 64-00-071 65-00-051 65-00-061 65-00-071',  
    	// '03-00-011 16-21-011 16-21-021 16-21-031 16-21-041 16-21-051 16-21-061  16-21-071 16-21-081 16-21-091 16-99-041 64-00-051 64-00-061 64-00-071 65-00-051 65-00-061 65-00-071', 0 );      
       // 
		// /* Purpose of this edit is to check if the code set for data element Project Field is empty. The validation rule is "If all five positions in Project fields 2-1 through 2-8 are blank or space character then generate error". */
	    // UPDATE NATIONAL_MESSAGES_COMM
	    //  SET JOB_ID = 1
	    //  WHERE 
	    //  MESSAGE_NUMBER = 'NS16 21 16B' AND
	    //  EDIT_SCOPE = 'PPRJ16_00' AND 
	    //  EDIT_TRIGGER = '16-21-05';
        public override void NS_ProjectField21_16_21_16_B(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> patientServices, List<IFieldEdit> projectField21, List<IFieldEdit> projectField22, List<IFieldEdit> projectField23, List<IFieldEdit> projectField24, List<IFieldEdit> projectNumbers)
        {
            // A positive occurrence number is one-based and picks a single occurrence. Zero means
            // scan all occurrences. A negative value does nothing and records neither a message
            // nor a not-applicable key.
            if (occurrenceNumber > 0)
            {
                // All project lists are indexed by the same occurrence, so each must hold at least
                // occurrenceNumber entries or this throws.
                CheckNS_ProjectField21_16_21_16_B(messages, institutionNumber, patientServices, projectField21[occurrenceNumber - 1], projectField22[occurrenceNumber - 1], projectField23[occurrenceNumber - 1], projectField24[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
            }
            else if(occurrenceNumber == 0)
            {
                // Each project field 2-1 entry is paired by its own OccurrenceNumber with the
                // matching entries of the other lists, so those numbers must be one-based and
                // within range.
                foreach (IFieldEdit fe in projectField21)
                {
                    if (CheckNS_ProjectField21_16_21_16_B(messages, institutionNumber, patientServices, fe, projectField22[fe.OccurrenceNumber - 1], projectField23[fe.OccurrenceNumber - 1], projectField24[fe.OccurrenceNumber - 1], projectNumbers[fe.OccurrenceNumber - 1]))
                    {
                        // Stops at the first occurrence that raised the message, so at most one
                        // message is created per call. Earlier occurrences that did not match have
                        // each already added a not-applicable key.
                        break;
                    }
                }
            }
        }

        private bool CheckNS_ProjectField21_16_21_16_B(IMessages messages, IFieldEdit institutionNumber, List<IFieldEdit> patientServices, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24, IFieldEdit projectNumber)
        {
            // The message fields are gathered in order: institution, project number, the first
            // qualifying service, then the four project fields.
            List<IFieldEdit> messageParameters = new List<IFieldEdit>();
            // This becomes true only when the institution and project tests pass and at least one
            // patient service is 64 or 65.
            bool b = false;
            // Institution prefix "2" together with project number exactly "306"; project "303"
            // does not trigger this rule.
            if (institutionNumber.Left(1) == "2" && projectNumber.ValidateValue == "306")
            {
                messageParameters.Add(institutionNumber);
                messageParameters.Add(projectNumber);
                    // Only the first 64/65 service is added to the message, even if several
                    // qualify.
                    foreach (IFieldEdit patientService in patientServices)
                    {
                        if (CheckPatientServices_64_65(patientService))
                        {
                            messageParameters.Add(patientService);
                            b = true;
                            break;
                        }
                    }
            }

            if (b == true)
            {
                // An error is raised only when all four fields are empty strings; a single space
                // has length 1 and does not count as blank.
                if (projectField21.ValidateValue.Length == 0 &&
                    projectField22.ValidateValue.Length == 0 &&
                    projectField23.ValidateValue.Length == 0 &&
                    projectField24.ValidateValue.Length == 0)
                {
                    messageParameters.Add(projectField21);
                    messageParameters.Add(projectField22);
                    messageParameters.Add(projectField23);
                    messageParameters.Add(projectField24);

                    messages.Create("NS16 21 16B_2018", messageParameters.ToArray());
                    return true;
                }
            }
            // Reached both when the preconditions fail and when they pass but some project field
            // holds a value.
            messages.AddNotApplicableMessageKey("NS16 21 16B_2018");

            return false;
        }
        #endregion

        #region NS16 99 08_2018

        // RIGHT(PROJECT_NUMBER,3) IN ('303','306') AND 
        // /* Is the institutional number (i.e., the digit just before the decimal) in the ranges listed? */
        // LEFT(INSTITUTION_NUMBER,1) = '2' AND NOT (
        // (INSTITUTION_NUMBER = ' 20011') OR
        // (INSTITUTION_NUMBER = ' 20014') OR
        // (INSTITUTION_NUMBER = ' 20018') OR
        // (INSTITUTION_NUMBER = ' 20043') OR
        // (INSTITUTION_NUMBER = ' 20056') OR
        // (INSTITUTION_NUMBER = ' 20067') OR
        // (INSTITUTION_NUMBER = ' 20073') OR
        // (INSTITUTION_NUMBER = ' 20077') OR
        // (INSTITUTION_NUMBER = ' 20085') OR
        // (INSTITUTION_NUMBER = ' 20086') OR
        // (INSTITUTION_NUMBER = ' 20087') OR
        // (INSTITUTION_NUMBER = ' 22071') OR
        // (INSTITUTION_NUMBER = ' 22086') OR
        // (INSTITUTION_NUMBER = ' 24076'))
        // THEN
        // /* If yes, generate flag. ? */
			
        // CALL LOG( 'NS16 99 08', 1 );

        // INSERT INTO NATIONAL_MESSAGES ( MESSAGE_NUMBER, EDIT_SCOPE, EDIT_TRIGGER, EDIT_CONTEXTS, FIELD_SUPPRESSION, MESSAGE_FIELD_INDEX )
        // VALUES ( 'NS16 99 08', 'PPRJ16_00', '16-21-05', '16-99-011', '16-21-011 16-21-021 16-21-031 16-21-041 16-21-051 16-21-061 16-21-071 16-21-081 16-21-091 16-99-011 16-99-021 16-99-031', 0 );

        // UPDATE NATIONAL_MESSAGES_COMM
        // SET JOB_ID = 1
        // WHERE 
        // MESSAGE_NUMBER = 'NS16 99 08' AND
        // EDIT_SCOPE = 'PPRJ16_00' AND 
        // EDIT_TRIGGER = '16-21-05' 
        // /*Check if data element range is not empty to apply the validation */
        // AND
        // 	(NOT ('' LIKE '%16-99-011%') 
        // 		OR '16-21-011 16-21-021 16-21-031 16-21-041 16-21-051 16-21-061  16-21-071 16-21-081 16-21-091 16-99-011 16-99-021 16-99-031' IS NULL 
        // 		OR '16-21-011 16-21-021 16-21-031 16-21-041 16-21-051 16-21-061  16-21-071 16-21-081 16-21-091 16-99-011 16-99-021 16-99-031' = '')
        public override void NS_ProjectNumber_16_99_08(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers)
        {
            // Same occurrence convention as above: positive selects one, zero scans all, negative
            // does nothing.
            if (occurrenceNumber > 0)
            {
                CheckNS_ProjectNumber_16_99_08(messages, institutionNumber, projectNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fe in projectNumbers)
                {
                    // The institution number is the same on every pass, so the loop actually
                    // varies only the project number and stops at the first 303 or 306.
                    if (CheckNS_ProjectNumber_16_99_08(messages, institutionNumber, fe))
                    {
                        break;
                    }
                }
            }
        }

        private bool CheckNS_ProjectNumber_16_99_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber)
        {
            if (institutionNumber.Left(1) == "2")
            {
                // The exception numbers carry no leading space, so the match needs ValidateValue
                // to hold exactly five digits with no padding.
                HashSet<string> exceptionSet = new HashSet<string> { "20011", "20014", "20018", "20043", "20056", "20067", "20073", "20077", "20085", "20086", "20087", "22071", "22086", "24076" };
                // Listed institutions are exempt. Any other institution starting with "2" is
                // flagged when its project number is 303 or 306.
                if (!exceptionSet.Contains(institutionNumber.ValidateValue))
                {
                    if (projectNumber.ValidateValue == "303" || projectNumber.ValidateValue == "306")
                    {
                        messages.Create("NS16 99 08_2018", institutionNumber, projectNumber);
                        return true;
                    }
                }
            }

            // Each project number that is not flagged records the not-applicable key, so a
            // zero-occurrence scan can add it more than once.
            messages.AddNotApplicableMessageKey("NS16 99 08_2018");
            return false;
        }
        #endregion

        #region NS11 22 50_2018
        //  IF INSTITUTION_NUMBER >= ' 20001' AND INSTITUTION_NUMBER <= ' 28109' AND
        // LEFT(INSTITUTION_NUMBER,1) = '2' AND EXISTS(
        // SELECT INTERVENTION_CODE
        // FROM INTERVENTION_GROUP
        // WHERE 
        // RIGHT(INTERVENTION_CODE,5) = '3SQ50' AND
        // INTERVENTION_JOINT_IDENTIFIER = '1') OR
        // EXISTS(SELECT 
        // INTERVENTION_CODE
        // FROM INTERVENTION_GROUP
        // WHERE 
        // RIGHT(INTERVENTION_CODE,5) = '3SQ50' AND
        // INTERVENTION_JOINT_IDENTIFIER = '2' AND
        // INTERVENTION_ATTRIBUTE_STATUS IN ('C','D','1','2','3','4','5') AND
        // INTERVENTION_LOCATION = 'B' AND
        // LEFT(INTERVENTION_ATTRIBUTE_OOH_INDICATOR,1) <> '11')
        public override void NS_InterventionJointIdentifier_11_22_50(IMessages messages, int occurrenceNumber, string cjrrFlag, IFieldEdit institutionNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> oohIndicators, List<IFieldEdit> interventionJointIdentifiers)
        {

        }
        #endregion

        #region NL03 07 16 _2018
        //DE content set == M, F, X, U  ===> fail
        public override void NL_Weight07_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit weight, IFieldEdit entryCode)
        {

        }
        #endregion

        #region NL03 29 16 _2018
        //IF LEFT(INSTITUTION_NUMBER,1) = '0' AND (ENTRY_CODE = 'S' OR ENTRY_CODE = 's') AND CHAR(WEIGHT) = ''
        public override void NL_Weight_03_29_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit weight, IFieldEdit entryCode)
        {
            // The entry code is upper-cased, so "s" and "S" both match. Weight must be an empty
            // string; whitespace counts as a value.
            if(institutionNumber.Left(1) == "0" && entryCode.ValidateValue.ToUpper() == "S" && weight.ValidateValue.Length == 0)
            {
                // The message key has no year suffix, and both branches use the same key.
                messages.Create("NL03 29 16", institutionNumber, weight, entryCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey("NL03 29 16");
            }
        }
        #endregion

        #endregion
    }
}

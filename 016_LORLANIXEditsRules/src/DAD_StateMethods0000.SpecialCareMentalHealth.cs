using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public partial class DAD_StateMethods0000 : DAD_StateMethodsBase
    {
        public override void DAD_EpisodeEndTime(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses, List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervLocationCodes)
        {
            // A positive occurrenceNumber checks just that occurrence. The lists are parallel and
            // 1-based, so occurrence 1 is at index 0. Zero checks every occurrence, and a negative
            // value adds no result at all.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_EpisodeEndTime(occurrenceNumber, intervEpisodeStartDates[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1], intervAttStatuses[occurrenceNumber - 1], intervOOHIndicators[occurrenceNumber - 1], intervLocationCodes[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in intervEpisodeStartDates)
                    stateResults.Include(CheckDAD_EpisodeEndTime(e.OccurrenceNumber, e, interventionCodes[e.OccurrenceNumber - 1], intervAttStatuses[e.OccurrenceNumber - 1], intervOOHIndicators[e.OccurrenceNumber - 1], intervLocationCodes[e.OccurrenceNumber - 1]));
        }

        private IStateResult CheckDAD_EpisodeEndTime(int occurrenceNumber, IFieldEdit intervEpisodeStartDate, IFieldEdit interventionCode, IFieldEdit intervAttStatus, IFieldEdit intervOOHIndicator, IFieldEdit intervLocationCode)
        {
			// FK11307 - Episode End Time
			// Field is Required when the following are true:
			// Intervention Locaton Code = 01 (Main Area) or 08 (OR)
			// AND
			// Intervention Attendant Status does not start with A
			// AND
			// Intervention Code <> CANCELLED
			// AND
			// Intervention Out of Hours indicator <> Y
			if ((intervLocationCode.ValidateValue == "01" || intervLocationCode.ValidateValue == "08"))
				if (intervAttStatus.Left(1) != "A" && interventionCode.ValidateValue.ToUpper() != "CANCELLED" && intervOOHIndicator.ValidateValue.ToUpper() != "Y")
				    return new cStateResult("FK11307", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);

			// All other cases stay editable with no requirement, including a cancelled
			// intervention or an out-of-hours one.
			return new cStateResult("FK11307", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);          
        }

        public override void DAD_EpisodeDuration(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes, List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes)
        {
            // Same dispatch as the episode end time: index occurrenceNumber - 1, or every start
            // date when occurrenceNumber is 0.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_EpisodeDuration(occurrenceNumber, episodeStartDates[occurrenceNumber - 1], episodeStartTimes[occurrenceNumber - 1], episodeEndDates[occurrenceNumber - 1], episodeEndTimes[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in episodeStartDates)
                    stateResults.Include(CheckDAD_EpisodeDuration(e.OccurrenceNumber, e, episodeStartTimes[e.OccurrenceNumber - 1], episodeEndDates[e.OccurrenceNumber - 1], episodeEndTimes[e.OccurrenceNumber - 1]));
        }

        private IStateResult CheckDAD_EpisodeDuration(int occurrenceNumber, IFieldEdit episodeStartDate, IFieldEdit episodeStartTime, IFieldEdit episodeEndDate, IFieldEdit episodeEndTime)
        {
			// FK11308 - Episode Duration (MINUTES)
			// Field is read-only when the following are true:
			// Episode Start Date is valid
			// AND
			// Episode End Date is valid
			if (cCommonMethods.IsDate(episodeStartDate.ValidateValue) && cCommonMethods.IsDate(episodeEndDate.ValidateValue))
				return new cStateResult("FK11308", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);

			return new cStateResult("FK11308", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);          
        }

        public override void DAD_PreAdmitFlag(IStateResults stateResults, int occurrenceNumber, string institutionType, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> intervOOHIndicators)
        {
            // Same dispatch as above. Here the out-of-hours list must line up with the episode
            // start dates.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_PreAdmitFlag(occurrenceNumber, institutionType, intervEpisodeStartDates[occurrenceNumber - 1], intervOOHIndicators[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in intervEpisodeStartDates)
                    stateResults.Include(CheckDAD_PreAdmitFlag(e.OccurrenceNumber, institutionType, e, intervOOHIndicators[e.OccurrenceNumber - 1]));
        }

        private IStateResult CheckDAD_PreAdmitFlag(int occurrenceNumber, string institutionType, IFieldEdit intervEpisodeStartDate, IFieldEdit intervOOHIndicator)
        {
			// FK11323 - Pre Admit Flag
			// Field is read-only when Institution Type is not Acute or the 
			// intervention is out of hours

			if (institutionType != "1" || intervOOHIndicator.ValidateValue.ToUpper() == "Y")
				return new cStateResult("FK11323", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			
			return new cStateResult("FK11323", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);          
        }
        
        public override void DAD_SCUNumber(IStateResults stateResults, int occurrenceNumber, eModuleType moduleType, string institutionType, List<IFieldEdit> scuNumbers)
        {
            // The SCU numbers list only supplies the occurrence numbers. The rule itself never
            // reads a field value.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUNumber(occurrenceNumber, moduleType, institutionType));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in scuNumbers)
                    stateResults.Include(CheckDAD_SCUNumber(e.OccurrenceNumber, moduleType, institutionType));
        }

        private IStateResult CheckDAD_SCUNumber(int occurrenceNumber, eModuleType moduleType, string institutionType)
        {
			// FK11403 - SCU Number
			if (moduleType.Equals(eModuleType.Quality))
				return new cStateResult("FK11403", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
				
			// Required Edit for "SCU Number" =  
			// Mandatory for the FIRST SCU Number (occurrence 1) when 
			// Institution Type = 1 - Acute
			if (institutionType != "1")
				return new cStateResult("FK11403", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);                

			// Is Mandatory if First occurrence and Acute institution type...
			if (occurrenceNumber == 1 && institutionType == "1")
				return new cStateResult("FK11403", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
				
			// Optionally Present
			return new cStateResult("FK11403", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
        }

        public override void DAD_SCUAdmitDate(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // The admit date follows the SCU number of the same occurrence, so both lists share
            // the same 1-based numbering.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUAdmitDate(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in scuNumbers)
                    stateResults.Include(CheckDAD_SCUAdmitDate(e.OccurrenceNumber, e));
        }

        private IStateResult CheckDAD_SCUAdmitDate(int occurrenceNumber, IFieldEdit scuNumber)
        {
			// FK11404 - SCU Admit Date
			// Required Edit for Admit date = Mandatory unless the ‘SCU Number’ is blank or 99.

			// Not available
			if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
				return new cStateResult("FK11404", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			
			// Mandatory when SCU Number is present in this occurrence...
			return new cStateResult("FK11404", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);          
        }

        public override void DAD_SCUAdmitTime(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // Same per-occurrence dispatch, here driven by the SCU number of that occurrence.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUAdmitTime(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in scuNumbers)
                    stateResults.Include(CheckDAD_SCUAdmitTime(e.OccurrenceNumber, e));
        }
		private IStateResult CheckDAD_SCUAdmitTime(int occurrenceNumber, IFieldEdit scuNumber)
		{
			// Required Edit for Admit time = Mandatory unless the ‘SCU Number’ is blank or 99.

			// Not available
			if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
				return new cStateResult("FK11405", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			
			// Mandatory when SCU Number is present in this occurrence...
			return new cStateResult("FK11405", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);          
        }

        public override void DAD_SCUDischargeDate(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // Same per-occurrence dispatch, here driven by the SCU number of that occurrence.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUDischargeDate(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in scuNumbers)
                    stateResults.Include(CheckDAD_SCUDischargeDate(e.OccurrenceNumber, e));
        }

        private IStateResult CheckDAD_SCUDischargeDate(int occurrenceNumber, IFieldEdit scuNumber)
        {
			// Required Edit for Discharge date = Mandatory unless the ‘SCU Number’ is blank or 99.

			// Not available
			if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
				return new cStateResult("FK11406", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			
			// Mandatory when SCU Number is present in this occurrence...
			return new cStateResult("FK11406", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);          
        }

        public override void DAD_SCUDischargeTime(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // Same per-occurrence dispatch, here driven by the SCU number of that occurrence.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUDischargeTime(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in scuNumbers)
                    stateResults.Include(CheckDAD_SCUDischargeTime(e.OccurrenceNumber, e));
        }

        private IStateResult CheckDAD_SCUDischargeTime(int occurrenceNumber, IFieldEdit scuNumber)
        {
			// Required Edit for Discharge time = Mandatory unless the ‘SCU Number’ is blank or 99.

			if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
				return new cStateResult("FK11407", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			
			// Mandatory when SCU Number is present in this occurrence...
			return new cStateResult("FK11407", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire);          
        }

        public override void DAD_SCUDays(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // Same per-occurrence dispatch, here driven by the SCU number of that occurrence.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUDays(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in scuNumbers)
                    stateResults.Include(CheckDAD_SCUDays(e.OccurrenceNumber, e));
        }

        private IStateResult CheckDAD_SCUDays(int occurrenceNumber, IFieldEdit scuNumber)
        {
			// Days are read-only when the ‘SCU Number’ is blank or 99.

			if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
				return new cStateResult("FK11408", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			
			// Optional when SCU Number is present in this occurrence...
			return new cStateResult("FK11408", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);     
        }

        public override void DAD_SCUHours(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // Same per-occurrence dispatch, here driven by the SCU number of that occurrence.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUHours(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in scuNumbers)
                    stateResults.Include(CheckDAD_SCUHours(e.OccurrenceNumber, e));
        }

        private IStateResult CheckDAD_SCUHours(int occurrenceNumber, IFieldEdit scuNumber)
        {
			// Hours are read-only when the ‘SCU Number’ is blank or 99.

			if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
				return new cStateResult("FK11409", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			
			// Optional when SCU Number is present in this occurrence...
			return new cStateResult("FK11409", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);          
        }

        public override void DAD_SCUDiagCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers)
        {
            // Same per-occurrence dispatch, here driven by the SCU number of that occurrence.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_SCUDiagCode(occurrenceNumber, scuNumbers[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in scuNumbers)
                    stateResults.Include(CheckDAD_SCUDiagCode(e.OccurrenceNumber, e));
        }
		private IStateResult CheckDAD_SCUDiagCode(int occurrenceNumber, IFieldEdit scuNumber)
		{
			// FK11410 - SCU Diag. Code
			// Diag. Code is read-only when the ‘SCU Number’ is blank or 99.

			if (scuNumber.ValidateValue.Length == 0 || scuNumber.ValidateValue == "99")
				return new cStateResult("FK11410", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			
			// Optional when SCU Number is present in this occurrence...
			return new cStateResult("FK11410", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);  
        }
        
        public override IStateResult DAD_ReferralSource(string mentalHealthFlag, string provinceCode)
        {
            // The shared mental health indicator check decides this field from the flag and
            // province code alone.
            return CheckMentalHealthIndicator("FK11602", mentalHealthFlag, provinceCode);
        }

        public override IStateResult DAD_AdmitMethod(string mentalHealthFlag, string provinceCode)
        {
            return CheckMentalHealthIndicator("FK11603", mentalHealthFlag, provinceCode);
        }

        public override IStateResult DAD_LegalStatusChange(string mentalHealthFlag, string provinceCode, string institutionType, List<IFieldEdit> patientServices)
        {
            // Only the flag and province code are passed on. The institution type and patient
            // services are accepted but not used by this rule.
            return CheckMentalHealthIndicator("FK11604", mentalHealthFlag, provinceCode);
        }

        public override IStateResult DAD_AWOL(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
			// ● Field is optional when the Mental Health Flag is 0 or Discharge Disposition is not 06
			// ● Field is conditional when Mental Health flag = 1 and Discharge Disposition is 06
			if (dischargeDisposition.ValidateValue != "06" || mentalHealthFlag == "0")
				return new cStateResult("FK11605", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

			// This branch is reached only with disposition 06 and a flag other than "0".
			if (mentalHealthFlag == "1")  // MH = 1 and Discharge Disposition = 06
				return new cStateResult("FK11605", 1, eFieldEnabled.Enable, eFieldStatus.None);   
        
            // This is reached only when the flag is neither "0" nor "1", for example when it is
            // empty. The field is then editable and optional.
            return new cStateResult("FK11605", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        public override IStateResult DAD_Suicide(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
			// ● Field is optional when the Mental Health Flag is 0 or Discharge Disposition is not 07
			// ● Field is conditional when Mental Health flag = 1 and Discharge Disposition is 07
			if (dischargeDisposition.ValidateValue != "07" || mentalHealthFlag == "0")
				return new cStateResult("FK11606", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

			if (mentalHealthFlag == "1") // MH = 1 and Discharge Disposition = 07
				return new cStateResult("FK11606", 1, eFieldEnabled.Enable, eFieldStatus.None);   
        
            // A flag that is neither "0" nor "1" ends here, leaving the field editable and
            // optional.
            return new cStateResult("FK11606", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        public override IStateResult DAD_PreviousPsychiatricAdmit(string mentalHealthFlag, string provinceCode, string institutionType, List<IFieldEdit> patientServices)
        {
            // As with legal status change, only the flag and province code take part, so
            // institution type and services have no effect.
            return CheckMentalHealthIndicator("FK11607", mentalHealthFlag, provinceCode);
        }

        public override IStateResult DAD_ReferredTo(string mentalHealthFlag, IFieldEdit dischargeDisposition)
        {
			// ● Field is optional when the Mental Health Flag is 0 OR Discharge Disposition is not "01","02","03","04","05", or 12
			// ● Field is conditional when Mental Health flag = 1 and Discharge Disposition is "01","02","03","04","05", or 12
			if (!(new List<string>() {"01", "02", "03", "04", "05", "12"}.Contains(dischargeDisposition.ValidateValue)) || mentalHealthFlag == "0")
				return new cStateResult("FK11608", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

			if (mentalHealthFlag == "1") // MH = 1 and Discharge Disposition = 01, 02, 03, 04, 05, or 12
				return new cStateResult("FK11608", 1, eFieldEnabled.Enable, eFieldStatus.None);
        
            // This is reached only with a listed disposition and a flag other than "0" or "1".
            return new cStateResult("FK11608", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }
            
        public override IStateResult DAD_ECTTreatment(string mentalHealthFlag, string provinceCode)
        {
            return CheckMentalHealthIndicator("FK11609", mentalHealthFlag, provinceCode);
        }

        public override IStateResult DAD_NumberECT(string mentalHealthFlag, IFieldEdit ectTreatment, string institutionType, IFieldEdit numECTTreatments)
        {
			// ● Field is optional and read-only when the ECT TREATMENT Field = 1 or Mental Health Flag is 0
			// ● Field is conditional when ECT TREATMENT Field is present and <> 1 and Mental Health Flag is 1
			
			if (ectTreatment.ValidateValue == "1" || mentalHealthFlag == "0")
				return new cStateResult("FK11610", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

			// A blank ECT treatment fails the length test. With flag "1" it therefore drops to the
			// optional result below rather than this one.
			if (ectTreatment.ValidateValue.Length > 0 && ectTreatment.ValidateValue != "1" && mentalHealthFlag == "1") // MH = 1 and ECT Treatment = Anything but 1
				return new cStateResult("FK11610", 1, eFieldEnabled.Enable, eFieldStatus.None);
        
            // This covers a blank ECT treatment and a flag other than "0" or "1". The institution
            // type and current count are not consulted.
            return new cStateResult("FK11610", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

         public override IStateResult DAD_Education(string mentalHealthFlag, string provinceCode)
        {
            // The shared mental health indicator check decides this field from the flag and
            // province code alone.
            return CheckMentalHealthIndicator("FK11611", mentalHealthFlag, provinceCode);
        }

        public override IStateResult DAD_EmploymentStatus(string mentalHealthFlag, string provinceCode)
        {
            // The shared mental health indicator check decides this field from the flag and
            // province code alone.
            return CheckMentalHealthIndicator("FK11612", mentalHealthFlag, provinceCode);
        }

        public override IStateResult DAD_FinancialSupport(string mentalHealthFlag, string provinceCode)
        {
            // The shared mental health indicator check decides this field from the flag and
            // province code alone.
            return CheckMentalHealthIndicator("FK11613", mentalHealthFlag, provinceCode);
        }

        #region Project Data

        public override void DAD_ProjectDataField1(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s)
        {
            // The project numbers drive this dispatch. Each data field list must have an entry at
            // the same 1-based position.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField1(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField1(e.OccurrenceNumber, instutionType, institutionNumber, e, projectDataField1s[e.OccurrenceNumber - 1]));
        }

        private IStateResult CheckDAD_ProjectDataField1(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField1)
        {
            // The shared check gets the project number as an integer, but the project rules below
            // compare the text. A value such as "0150" would pass the shared check as 150 yet not
            // match "150" here.
            IStateResult result = CheckProjectDataField(projectDataField1, occurrenceNumber, projectNumber.SystemValueAsInt);

            // No need to evaluate my rules if standard method fails...
            if (result.FieldStatus.Equals(eFieldStatus.None))
                return result;

            // FK11623 – Project Data 1 - Project 150, or Project 100 when the institution number
            // starts with '5' and Institution Type = Acute.
            if (projectNumber.ValidateValue == "150" || (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1"))
            {
                // Only a project match changes the shared result, and then only to Mandatory and
                // Enabled. Every other case returns the shared check's result unchanged.
                result.FieldStatus = eFieldStatus.SystemRequire;
                result.FieldEnabled = eFieldEnabled.Enable;
            }

            return result;
        }

        public override void DAD_ProjectDataField2(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField2s)
        {
            // Same per-occurrence dispatch, here driven by the project numbers.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField2(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField2s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField2(e.OccurrenceNumber, e, projectDataField2s[e.OccurrenceNumber - 1]));
        }

        private IStateResult CheckDAD_ProjectDataField2(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField2)
        {
            IStateResult result = CheckProjectDataField(projectDataField2, occurrenceNumber, projectNumber.SystemValueAsInt);

            // No need to evaluate my rules if standard method fails...
            if (result.FieldStatus.Equals(eFieldStatus.None))
                return result;

            // FK11714 - Project Data 2 - Project 150
            // Field is Mandatory if Project 150 is reported with this inpatient episode.
            if (projectNumber.ValidateValue == "150")
            {
                // Project 150 forces this field to be mandatory and enabled. Other projects keep
                // the shared result.
                result.FieldStatus = eFieldStatus.SystemRequire;
                result.FieldEnabled = eFieldEnabled.Enable;
            }

            return result;
        }

        public override void DAD_ProjectDataField3(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField3s)
        {
            // Same per-occurrence dispatch, here driven by the project numbers.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField3(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField3s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField3(e.OccurrenceNumber, e, projectDataField3s[e.OccurrenceNumber - 1]));
        }

        private IStateResult CheckDAD_ProjectDataField3(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField3)
        {
            IStateResult result = CheckProjectDataField(projectDataField3, occurrenceNumber, projectNumber.SystemValueAsInt);

            // No need to evaluate my rules if standard method fails...
            if (result.FieldStatus.Equals(eFieldStatus.None))
                return result;

            // FK11715 - Project Data 3 = Project 150
            // Field is Mandatory if Project 150 is reported with this inpatient episode.
            if (projectNumber.ValidateValue == "150")
            {
                // Project 150 forces this field to be mandatory and enabled. Other projects keep
                // the shared result.
                result.FieldStatus = eFieldStatus.SystemRequire;
                result.FieldEnabled = eFieldEnabled.Enable;
            }
            return result;
        }

        public override void DAD_ProjectDataField4(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField4s)
        {
            // Same per-occurrence dispatch, here driven by the project numbers.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField4(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField4s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField4(e.OccurrenceNumber, e, projectDataField4s[e.OccurrenceNumber - 1]));
        }

        private IStateResult CheckDAD_ProjectDataField4(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField4)
        {
            IStateResult result = CheckProjectDataField(projectDataField4, occurrenceNumber, projectNumber.SystemValueAsInt);

            // No need to evaluate my rules if standard method fails...
            if (result.FieldStatus.Equals(eFieldStatus.None))
                return result;

            // FK11716 - Project Data 4 = Project 150
            // Field is Mandatory if Project 150 is reported with this inpatient episode.
            if (projectNumber.ValidateValue == "150")
            {
                // Project 150 forces this field to be mandatory and enabled. Other projects keep
                // the shared result.
                result.FieldStatus = eFieldStatus.SystemRequire;
                result.FieldEnabled = eFieldEnabled.Enable;
            }
            return result;
        }

        public override void DAD_ProjectDataField5(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField5s)
        {
            // Same per-occurrence dispatch, here driven by the project numbers. Each data field 5
            // entry must line up with its project number.
            if (occurrenceNumber > 0)
                stateResults.Include(CheckDAD_ProjectDataField5(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField5s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit e in projectNumbers)
                    stateResults.Include(CheckDAD_ProjectDataField5(e.OccurrenceNumber, e, projectDataField5s[e.OccurrenceNumber - 1]));
        }

        #endregion
    }
}

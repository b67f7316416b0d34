/*
 * Decides, for each field of a discharge abstract covering emergency department exit, discharge,
 * newborn, service transfer, provider, diagnosis and intervention data, whether it is enabled and
 * whether it is system-required, and returns cStateResult objects tagged with an FK rule code and
 * an occurrence number. Single-value rules take the current values of the fields they depend on
 * and return one result, or null where no branch matches. Repeating-group rules take an
 * IStateResults collection and either the 1-based occurrence to evaluate or 0 to evaluate every
 * occurrence. They hand each occurrence to a private Check helper and add its result with Include.
 * Sibling lists are indexed by OccurrenceNumber minus one, so each list must line up position for
 * position with the occurrences it describes.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public partial class DAD_StateMethods0000 : DAD_StateMethodsBase
    {
        #region  FK10307  '00-P01'

        #region  FK10308  '00-063'
        
        /// <summary>
        /// Gives the FK10308 state for the readmit code: disabled unless the institution type is
        /// "1" and the entry code is not "S", in which case it is enabled but optional.
        /// </summary>
        public override IStateResult DAD_ReAdmitCode(string submittingProvince, string institutionType, IFieldEdit entryCode)
        {
            // The institution-type test comes first, so for any type other than "1" the entry code
            // is never read.
            if (institutionType != "1")
            {
                return new cStateResult("FK10308", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (entryCode.ValidateValue.ToUpper() == "S")
            {
                // The entry code is upper-cased before the comparison, so "s" and "S" both disable
                // the field.
                return new cStateResult("FK10308", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10308", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion  FK10308  '00-063'

        #region  FK10309  '00-055'

        /// <summary>
        /// Evaluates FK10309 through an ordered chain in which each check runs only when every
        /// earlier one failed, so the first match decides the result.
        /// </summary>
        public override IStateResult DAD_DatePatientLeftED(string submittingProvince, string institutionType, IFieldEdit timePatientLeftED,
                                                           IFieldEdit institutionNumber, IFieldEdit entryCode)
        {
            // Example: entry code "e" passes here because of ToUpper, and then institution type
            // "1" with a filled time makes the date required.
            if (entryCode.ValidateValue.ToUpper() != "E")
            {
                return new cStateResult("FK10309", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (institutionType != "1")
            {
                return new cStateResult("FK10309", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (timePatientLeftED.ValidateValue.Length > 0)
            {
                // A time already entered forces the matching date to be required, mirroring the
                // date-to-time rule in DAD_TimePatientLeftED.
                return new cStateResult("FK10309", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (institutionNumber.Left(1) == "5" || institutionNumber.Left(1) == "6" || institutionNumber.Left(1) == "9")
            {
                // This is reached only when the time is empty; an institution number whose Left(1)
                // is "5", "6" or "9" makes the date required even though no time was given.
                if (institutionType == "1" && entryCode.ValidateValue.ToUpper() == "E")
                {
                    return new cStateResult("FK10309", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }
            // Null means no state was decided, which happens for entry "E", type "1", an empty
            // time and an institution number outside 5, 6 and 9.
            return null;
        }

        #endregion  FK10309  '00-055'

        #region  FK10310  '00-057'

        /// <summary>
        /// Uses the same gating as DAD_DatePatientLeftED with the roles swapped: a filled date
        /// makes the time required. There is no institution-number branch, so an empty date returns
        /// null.
        /// </summary>
        public override IStateResult DAD_TimePatientLeftED(string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() != "E")
            {
                return new cStateResult("FK10310", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (institutionType != "1")
            {
                return new cStateResult("FK10310", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (datePatientLeftED.ValidateValue.Length > 0)
            {
                return new cStateResult("FK10310", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return null;
        }

        #endregion  FK10310  '00-057'

        #region  FK10311  '00-059'

        /// <summary>
        /// The field is unconditionally disabled; the method takes no inputs, so the result is the
        /// same on every call.
        /// </summary>
        public override IStateResult DAD_WaitTimeED()
        {
            return new cStateResult("FK10311", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        #endregion  FK10311  '00-059'

        #region  FK10318  '00-070'

        /// <summary>
        /// Like DAD_WaitTimeED, the field is always disabled and no inputs are consulted.
        /// </summary>
        public override IStateResult DAD_WaitTimeEDHours()
        {
            return new cStateResult("FK10318", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        #endregion  FK10318  '00-070'

        #region  FK10402  '00-P05'

        #region  FK10403  '00-P06'

        /// <summary>
        /// The abstract-profile flag wins over the module, so a profile disables the field whatever
        /// moduleID is. Otherwise the date is required only in the CurrentDAD module and optional
        /// in any other.
        /// </summary>
        public override IStateResult DAD_DischargeDate(bool isAbstractProfile, eModuleID moduleID)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK10402", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (moduleID == eModuleID.CurrentDAD)
            {
                return new cStateResult("FK10402", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK10402", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion  FK10403  '00-P06'

        #region  FK10404  '00-P07'

        /// <summary>
        /// Makes the same decision as DAD_DischargeDate, reported under the FK10403 code so the
        /// time and date states can be told apart.
        /// </summary>
        public override IStateResult DAD_DischargeTime(bool isAbstractProfile, eModuleID moduleID)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK10403", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (moduleID == eModuleID.CurrentDAD)
            {
                return new cStateResult("FK10403", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK10403", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion  FK10404  '00-P07'

        #endregion  FK10404  '00-P07'
        
        #region  FK10405  '00-P08'

        /// <summary>
        /// The comparison is an exact string match on two-digit values, so "5" or "5 " would not
        /// match "05" and would leave the field enabled.
        /// </summary>
        public override IStateResult DAD_InstitutionTo(IFieldEdit dischargeDisposition)
        {
            // Any disposition in this set of six codes disables the destination field; every other
            // value, including an empty one, enables it as optional.
            if(dischargeDisposition.ValidateValue == "05" || dischargeDisposition.ValidateValue == "06" || dischargeDisposition.ValidateValue == "07" ||
               dischargeDisposition.ValidateValue == "08" || dischargeDisposition.ValidateValue == "09" || dischargeDisposition.ValidateValue == "12")
            {
                return new cStateResult("FK10404", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10404", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        #endregion  FK10405  '00-P08'

        #region  FK10406  '00-P09'

        /// <summary>
        /// The field is always enabled and required, with no inputs.
        /// </summary>
        public override IStateResult DAD_DischargeDisposition()
        {
            return new cStateResult("FK10405", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        #endregion 'FK10406  '00-P09'

        #endregion  FK10402  '00-P05'

        #region FK10409  '00-P13'
        
        #region FK10024  '00-P15'

        /// <summary>
        /// Maps the three-way outcome of CheckMaternalNewborn onto the chart field: 0 disables it,
        /// 1 makes it required, and any other value leaves it enabled and optional.
        /// </summary>
        public override IStateResult DAD_MaternalNewbornChart(string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory,
                                                              List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            switch (CheckMaternalNewborn(institutionType, entryCode, admissionCategory, diagnosisCodes, diagnosisTypes))
            {
                case 0:
                    return new cStateResult("FK10024", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
                case 1:
                    return new cStateResult("FK10024", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                default:
                    return new cStateResult("FK10024", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }            
        }

        #endregion FK10024  '00-P15'

        /// <summary>
        /// Shares CheckMaternalNewborn with DAD_MaternalNewbornChart, so both fields react to the
        /// same inputs. Here only outcome 0 changes the state, disabling the date, while other
        /// outcomes leave it enabled and optional.
        /// </summary>
        public override IStateResult DAD_NewbornDischargeDate(string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory,
                                                              List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            switch (CheckMaternalNewborn(institutionType, entryCode, admissionCategory, diagnosisCodes, diagnosisTypes))
            {
                case 0:
                    return new cStateResult("FK10409", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
                case 1:
                    return new cStateResult("FK10409", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                default:
                    return new cStateResult("FK10409", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }            
        }

        #endregion  FK10409  '00-P13'

        #region  FK10505  '00-P40'

        /// <summary>
        /// Reads the submitting province and, for "AB", the upper-cased admission category; every
        /// branch returns an enabled, optional FK10505 result.
        /// </summary>
        public override IStateResult DAD_UniqueLifetimeID(string submittingProvince, IFieldEdit admissionCategory)
        {
            if(submittingProvince != "AB")
            {
                return new cStateResult("FK10505", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (admissionCategory.ValidateValue.ToUpper() != "S" && admissionCategory.ValidateValue.ToUpper() != "R" &&
                     admissionCategory.ValidateValue.ToUpper() != "C")
            {
                return new cStateResult("FK10505", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK10505", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }            
        }

        #endregion  FK10505  '00-P40'

        #region  FK10504  '00-P39'

        /// <summary>
        /// Enables the Glasgow Coma Scale only when some diagnosis has a Left(3) value of "S06"
        /// with a qualifying type; the age then decides between required and optional.
        /// </summary>
        public override IStateResult DAD_GlasgowComaScale(string ageYears, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            // Set by any qualifying diagnosis and never reset, so one match among many occurrences
            // is enough.
            bool haveInjuryDiag = false;

            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                string codeLeft3 = diagnosisCode.Left(3);
                // The type list is indexed by the code's OccurrenceNumber minus one, so
                // diagnosisTypes must hold an entry at the same position as each code; for
                // example, a code with occurrence 3 reads diagnosisTypes[2].
                string diagnosisType = diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper();

                if (codeLeft3 == "S06")
                {
                    // Types are upper-cased before comparison, so "m" and "w" count as well as "M"
                    // and "W".
                    if (diagnosisType == "M" || diagnosisType == "1" || diagnosisType == "2" || diagnosisType == "W" ||
                        diagnosisType == "X" || diagnosisType == "Y")
                    {
                        haveInjuryDiag = true;
                    }
                }
            }

            // With no qualifying diagnosis, including when diagnosisCodes is empty, the field is
            // disabled.
            if (!haveInjuryDiag)
            {
                return new cStateResult("FK10504", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (haveInjuryDiag && cCommonMethods.ParseInteger(ageYears) > 3)
            {
                // The age must parse to more than 3 for the field to be required. For an S06 code
                // of type "1", age "5" gives required, while age "3" or "2" gives enabled but
                // optional.
                return new cStateResult("FK10504", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK10504", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }            
        }

        #endregion FK10504  '00-P39'

        #region  FK10903  '00-P47'

        /// <summary>
        /// An occurrence above 0 evaluates just that row using transferDays[occurrenceNumber - 1],
        /// and occurrence 0 evaluates every row in transferDays; a negative occurrence adds nothing
        /// to stateResults.
        /// </summary>
        public override void DAD_PatientService(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> transferDays)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_PatientService(occurrenceNumber, transferDays[occurrenceNumber-1]));
            }
            else if (occurrenceNumber == 0)
            {
                // In the full pass each field's own OccurrenceNumber is used, so the results are
                // keyed by the rows' numbers rather than by list position.
                foreach (IFieldEdit field in transferDays)
                {
                    stateResults.Include(CheckDAD_PatientService(field.OccurrenceNumber, field));
                }
            }
            return;
        }

        private IStateResult CheckDAD_PatientService(int occurrenceNumber, IFieldEdit transferDay)
        {
            // The first service row is always required, and any later row becomes required once
            // its transfer-day field has a value. Example: occurrence 3 with transfer days "12" is
            // required, and with an empty value it is optional.
            if (occurrenceNumber == 1 || transferDay.ValidateValue.Length > 0)
            {
                return new cStateResult("FK10903", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK10903", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion FK10903  '00-P47'

        #region  FK10905  '00-P49'

        /// <summary>
        /// Follows the same single-row or all-rows dispatch as DAD_PatientService with the lists'
        /// roles reversed, so here a row's patient service drives its transfer days.
        /// </summary>
        public override void DAD_TransferDays(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patientServices)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_TransferDays(occurrenceNumber, patientServices[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in patientServices)
                {
                    stateResults.Include(CheckDAD_TransferDays(field.OccurrenceNumber, field));
                }
            }
            return;
        }

        private IStateResult CheckDAD_TransferDays(int occurrenceNumber, IFieldEdit patientService)
        {
            // Row 1 never requires transfer days, even with a service entered; from row 2 on, a
            // filled service makes them required.
            if (occurrenceNumber >= 2 && patientService.ValidateValue.Length > 0)
            {
                return new cStateResult("FK10905", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK10905", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion FK10905  '00-P49'

        #region  FK11003  '00-P55'

        /// <summary>
        /// Uses the same dispatch pattern, with a row's provider number deciding whether its
        /// provider type is required.
        /// </summary>
        public override void DAD_ProviderType(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> providerNumbers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProviderType(occurrenceNumber, providerNumbers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in providerNumbers)
                {
                    stateResults.Include(CheckDAD_ProviderType(field.OccurrenceNumber, field));
                }
            }
            return;
        }

        private IStateResult CheckDAD_ProviderType(int occurrenceNumber, IFieldEdit providerNumber)
        {
            // The provider type is always required on row 1, and on any other row whose provider
            // number is filled.
            if (occurrenceNumber == 1 || providerNumber.ValidateValue.Length > 0)
            {
                return new cStateResult("FK11003", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK11003", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion FK11003  '00-P55'

        #region  FK11004  '00-P58'

        /// <summary>
        /// providerNumbers is read here only to enumerate occurrence numbers in the full pass, and
        /// field values play no part in the result.
        /// </summary>
        public override void DAD_ProviderNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> providerNumbers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_ProviderNumber(occurrenceNumber));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in providerNumbers)
                {
                    stateResults.Include(CheckDAD_ProviderNumber(field.OccurrenceNumber));
                }
            }
            return;
        }

        private IStateResult CheckDAD_ProviderNumber(int occurrenceNumber)
        {
            // Only the first provider number is required; later ones are optional.
            if (occurrenceNumber == 1)
            {
                return new cStateResult("FK11004", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK11004", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion FK11004  '00-P58'

        #region  FK11103  '00-P62'

        /// <summary>
        /// Dispatches per row like the other repeating rules; CheckDAD_DiagnosisPrefix returns an
        /// enabled, optional state for each row it is given.
        /// </summary>
        public override void DAD_DiagnosisPrefix(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_DiagnosisPrefix(occurrenceNumber, diagnosisCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisCodes)
                {
                    stateResults.Include(CheckDAD_DiagnosisPrefix(field.OccurrenceNumber, field));
                }
            }
            return;
        }

        /// <summary>
        /// Every row gets an enabled, optional FK11103 state.
        /// </summary>
        private IStateResult CheckDAD_DiagnosisPrefix(int occurrenceNumber, IFieldEdit diagnosisCode)
        {            
            return new cStateResult("FK11103", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion FK11103  '00-P62'

        #region  FK11104  '00-P63'

        /// <summary>
        /// Only the occurrence numbers of diagnosisCodes matter: row 1 is required and all others
        /// are optional.
        /// </summary>
        public override void DAD_DiagnosisCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_DiagnosisCode(occurrenceNumber));
            }
            else if(occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisCodes)
                {
                    stateResults.Include(CheckDAD_DiagnosisCode(field.OccurrenceNumber));
                }
            }
            return;
        }

        private IStateResult CheckDAD_DiagnosisCode(int occurrenceNumber)
        {
            if(occurrenceNumber == 1)
            {
                return new cStateResult("FK11104", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK11104", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion FK11104  '00-P63'

        #region  FK11106  '00-P65'

        /// <summary>
        /// Dispatches per diagnosis row, and the helper decides the cluster state from that row's
        /// own code.
        /// </summary>
        public override void DAD_DiagnosisCluster(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_DiagnosisCluster(occurrenceNumber, diagnosisCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisCodes)
                {
                    stateResults.Include(CheckDAD_DiagnosisCluster(field.OccurrenceNumber, field));
                }
            }
            return;
        }

        /// <summary>
        /// Both prefixes are taken up front, but an empty code is handled first, so the prefix
        /// lists only apply to rows that hold a code.
        /// </summary>
        private IStateResult CheckDAD_DiagnosisCluster(int occurrenceNumber, IFieldEdit diagnosisCode)
        {
            string codeLeft2 = diagnosisCode.Left(2);
            string codeLeft3 = diagnosisCode.Left(3);

            // A row with no diagnosis code has its cluster field disabled.
            if (diagnosisCode.ValidateValue.Length == 0)
            {
                return new cStateResult("FK11106", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if(codeLeft3 == "U82" || codeLeft3 == "U83" || codeLeft3 == "U84" ||
               codeLeft2 == "Y4" || codeLeft2 == "Y5" || codeLeft2 == "Y6" || 
               codeLeft2 == "Y7" || codeLeft3 == "Y80" || codeLeft3 == "Y81" || 
               codeLeft3 == "Y82" || codeLeft3 == "Y83" || codeLeft3 == "Y84")
            {
                // Any code whose Left(3) is U82, U83, U84 or Y80 to Y84, or whose Left(2) is Y4 to
                // Y7, requires a cluster. Example: a code beginning "Y45" matches through Left(2)
                // "Y4", while one beginning "Y85" matches none and falls through.
                return new cStateResult("FK11106", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            // Filled codes outside those prefixes keep the cluster enabled but optional.
            return new cStateResult("FK11106", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion FK11106  '00-P65'

        #region  FK11105  '00-P64'

        /// <summary>
        /// Uses the same dispatch, and each row's type follows whether that row's diagnosis code is
        /// filled.
        /// </summary>
        public override void DAD_DiagnosisType(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_DiagnosisType(occurrenceNumber, diagnosisCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in diagnosisCodes)
                {
                    stateResults.Include(CheckDAD_DiagnosisType(field.OccurrenceNumber, field));
                }
            }
            return;
        }

        /// <summary>
        /// An empty code disables the type, and any non-empty code makes it required without
        /// checking the code's content.
        /// </summary>
        private IStateResult CheckDAD_DiagnosisType(int occurrenceNumber, IFieldEdit diagnosisCode)
        {
            if (diagnosisCode.ValidateValue.Length == 0)
            {
                return new cStateResult("FK11105", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK11105", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        #endregion FK11105  '00-P64'

        #region  FK11304  '00-P74'

        /// <summary>
        /// Dispatches per intervention row; only the first row can end up required.
        /// </summary>
        public override void DAD_EpisodeStartDate(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_EpisodeStartDate(occurrenceNumber, interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in interventionCodes)
                {
                    stateResults.Include(CheckDAD_EpisodeStartDate(field.OccurrenceNumber, field));
                }
            }
            return;
        }

        private IStateResult CheckDAD_EpisodeStartDate(int occurrenceNumber, IFieldEdit interventionCode)
        {
            // Both conditions are needed, so row 1 with no intervention code, or any later row
            // with one, gives an optional start date.
            if (occurrenceNumber == 1 && interventionCode.ValidateValue.Length > 0)
            {
                return new cStateResult("FK11304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK11304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion FK11304  '00-P74'

        #region  FK11309  '00-P79'

        /// <summary>
        /// All eighteen sibling lists describe the same intervention rows: an occurrence above 0
        /// picks one row from each, and occurrence 0 walks every row.
        /// </summary>
        public override void DAD_InterventionCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes,
                                                  List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes, List<IFieldEdit> episodeDurations, 
                                                  List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes, List<IFieldEdit> extentAttributes,
                                                  List<IFieldEdit> locationCodes, List<IFieldEdit> tissueCodes, List<IFieldEdit> providerNumbers,
                                                  List<IFieldEdit> providerServices, List<IFieldEdit> anaesthetists, List<IFieldEdit> anaestheticTechniques,
                                                  List<IFieldEdit> oohIndicators, List<IFieldEdit> oohInstitutions, List<IFieldEdit> unplanReturnToLocations,
                                                  List<IFieldEdit> preAdmitFlags)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_InterventionCode(occurrenceNumber, episodeStartDates[occurrenceNumber - 1], episodeStartTimes[occurrenceNumber - 1], 
                                                               episodeEndDates[occurrenceNumber - 1], episodeEndTimes[occurrenceNumber - 1], 
                                                               episodeDurations[occurrenceNumber - 1], statusAttributes[occurrenceNumber - 1], 
                                                               locationAttributes[occurrenceNumber-1], extentAttributes[occurrenceNumber-1], 
                                                               locationCodes[occurrenceNumber-1], tissueCodes[occurrenceNumber-1], 
                                                               providerNumbers[occurrenceNumber-1], providerServices[occurrenceNumber-1], 
                                                               anaesthetists[occurrenceNumber-1], anaestheticTechniques[occurrenceNumber-1], 
                                                               oohIndicators[occurrenceNumber-1], oohInstitutions[occurrenceNumber-1],
                                                               unplanReturnToLocations[occurrenceNumber-1], preAdmitFlags[occurrenceNumber-1]));
            }
            else if (occurrenceNumber == 0)
            {
                // The full pass is driven by episodeStartDates, and each of its fields supplies
                // the occurrence number used to index the other seventeen lists. Those lists must
                // therefore be at least as long as the highest occurrence number in it.
                foreach (IFieldEdit field in episodeStartDates)
                {
                    stateResults.Include(CheckDAD_InterventionCode(field.OccurrenceNumber, field, episodeStartTimes[field.OccurrenceNumber - 1],
                                                                   episodeEndDates[field.OccurrenceNumber - 1], episodeEndTimes[field.OccurrenceNumber - 1],
                                                                   episodeDurations[field.OccurrenceNumber - 1], statusAttributes[field.OccurrenceNumber - 1],
                                                                   locationAttributes[field.OccurrenceNumber - 1], extentAttributes[field.OccurrenceNumber - 1],
                                                                   locationCodes[field.OccurrenceNumber - 1], tissueCodes[field.OccurrenceNumber - 1],
                                                                   providerNumbers[field.OccurrenceNumber - 1], providerServices[field.OccurrenceNumber - 1],
                                                                   anaesthetists[field.OccurrenceNumber - 1], anaestheticTechniques[field.OccurrenceNumber - 1],
                                                                   oohIndicators[field.OccurrenceNumber - 1], oohInstitutions[field.OccurrenceNumber - 1],
                                                                   unplanReturnToLocations[field.OccurrenceNumber - 1], preAdmitFlags[field.OccurrenceNumber - 1]));
                }
            }
            return;
        }

        private IStateResult CheckDAD_InterventionCode(int occurrenceNumber, IFieldEdit episodeStartDate, IFieldEdit episodeStartTime,
                                                       IFieldEdit episodeEndDate, IFieldEdit episodeEndTime, IFieldEdit episodeDuration,
                                                       IFieldEdit statusAttribute, IFieldEdit locationAttribute, IFieldEdit extentAttribute,
                                                       IFieldEdit locationCode, IFieldEdit tissueCode, IFieldEdit providerNumber,
                                                       IFieldEdit providerService, IFieldEdit anaesthetist, IFieldEdit anaestheticTechnique,
                                                       IFieldEdit oohIndicator, IFieldEdit oohInstitution, IFieldEdit unplanReturnToLocation,
                                                       IFieldEdit preAdmitFlag)
        {
            // Only row 1 can become required; any other occurrence falls straight through to the
            // optional result.
            if (occurrenceNumber == 1)
            {
                // Any one of the eighteen related fields holding a value is enough to make the
                // intervention code of row 1 required, even if the rest are blank.
                if (episodeStartDate.ValidateValue.Length > 0 ||
                    episodeStartTime.ValidateValue.Length > 0 ||
                    episodeEndDate.ValidateValue.Length > 0 ||
                    episodeEndTime.ValidateValue.Length > 0 ||
                    episodeDuration.ValidateValue.Length > 0 ||
                    statusAttribute.ValidateValue.Length > 0 ||
                    locationAttribute.ValidateValue.Length > 0 ||
                    extentAttribute.ValidateValue.Length > 0 ||
                    locationCode.ValidateValue.Length > 0 ||
                    tissueCode.ValidateValue.Length > 0 ||
                    providerNumber.ValidateValue.Length > 0 ||
                    providerService.ValidateValue.Length > 0 ||
                    anaesthetist.ValidateValue.Length > 0 ||
                    anaestheticTechnique.ValidateValue.Length > 0 ||
                    oohIndicator.ValidateValue.Length > 0 ||
                    oohInstitution.ValidateValue.Length > 0 ||
                    unplanReturnToLocation.ValidateValue.Length > 0 ||
                    preAdmitFlag.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK11309", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }
            // Reached for row 1 when all eighteen fields are empty, and for every later row
            // regardless of content.
            return new cStateResult("FK11309", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        #endregion FK11309  '00-P79'

        #region FK11311  '00-P81'
        
        /// <summary>
        /// Evaluates the status attribute per intervention row against reference lists looked up
        /// for searchDate.
        /// </summary>
        public override void DAD_StatusAttribute(IStateResults stateResults, int occurrenceNumber, string searchDate, List<IFieldEdit> interventionCodes)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckDAD_StatusAttribute(occurrenceNumber, searchDate, interventionCodes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit field in interventionCodes)
                {
                    stateResults.Include(CheckDAD_StatusAttribute(field.OccurrenceNumber, searchDate, field));
                }
            }
            return;
        }

        /// <summary>
        /// The checks run in order, value and list membership first and then the blank check, so
        /// cCheckAttributeBlank is only consulted for interventions the list lookup accepted.
        /// </summary>
        private IStateResult CheckDAD_StatusAttribute(int occurrenceNumber, string searchDate, IFieldEdit interventionCode)
        {
            // A zero SystemValueAsInt disables the field without a lookup, because the ||
            // short-circuits before cCheckAttributeList.Execute runs. Otherwise the field is
            // disabled when that call returns false for the "ICD_IntervAttStatusList" list.
            if (interventionCode.SystemValueAsInt == 0 ||
                cCheckAttributeList.Execute("ICD_IntervAttStatusList", searchDate, interventionCode.SystemValueAsInt) == false)
            {
                return new cStateResult("FK11311", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (cCheckAttributeBlank.Execute("ICD_IntervAttStatus", "ICD_IntervAttStatusList", searchDate, interventionCode.SystemValueAsInt) == true)
            {
                // The status attribute is optional, rather than required, when
                // cCheckAttributeBlank.Execute returns true for this intervention at searchDate.
                return new cStateResult("FK11311", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // An intervention that passes the list lookup and fails the blank check gets a
            // required status attribute.
            return new cStateResult("FK11311", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        
        #endregion FK11311  '00-P81'
    }
}

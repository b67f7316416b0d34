/*
 * Runs a set of record-level edit checks. Each one either raises a keyed message through
 * IMessages.Create, passing the field edits that triggered it, or records that key through
 * AddNotApplicableMessageKey. Most checks look only at their arguments. The overlapping-date
 * checks instead read repeating field groups from an IModule and compare one occurrence, or each
 * occurrence in turn, against all the others. They do this through private helpers that stop at
 * the first overlap. Shared helpers such as cCommonMethods, cFetchBatchPeriodByDate,
 * cHealthCareNumberProvincialValidations and DateRangeOverlap do the parsing, validity tests and
 * lookups.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.EditsRules.Static;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        /// <summary>
        /// Only forwards the cached lookups to the base class constructor.
        /// </summary>
        internal DAD_EditMethods2013(CachedLookUps cachedLookUps) : base(cachedLookUps) { }

        /// <summary>
        /// Returns false only for the single pairing of health care number "9" with entry code "S",
        /// and true otherwise. The two 03 01 52 province checks below use it as a gate, so that
        /// pairing never raises their message. The comparison is exact, so a lowercase "s" still
        /// returns true.
        /// </summary>
        public bool Check_None_HCN_9_EntryCode_S(IFieldEdit healthCareNumber, IFieldEdit entryCode)
        {
            bool result = true;

            if (healthCareNumber.ValidateValue == "9" && entryCode.ValidateValue == "S")
                result = false;

            return result;
        }

        /// <summary>
        /// Flags a mismatch between the patient's age and whether the main patient service counts
        /// as paediatric. A paediatricAge of zero turns the rule off, and obstetrics services are
        /// exempt before the age test is reached.
        /// </summary>
        public override void MainPatientService_07_01_00(IMessages messages, string submittingProvince, int paediatricAge, int ageYears, IFieldEdit mainPatientService)
        {
            if (paediatricAge == 0)
            {
                messages.AddNotApplicableMessageKey("07 01 00");
                return;
            }

            if (CheckObstetricsPatientService(submittingProvince, mainPatientService.ValidateValue))
            {
                messages.AddNotApplicableMessageKey("07 01 00");
                return;
            }

            // The message is raised when paediatric status and age disagree. Example with
            // paediatricAge 17: a non-paediatric service at age 15 (15 <= 17) is flagged, and so
            // is a paediatric service at age 18. A paediatric service at age 17 passes.
            if ((!CheckPaediatricPatientService(submittingProvince, mainPatientService.ValidateValue) && ageYears <= paediatricAge) ||
                (CheckPaediatricPatientService(submittingProvince, mainPatientService.ValidateValue) && ageYears > paediatricAge))
            {
                messages.Create("07 01 00", mainPatientService);
                return;
            }

            messages.AddNotApplicableMessageKey("07 01 00");
        }

        /// <summary>
        /// Compares the batch period the record was submitted under with a period derived from its
        /// discharge date. This happens only for the two isFileCreate system values tested below.
        /// Any other value, or an invalid discharge date, leaves useDischargeData false, so the
        /// rule is recorded as not applicable.
        /// </summary>
        public override void CheckDateBatch(IMessages messages, IFieldEdit institutionNumber, IFieldEdit isFileCreate,
            IFieldEdit dischargeDate, IFieldEdit batchPeriod)
        {
            var useDischargeData = false;

            if (isFileCreate.SystemValue == "2082" || isFileCreate.SystemValue == "16082")
            {
                if (cCommonMethods.IsDate(dischargeDate.ValidateValue))
                {
                    int batchNumForDates = 0;
                    var batchName = cCommonMethods.ParseInteger(batchPeriod.ValidateValue);


                    // Institution numbers starting with "9" get the period from a lookup keyed on
                    // the discharge date. All other institutions shift the calendar month so that
                    // April is period 1 and March is period 12. For example, January gives 1 + 9 =
                    // 10, April gives 4 - 3 = 1, and December gives 9.
                    if (cCommonMethods.Left(institutionNumber.ValidateValue, 1) == "9")
                    {
                        batchNumForDates = cFetchBatchPeriodByDate.Execute(dischargeDate.ValidateValue);
                    }
                    else
                    {
                        batchNumForDates = cCommonMethods.ParseDateTime(dischargeDate.ValidateValue).Month;

                        if (batchNumForDates < 4)
                            batchNumForDates = batchNumForDates + 9;
                        else
                            batchNumForDates = batchNumForDates - 3;
                    }
                    // Both periods must be positive and must differ for the message to fire. A
                    // discharge in May gives period 2, so a batch period of 3 is flagged. A lookup
                    // result of zero, or a batch period that parses to zero or less, suppresses
                    // the check.
                    useDischargeData = batchNumForDates > 0 && batchName > 0 & batchNumForDates != batchName;
                }
            }

            if (useDischargeData)
            {
                messages.Create("CheckDateBatchDAD", dischargeDate, isFileCreate, batchPeriod);
                return;
            }

            messages.AddNotApplicableMessageKey("CheckDateBatchDAD");
        }

        /// <summary>
        /// Checks the transfer in/out date ranges for overlap. A positive occurrenceNumber tests
        /// only that occurrence. Zero tests occurrences 1 up to and including the FK10802 count, in
        /// order. A negative value does nothing. Modules whose ID is 20000 return before anything
        /// is recorded.
        /// </summary>
        public override void CheckOverlappingDate_TransferInOut_TWMB000004(IMessages messages, IModule module, int occurrenceNumber)
        {
            if ((int)module.ModuleElement.ModuleID == 20000)
                return;

            // The element collections are indexed by occurrence number, from 1 up to and including
            // the count. So both date collections need an entry for every FK10802 occurrence.
            var txInDate = module.GetFieldElements("FK10809");
            var txOutDate = module.GetFieldElements("FK10811");
            int txCount = module.Fields["FK10802"].FieldElements.Count;

            if (occurrenceNumber > 0)
            {
                CheckOverlappingDate_Generic(messages, module, txInDate[occurrenceNumber], txOutDate[occurrenceNumber], "TWMB000004", "FK10809", "FK10811", "FK10802");
                return;
            }
            else if (occurrenceNumber == 0)
            {
                // Each helper call that finds no overlap records the not-applicable key itself, so
                // with three clean occurrences the key is recorded three times. The first
                // occurrence that raises a message ends the loop.
                for (int fe2 = 1; fe2 <= txCount; fe2++)
                {
                    if (CheckOverlappingDate_Generic(messages, module, txInDate[fe2], txOutDate[fe2], "TWMB000004", "FK10809", "FK10811", "FK10802"))
                        return;
                }
            }
        }

        /// <summary>
        /// Uses the same occurrence handling and module-20000 skip as the transfer check. Here it
        /// applies to the FK10908 start dates and FK10910 end dates, counted by FK10902 and
        /// reported under TW08100011.
        /// </summary>
        public override void CheckOverlappingDate_ServiceInOut_TW08100011(IMessages messages, IModule module, int occurrenceNumber)
        {
            if ((int)module.ModuleElement.ModuleID == 20000)
                return;

            var sDate = module.GetFieldElements("FK10908");
            var eDate = module.GetFieldElements("FK10910");
            int sCount = module.Fields["FK10902"].FieldElements.Count;

            if (occurrenceNumber > 0)
            {
                CheckOverlappingDate_Generic(messages, module, sDate[occurrenceNumber], eDate[occurrenceNumber], "TW08100011", "FK10908", "FK10910", "FK10902");
                return;
            }
            else if (occurrenceNumber == 0)
            {
                for (int fe2 = 1; fe2 <= sCount; fe2++)
                {
                    if (CheckOverlappingDate_Generic(messages, module, sDate[fe2], eDate[fe2], "TW08100011", "FK10908", "FK10910", "FK10902"))
                        return;
                }
            }
        }

        /// <summary>
        /// Compares one in/out date pair against every other occurrence of the same field pair, and
        /// returns true as soon as it raises a message. If either date of the pair under test is
        /// invalid, it records not applicable and returns false without looking at the other
        /// occurrences.
        /// </summary>
        private bool CheckOverlappingDate_Generic(IMessages messages, IModule module, IFieldElement dateIn, IFieldElement dateOut, string messageKey, string inDateFieldKey, string outDateFieldKey, string occurrenceFieldKey)
        {
            var inDates = module.GetFieldElements(inDateFieldKey);
            var outDates = module.GetFieldElements(outDateFieldKey);
            int count = module.GetFieldElements(occurrenceFieldKey).Count;

            if (!cCommonMethods.IsDate(dateIn.ValidateValue) || !cCommonMethods.IsDate(dateOut.ValidateValue))
            {
                messages.AddNotApplicableMessageKey(messageKey);
                return false;
            }

            for (int a = 1; a <= count; a++)
            {
                // Skips the occurrence under test by matching occurrence numbers, so a pair is
                // never compared with itself.
                if (dateIn.OccurrenceNumber == inDates[a].OccurrenceNumber)
                    continue;

                // Other occurrences with an invalid in or out date are ignored. Dates are parsed
                // with Convert.ToDateTime, which follows the current culture. DateRangeOverlap is
                // passed "d" here, while the date-and-time check below passes "m". The message
                // carries both the tested pair and the conflicting pair.
                if (cCommonMethods.IsDate(inDates[a].ValidateValue) && cCommonMethods.IsDate(outDates[a].ValidateValue) &&
                    DateRangeOverlap.Overlaps("d", Convert.ToDateTime(inDates[a].ValidateValue), Convert.ToDateTime(outDates[a].ValidateValue),
                    Convert.ToDateTime(dateIn.ValidateValue), Convert.ToDateTime(dateOut.ValidateValue)))
                {
                    messages.Create(messageKey, dateIn, dateOut, inDates[a], outDates[a]);
                    return true;
                }
            }

            // Reached only when no other occurrence overlaps; the caller treats the false return
            // as "keep looking".
            messages.AddNotApplicableMessageKey(messageKey);
            return false;
        }

        /// <summary>
        /// Date-and-time version of the transfer overlap check, with the same occurrenceNumber
        /// handling and module-20000 skip. Each occurrence takes FK10809 with FK10810 as its start
        /// and FK10811 with FK10812 as its end.
        /// </summary>
        public override void Check_TransferWorksheet_OverlappingDateTime_TWMB000005(IMessages messages, IModule module, int occurrenceNumber)
        {
            if ((int)module.ModuleElement.ModuleID == 20000)
                return;

            var txInDate = module.GetFieldElements("FK10809");
            var txInTime = module.GetFieldElements("FK10810");
            var txOutDate = module.GetFieldElements("FK10811");
            var txOutTime = module.GetFieldElements("FK10812");
            int txCount = module.Fields["FK10802"].FieldElements.Count;

            if (occurrenceNumber > 0)
            {
                Check_OverlappingDateTime_TWMB000005(messages, module, txInDate[occurrenceNumber], txInTime[occurrenceNumber], txOutDate[occurrenceNumber], txOutTime[occurrenceNumber]);
                return;
            }
            else if (occurrenceNumber == 0)
            {
                for (int fe2 = 1; fe2 <= txCount; fe2++)
                {
                    if (Check_OverlappingDateTime_TWMB000005(messages, module, txInDate[fe2], txInTime[fe2], txOutDate[fe2], txOutTime[fe2]))
                        return;
                }
            }
        }

        /// <summary>
        /// All four date and time values of the occurrence under test must be valid. Otherwise the
        /// helper records TWMB000005 as not applicable and returns false without scanning the
        /// others.
        /// </summary>
        private bool Check_OverlappingDateTime_TWMB000005(IMessages messages, IModule module, IFieldElement transferInDate, IFieldElement transferInTime,
            IFieldElement transferOutDate, IFieldElement transferOutTime)
        {
            var inDate = module.GetFieldElements("FK10809");
            var inTime = module.GetFieldElements("FK10810");
            var outDate = module.GetFieldElements("FK10811");
            var outTime = module.GetFieldElements("FK10812");
            int count = module.GetFieldElements("FK10802").Count;

            if (!cCommonMethods.IsDate(transferInDate.ValidateValue) || !cCommonMethods.IsTime(transferInTime.ValidateValue) || !cCommonMethods.IsDate(transferOutDate.ValidateValue) || !cCommonMethods.IsTime(transferOutTime.ValidateValue))
            {
                messages.AddNotApplicableMessageKey("TWMB000005");
                return false;
            }

            for (int a = 1; a <= count; a++)
            {
                if (transferInDate.OccurrenceNumber == inDate[a].OccurrenceNumber)
                    continue;

                // An other occurrence is compared only when all four of its values are valid; a
                // partly filled one is passed over silently.
                if (cCommonMethods.IsDate(inDate[a].ValidateValue) && cCommonMethods.IsTime(inTime[a].ValidateValue)
                    && cCommonMethods.IsDate(outDate[a].ValidateValue) && cCommonMethods.IsTime(outTime[a].ValidateValue))
                {
                    // Each date and time string is joined with a single space and parsed as one
                    // culture-dependent DateTime, giving the start and end instants of both
                    // ranges.
                    DateTime beginTime = Convert.ToDateTime(inDate[a].ValidateValue + " " + inTime[a].ValidateValue);
                    DateTime endTime = Convert.ToDateTime(outDate[a].ValidateValue + " " + outTime[a].ValidateValue);
                    DateTime dateIn = Convert.ToDateTime(transferInDate.ValidateValue + " " + transferInTime.ValidateValue);
                    DateTime dateOut = Convert.ToDateTime(transferOutDate.ValidateValue + " " + transferOutTime.ValidateValue);

                    // Ranges that only touch end to start are allowed. A transfer out at 10:00 and
                    // another transfer in at 10:00 on the same date are skipped before the overlap
                    // test.
                    if (endTime == dateIn || dateOut == beginTime)
                        continue;

                    // Unlike the date-only helper, the message lists only the four elements of the
                    // conflicting other occurrence, not those of the occurrence under test.
                    if (DateRangeOverlap.Overlaps("m", beginTime, endTime, dateIn, dateOut))
                    {
                        messages.Create("TWMB000005", inDate[a], inTime[a], outDate[a], outTime[a]);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("TWMB000005");
            return false;
        }

        /// <summary>
        /// Raises TW10000007 when there are more than 25 diagnosis occurrences and attaches only
        /// the first one. Exactly 25 passes, and an empty list is not applicable.
        /// </summary>
        public override void DiagnosisMaxOccurrence_TW10000007(IMessages messages, List<IFieldEdit> diagnosisOccurrences)
        {
            if (diagnosisOccurrences.Count > 25)
            {
                messages.Create("TW10000007", diagnosisOccurrences[0]);
                return;
            }

            messages.AddNotApplicableMessageKey("TW10000007");
        }

        /// <summary>
        /// Same pattern with a limit of 20 intervention occurrences; 21 or more raises TW11000001
        /// against the first element.
        /// </summary>
        public override void InterventionMaxOccurrence_TW11000001(IMessages messages, List<IFieldEdit> interventionOccurrences)
        {
            if (interventionOccurrences.Count > 20)
            {
                messages.Create("TW11000001", interventionOccurrences[0]);
                return;
            }

            messages.AddNotApplicableMessageKey("TW11000001");
        }

        /// <summary>
        /// Same pattern with a limit of 8 provider occurrences; 9 or more raises TW09000001.
        /// </summary>
        public override void ProviderMaxOccurrence_TW09000001(IMessages messages, List<IFieldEdit> providerOccurrences)
        {
            if (providerOccurrences.Count > 8)
            {
                messages.Create("TW09000001", providerOccurrences[0]);
                return;
            }

            messages.AddNotApplicableMessageKey("TW09000001");
        }

        /// <summary>
        /// Same pattern with a limit of 6 occurrences; 7 or more raises TW13000001 against the
        /// first element.
        /// </summary>
        public override void SCU_MaxOccurrence_TW13000001(IMessages messages, List<IFieldEdit> sCUOccurrenceCount)
        {
            if (sCUOccurrenceCount.Count > 6)
            {
                messages.Create("TW13000001", sCUOccurrenceCount[0]);
                return;
            }
            messages.AddNotApplicableMessageKey("TW13000001");
        }

        /// <summary>
        /// A value of "zz" is also flagged, because only the ZZ test upper-cases the value.
        /// Whitespace-only values fail the trimmed-length test.
        /// </summary>
        public override void CoderNumber_01_08_05(IMessages messages, IFieldEdit coderNumber)
        {
            // field.value.No blank/empty string/space
            if (coderNumber.ValidateValue.Trim().Length == 0 || coderNumber.ValidateValue.ToUpper() == "ZZ")
            {
                messages.Create("01 08 05", coderNumber);
                return;
            }
            messages.AddNotApplicableMessageKey("01 08 05");
        }

        /// <summary>
        /// Only a zero-length value is flagged. A value made only of spaces passes this rule.
        /// </summary>
        public override void ChartNumber_01_09_16(IMessages messages, IFieldEdit chartNumber)
        {
            if (chartNumber.ValidateValue.Length == 0)
            {
                messages.Create("01 09 16", chartNumber);
                return;
            }
            messages.AddNotApplicableMessageKey("01 09 16");
        }

        /// <summary>
        /// Flags a non-empty chart number whose last character is whitespace, such as "A123 ".
        /// Leading spaces are not checked. Empty values are not flagged here, since
        /// ChartNumber_01_09_16 raises its own message for them.
        /// </summary>
        public override void ChartNumber_01_09_05(IMessages messages, IFieldEdit chartNumber)
        {
            if (chartNumber.ValidateValue.Length > 0 && chartNumber.Right(1).Trim().Length == 0)
            {
                messages.Create("01 09 05", chartNumber);
                return;
            }

            messages.AddNotApplicableMessageKey("01 09 05");
        }

        /// <summary>
        /// Flags any non-empty register number when the entry code is "S" in either letter case.
        /// </summary>
        public override void RegisterNumber_Stillbirth(IMessages messages, IFieldEdit registerNumber, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue.ToUpper() == "S" && registerNumber.ValidateValue.Length != 0)
            {
                messages.Create("entry_register_S", registerNumber, entryCode);
                return;
            }
            messages.AddNotApplicableMessageKey("entry_register_S");
        }

        /// <summary>
        /// A non-empty register number must pass IsNumber. An empty one is not applicable.
        /// </summary>
        public override void RegisterNumber_01_10_06(IMessages messages, IFieldEdit registerNumber)
        {
            if (registerNumber.ValidateValue.Length > 0 && !cCommonMethods.IsNumber(registerNumber.ValidateValue))
            {
                messages.Create("01 10 06", registerNumber);
                return;
            }
            messages.AddNotApplicableMessageKey("01 10 06");
        }

        /// <summary>
        /// Same trailing-whitespace rule as 01 09 05, applied to the second chart number.
        /// </summary>
        public override void SecondChartNumber_01_11_05(IMessages messages, IFieldEdit secondChartNumber)
        {
            if (secondChartNumber.ValidateValue.Length > 0 && secondChartNumber.Right(1).Trim().Length == 0)
            {
                messages.Create("01 11 05", secondChartNumber);
                return;
            }

            messages.AddNotApplicableMessageKey("01 11 05");
        }

        /// <summary>
        /// Flags a maternal/newborn number identical to the record's own chart number. The
        /// comparison is exact and case-sensitive, and an empty number is never flagged.
        /// </summary>
        public override void Maternal_Newborn_Chart_Register_Number_01_12_51(IMessages messages, IFieldEdit maternalNewbornChartRegisterNumber, IFieldEdit chartNumber)
        {
            if (maternalNewbornChartRegisterNumber.ValidateValue.Length > 0 && (maternalNewbornChartRegisterNumber.ValidateValue == chartNumber.ValidateValue))
            {
                messages.Create("01 12 51", maternalNewbornChartRegisterNumber, chartNumber);
                return;
            }
            messages.AddNotApplicableMessageKey("01 12 51");
        }

        /// <summary>
        /// Flags a number that is present when the institution type is "1", the entry code is "N"
        /// and the diagnosis is P964. Rule 01 12 16A below is the counterpart: it requires the
        /// number under the same conditions with any other diagnosis.
        /// </summary>
        public override void Maternal_Newborn_Chart_Register_Number_01_12_05_A(IMessages messages, string institutionType, IFieldEdit maternal_Newborn_Chart_Register_Number, IFieldEdit entryCode, IFieldEdit diagnosisM)
        {
            if (institutionType == "1" && entryCode.ValidateValue.ToUpper() == "N" && diagnosisM.ValidateValue.ToUpper() == "P964" && maternal_Newborn_Chart_Register_Number.ValidateValue.Length != 0)
            {
                messages.Create("01 12 05A", maternal_Newborn_Chart_Register_Number, entryCode, diagnosisM);
                return;
            }
            messages.AddNotApplicableMessageKey("01 12 05A");
        }

        public override void Maternal_Newborn_Chart_Register_Number_01_12_05_B(IMessages messages, IFieldEdit maternal_Newborn_Chart_Register_Number)
        {
            if (maternal_Newborn_Chart_Register_Number.ValidateValue.Length > 0 && maternal_Newborn_Chart_Register_Number.Right(1).Trim().Length == 0)
            {
                messages.Create("01 12 05B", maternal_Newborn_Chart_Register_Number);
                return;
            }
            messages.AddNotApplicableMessageKey("01 12 05B");
        }

        /// <summary>
        /// Example: institution type "1", entry code "n" and a diagnosis other than P964, with an
        /// empty number, raises the message. The same record with diagnosis p964 is not applicable.
        /// </summary>
        public override void Maternal_Newborn_Chart_Register_Number_01_12_16_A(IMessages messages, string institutionType, IFieldEdit maternal_Newborn_Chart_Register_Number, IFieldEdit entryCode, IFieldEdit diagnosisM)
        {
            if (institutionType == "1" && entryCode.ValidateValue.ToUpper() == "N" && diagnosisM.ValidateValue.ToUpper() != "P964" &&
                maternal_Newborn_Chart_Register_Number.ValidateValue.Length == 0)
            {
                messages.Create("01 12 16A", maternal_Newborn_Chart_Register_Number, entryCode, diagnosisM);
                return;
            }
            messages.AddNotApplicableMessageKey("01 12 16A");
        }

        /// <summary>
        /// Applies only when the number is empty and the institution type is "1". The message is
        /// raised only if at least one qualifying Z37 code exists and no qualifying O04 code does.
        /// It carries the number followed by each qualifying Z37 code and its type, in diagnosis
        /// order.
        /// </summary>
        public override void Maternal_Newborn_Chart_Register_Number_01_12_16_B(IMessages messages, string institutionType,
            IFieldEdit maternal_Newborn_Chart_Register_Number, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            var mnChartOrRegisterNumberGenerator = new List<IFieldEdit>();

            //Check for Live Birth case
            if (maternal_Newborn_Chart_Register_Number.ValidateValue.Length == 0 && institutionType == "1")
            {
                var hasZ37BirthOutcomesDiagnosisCodes = false;
                var hasO04ComplicationOfInducedTerminationOfPregnancyDiagnosisCodes = false;

                var zos7DiagnosisTypes = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };
                var O04DiagnosisTypes = new HashSet<string> { "M", "1", "2", "W", "X", "Y" };

                foreach (var item in diagnosisCodes)
                {
                    // A Z37 code qualifies unless it starts Z371, Z374 or Z377, and its type must
                    // be in the first set. Types are found at occurrence number minus one, so the
                    // type list must be ordered by occurrence starting at 1. Here they are
                    // compared exactly as given, without upper-casing.
                    if (item.Left(3) == "Z37" && item.Left(4) != "Z371" && item.Left(4) != "Z374" && item.Left(4) != "Z377" &&
                        zos7DiagnosisTypes.Contains(diagnosisTypes[item.OccurrenceNumber - 1].ValidateValue))
                    {
                        hasZ37BirthOutcomesDiagnosisCodes = true;

                        mnChartOrRegisterNumberGenerator.Add(item);
                        mnChartOrRegisterNumberGenerator.Add(diagnosisTypes[item.OccurrenceNumber - 1]);
                    }
                    if (item.Left(3) == "O04" && O04DiagnosisTypes.Contains(diagnosisTypes[item.OccurrenceNumber - 1].ValidateValue))
                    {
                        hasO04ComplicationOfInducedTerminationOfPregnancyDiagnosisCodes = true;
                    }
                }

                if (hasZ37BirthOutcomesDiagnosisCodes && !hasO04ComplicationOfInducedTerminationOfPregnancyDiagnosisCodes)
                {
                    // Create the message and return; otherwise, not applicable
                    messages.Create(
                        "01 12 16B",
                        new IFieldEdit[] { maternal_Newborn_Chart_Register_Number }.Concat(mnChartOrRegisterNumberGenerator).ToArray()
                    );
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("01 12 16B");
        }

        /// <summary>
        /// Applies only to a non-empty number at institution type "1". Because &amp;&amp; binds
        /// tighter than ||, the condition below has two independent branches. Either there is no
        /// qualifying Z37 code, no listed-type Z390 code, and neither the entry code nor the
        /// admission category is "N". Or a Z37 code of type "3" appears together with a qualifying
        /// O04 code.
        /// </summary>
        public override void Maternal_Newborn_Chart_Register_Number_01_12_05_C(IMessages messages, string institutionType, IFieldEdit maternal_Newborn_Chart_Register_Number, IFieldEdit entryCode, IFieldEdit admissionCategory, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            //Live birth with valid MNH register number
            if (maternal_Newborn_Chart_Register_Number.ValidateValue.Length > 0 && institutionType == "1")
            {
                var hasZ37BirthOutcomesDiagnosisCodes = false;
                var hasZ390NewbornFaceToFaceAndOutpatientEncounterWithDiagnosisCodes = false;
                var hasZ37BirthOutcomesMDiagnosisType = false;
                var hasO04ComplicationOfInducedTerminationOfPregnancyDiagnosisCodes = false;

                var zos7DiagnosisTypes = new HashSet<string> { "M", "1", "2", "3", "W", "X", "Y" };
                var O04DiagnosisTypes = new HashSet<string> { "M", "1", "2", "W", "X", "Y" };

                foreach (var item in diagnosisCodes)
                {
                    // Unlike 01 12 16B, this Z37 test ignores the diagnosis type entirely.
                    if (item.Left(3) == "Z37" && item.Left(4) != "Z371" && item.Left(4) != "Z374" && item.Left(4) != "Z377")
                    {
                        hasZ37BirthOutcomesDiagnosisCodes = true;
                    }
                    if (item.Left(4) == "Z390" && zos7DiagnosisTypes.Contains(diagnosisTypes[item.OccurrenceNumber - 1].ValidateValue.ToUpper()))
                    {
                        hasZ390NewbornFaceToFaceAndOutpatientEncounterWithDiagnosisCodes = true;
                    }
                    // Set for any Z37 code whose type is "3", including Z371, Z374 and Z377, since
                    // no exclusions apply here.
                    if (item.Left(3) == "Z37" && diagnosisTypes[item.OccurrenceNumber - 1].ValidateValue.ToUpper() == "3")
                    {
                        hasZ37BirthOutcomesMDiagnosisType = true;
                    }
                    if (item.Left(3) == "O04" && O04DiagnosisTypes.Contains(diagnosisTypes[item.OccurrenceNumber - 1].ValidateValue.ToUpper()))
                    {
                        hasO04ComplicationOfInducedTerminationOfPregnancyDiagnosisCodes = true;
                    }
                }

                // Example: a number is present, the entry code is "A", the admission category is
                // "U", and there is no Z37 or Z390 code, so the first branch fires. Adding Z370 of
                // any type clears that branch.
                if (!hasZ37BirthOutcomesDiagnosisCodes &&
                    entryCode.ValidateValue.ToUpper() != "N" &&
                    admissionCategory.ValidateValue.ToUpper() != "N" &&
                    !hasZ390NewbornFaceToFaceAndOutpatientEncounterWithDiagnosisCodes ||
                    hasZ37BirthOutcomesMDiagnosisType && hasO04ComplicationOfInducedTerminationOfPregnancyDiagnosisCodes
                )
                {
                    // Create the message and return; otherwise, not applicable
                    messages.Create("01 12 05C", maternal_Newborn_Chart_Register_Number, entryCode, admissionCategory);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("01 12 05C");
        }

        /// <summary>
        /// Applies only to institution type "1" with two valid dates. It flags a stay whose
        /// DateDiffDays from admission to discharge exceeds 365; exactly 365 passes.
        /// </summary>
        public override void TotalLengthOfStay_02_02_58(IMessages messages, string institutionType,
            IFieldEdit admissionDate, IFieldEdit dischargeDate)
        {
            if (institutionType == "1" && cCommonMethods.IsDate(admissionDate.ValidateValue) && cCommonMethods.IsDate(dischargeDate.ValidateValue) && cCommonMethods.DateDiffDays(admissionDate.ValidateValue, dischargeDate.ValidateValue) > 365)
            {
                messages.Create("02 02 58", admissionDate, dischargeDate);
                return;
            }
            messages.AddNotApplicableMessageKey("02 02 58");
        }

        /// <summary>
        /// For institution types "2", "3" and "7", flags admission and discharge dates more than
        /// 4999 days apart. Because the difference is taken as an absolute value, the order of the
        /// two dates does not matter. A gap of 4999 days passes and 5000 is flagged.
        /// </summary>
        public override void TotalLengthOfStay_02_02_59(IMessages messages, string institutionType, IFieldEdit admissionDate, IFieldEdit dischargeDate)
        {
            if (institutionType == "3" || institutionType == "2" || institutionType == "7")
            {
                if (cCommonMethods.IsDate(admissionDate.ValidateValue) && cCommonMethods.IsDate(dischargeDate.ValidateValue))
                {
                    var diffOfDates = cCommonMethods.ParseDateTime(admissionDate.ValidateValue).Subtract(cCommonMethods.ParseDateTime(dischargeDate.ValidateValue));
                    if (Math.Abs(diffOfDates.Days) > 4999)
                    {
                        messages.Create("02 02 59", admissionDate, dischargeDate);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("02 02 59");
        }

        /// <summary>
        /// Sums the numeric transfer days from occurrence 2 onward; occurrence 1 is never counted.
        /// The total is flagged when it exceeds losDays parsed as an integer. Example: occurrences
        /// 2 and 3 holding 4 and 7 against losDays "10" give 11 &gt; 10. The message then lists
        /// those two elements followed by both dates. Invalid admission or discharge dates make the
        /// rule not applicable.
        /// </summary>
        public override void TransferDays_02_02_55(IMessages messages, string losDays, List<IFieldEdit> transferDays, IFieldEdit admissionDate, IFieldEdit dischargeDate)
        {
            if (cCommonMethods.IsDate(admissionDate.ValidateValue) && cCommonMethods.IsDate(dischargeDate.ValidateValue))
            {
                var qualifiedTransferDaysElements = new List<IFieldEdit>();

                var sumOfTransferDays = 0;
                foreach (var transferDay in transferDays)
                {
                    if (transferDay.OccurrenceNumber > 1 && cCommonMethods.IsNumber(transferDay.ValidateValue))
                    {
                        sumOfTransferDays = sumOfTransferDays + cCommonMethods.ParseInteger(transferDay.ValidateValue);
                        qualifiedTransferDaysElements.Add(transferDay);
                    }
                }
                if (sumOfTransferDays > cCommonMethods.ParseInteger(losDays))
                {
                    messages.Create("02 02 55", qualifiedTransferDaysElements.ToArray().Concat(new IFieldEdit[] { admissionDate, dischargeDate }).ToArray());
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("02 02 55");
        }

        /// <summary>
        /// Only a zero-length health care number is flagged here.
        /// </summary>
        public override void HealthCareNumber_03_01_16(IMessages messages, IFieldEdit healthCareNumber)
        {
            if (healthCareNumber.ValidateValue.Length == 0)
            {
                messages.Create("03 01 16", healthCareNumber);
                return;
            }
            messages.AddNotApplicableMessageKey("03 01 16");
        }

        /// <summary>
        /// When the issuing province code is "99", the health care number must be exactly "1", "8"
        /// or "9". Anything else, including an empty value, is flagged.
        /// </summary>
        public override void HealthCareNumber_03_01_05_A(IMessages messages, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN)
        {
            if (provinceIssuingHCN.ValidateValue == "99" && (healthCareNumber.ValidateValue != "1" && healthCareNumber.ValidateValue != "8" && healthCareNumber.ValidateValue != "9"))
            {
                messages.Create("03 01 05A", healthCareNumber, provinceIssuingHCN);
                return;
            }
            messages.AddNotApplicableMessageKey("03 01 05A");
        }

        /// <summary>
        /// Flags number "9" unless the entry code is exactly "S". An uppercase "S" is required, so
        /// a lowercase "s" with "9" is still flagged.
        /// </summary>
        public override void HealthCareNumber_03_01_05_B(IMessages messages, IFieldEdit healthCareNumber, IFieldEdit entryCode)
        {
            if (entryCode.ValidateValue != "S" && healthCareNumber.ValidateValue == "9")
            {
                messages.Create("03 01 05B", healthCareNumber, entryCode);
                return;
            }
            messages.AddNotApplicableMessageKey("03 01 05B");
        }

        /// <summary>
        /// Walks the value one character at a time and skips spaces. It flags the first character
        /// that cCommonMethods treats as a letter that is not uppercase, or as non-alphanumeric,
        /// and then stops. An empty or all-space value is not applicable.
        /// </summary>
        public override void HealthCareNumber_03_01_05_C(IMessages messages, IFieldEdit healthCareNumber)
        {
            for (int i = 0; i < healthCareNumber.ValidateValue.Length; i++)
            {
                string thisChar = healthCareNumber.ValidateValue.Substring(i, 1);
                if (thisChar != " ")
                {
                    if ((cCommonMethods.IsAlpha(thisChar) && !cCommonMethods.IsUpperCase(thisChar)) || (!cCommonMethods.IsAlphaNumber(thisChar)))
                    {
                        messages.Create("03 01 05C", healthCareNumber);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("03 01 05C");
        }

        /// <summary>
        /// Raises message 03 01 52 with the detail key "03 01 52NT" when all of these hold: the
        /// issuing province is NT in any letter case and differs from the submitting province; the
        /// number is not "1"; the "9"/"S" pairing is absent; and the provincial validator rejects
        /// the number. The not-applicable entry uses the detail key "03 01 52NT", not "03 01 52".
        /// </summary>
        public override void HealthCareNumberNT_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool isMessageCreated = false;
            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode) && provinceIssuingHCN.ValidateValue.ToUpper() == "NT" && submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper()
                && healthCareNumber.ValidateValue != "1" && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
            {
                isMessageCreated = true;
            }
            if (isMessageCreated)
            {
                messages.Create("03 01 52", "03 01 52NT", "", 0, healthCareNumber, provinceIssuingHCN);
                return;
            }
            messages.AddNotApplicableMessageKey("03 01 52NT");
        }

        /// <summary>
        /// Same test as the NT check, for issuing province "PE", recorded under "03 01 52PE". Both
        /// share the "03 01 52" message key, while each province keeps its own not-applicable
        /// entry.
        /// </summary>
        public override void HealthCareNumberPE_03_01_52(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
        {
            bool isMessageCreated = false;
            if (Check_None_HCN_9_EntryCode_S(healthCareNumber, entryCode) && provinceIssuingHCN.ValidateValue.ToUpper() == "PE" && submittingProvince.ToUpper() != provinceIssuingHCN.ValidateValue.ToUpper()
                && healthCareNumber.ValidateValue != "1" && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
            {
                isMessageCreated = true;
            }
            if (isMessageCreated)
            {
                messages.Create("03 01 52", "03 01 52PE", "", 0, healthCareNumber, provinceIssuingHCN);
                return;
            }
            messages.AddNotApplicableMessageKey("03 01 52PE");
        }
    }
}

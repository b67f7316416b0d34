/*
 * Rule functions for the OCAN modules, each a cFunction subclass whose constructor passes the
 * module and a fixed name string to the base class, some also setting Order to 10, 15, 93 or 99.
 * Each Execute reads values from Module.Fields, addressed by field key, occurrence index and value
 * kind, and writes derived values into other fields or into the settings of
 * Module.ModuleElement.RecordElement, so the module's field and record state is what they all
 * share. Some rules feed others through that state: OCAN_SetVisitDateTime fills FK600007, which
 * OCAN_SetLookUpValues then copies, and OCAN_SetFiscalYear depends on whatever
 * RecordElement.SearchDate holds when it runs. The classes with a two-argument Execute route the
 * one-argument call through eVerifyLevel.Load. Many rules use element 1 whatever occurrence is
 * passed in, while the date defaults and name lookups index by occurrenceNumber.
 */
using System.Collections.Generic;
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Summary description for OCAN_Factory.
    /// </summary>
    public partial class OCAN_EditsFactory : IEditsFactory
    {
    }

    public class OCAN_SetRecordType : cFunction
    {
        public OCAN_SetRecordType(IModule module) : base(module, "OCAN_RecordType_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            string _sTemp = "";
            eRecordSettingKey _rs = eRecordSettingKey.RecordType;
            // Casting the module ID to int lets the cases match the three module numbers; any
            // other ID matches no case.
            switch ((int) Module.ModuleElement.ModuleID)
            {
                case 600000:    //OCANAdmitDisch
                    _sTemp = "C";   //Admission
                    break;
                case 600001:    //OCANSummary
                    _sTemp = "S";   //Summary
                    break;
                case 600002:    //OCANFollow
                    _sTemp = "F";   //Follow-up
                    break;
            }
            // The write happens even when no case matched, so an unknown module stores the empty
            // string and overwrites any earlier record type; module ID 600002, for example, stores
            // "F".
            Module.ModuleElement.RecordElement[_rs] = _sTemp;
        }
    }

    public class OCAN_SetSearchDate : cFunction
    {
        /// <summary>
        /// Order 99 is the highest Order value set in this file; 93, 15 and 10 appear on other
        /// rules.
        /// </summary>
        public OCAN_SetSearchDate(IModule module) : base(module, "OCAN_DischAdmit_SearchDate") { Order = 99; }

        /// <summary>
        /// Clears RecordDate first so that a record whose FK600113 default no longer parses as a
        /// date does not keep an older date, then fills it from that field when it does parse.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // *** SET DEFAULT SEARCH DATE ***
            Module.ModuleElement.RecordElement.RecordDate = "";

            // *** DISCHARGE DATE IS DEFAULT ***
            if (cCommonMethods.IsDate(Module.Fields["FK600113"].FieldElements[1][eFieldValueKey.Default]))
            {
                Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK600113"].FieldElements[1][eFieldValueKey.Default];
            }
            // Reached in every case, after RecordDate has been either filled or cleared.
            cCommonMethods.SetClinicSearchDate(Module);
        }
    }

    public class OCAN_SetFiscalYear : cFunction
    {
        public OCAN_SetFiscalYear(IModule module) : base(module, "OCAN_FiscalYear") { }

        public override void Execute(int occurrenceNumber)
        {
            // SearchDate is turned into text with the pattern yyyy/MM/dd before GetFiscalYear sees
            // it; in .NET the '/' in a custom pattern stands for the current culture's date
            // separator.
            Module.ModuleElement.RecordElement.FiscalYear = cCommonMethods.GetFiscalYear(Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
        }
    }

    public class OCAN_CalculateLOS : cFunction
    {
        public OCAN_CalculateLOS(IModule module) : base(module, "OCAN_Disch_Admit_CalcLOS") { Order = 93; }

        public override void Execute(int occurrenceNumber)
        {
            // Stays 0 when the FK600113 value is not a date, and that 0 is still written to
            // losDays at the end.
            int _LOS = 0;
            DateTime _admitDate;
            DateTime _dischargeDate;
            string _OCANAdmissionDate = Module.Fields["FK600113"].FieldElements[1][eFieldValueKey.Default];
            if (cCommonMethods.IsDate(_OCANAdmissionDate))
            {
                _admitDate = cCommonMethods.ParseDateTime(_OCANAdmissionDate);
                string _OCANDischargeDate = Module.Fields["FK600114"].FieldElements[1][eFieldValueKey.Default];
                // A discharge value that is missing or not a date is replaced by DateTime.Now, so
                // an open stay is counted up to the moment the rule runs, time of day included.
                _dischargeDate = cCommonMethods.IsDate(_OCANDischargeDate) ? cCommonMethods.ParseDateTime(_OCANDischargeDate) : DateTime.Now;
                // TimeSpan.Days counts whole days only and drops any part day: a gap of 10.5 days
                // gives 10.
                _LOS = _dischargeDate.Subtract(_admitDate).Days;
                // A discharge before admission gives a negative count, which is clamped: discharge
                // 3 days before admission stores 0, not -3.
                if (_LOS < 0)
                {
                    _LOS = 0;
                }
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.losDays] = _LOS.ToString();
        }
    }

    public class OCAN_SetVisitDateTime : cFunction
    {
        public OCAN_SetVisitDateTime(IModule module) : base(module, "OCAN_DischDateTime_SetVisit") { Order = 93; }

        public override void Execute(int occurrenceNumber)
        {
            // The test is on the Default value, but the copy to FK600007 takes the System value of
            // FK600113; when the default is not a date, FK600007 keeps whatever it had.
            if (cCommonMethods.IsDate(Module.Fields["FK600113"].FieldElements[1][eFieldValueKey.Default]))
            {
                Module.Fields["FK600007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK600113"].FieldElements[1][eFieldValueKey.System];
            }
        }
    }

    public class OCAN_CalculateAdmissionAge : cFunction
    {
        public OCAN_CalculateAdmissionAge(IModule module) : base(module, "OCAN_Birth_Admit_CalcAge") { Order = 10; }

        /// <summary>
        /// Derives whole years, whole months, elapsed days and a units value between the FK600212
        /// date and the FK600113 date; all four stay 0 when either value is not a date or FK600113
        /// is earlier than FK600212.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            int _vAgeUnits = 0;
            int _tYears = 0;
            int _tMonths = 0;
            int _tDays = 0;

            // Calculate Admission Age
            string _OCAN1313 = Module.Fields["FK600113"].FieldElements[1][eFieldValueKey.Default];
            string _OCAN1318 = Module.Fields["FK600212"].FieldElements[1][eFieldValueKey.Default];
            if (cCommonMethods.IsDate(_OCAN1313) && cCommonMethods.IsDate(_OCAN1318))
            {
                DateTime _tAdmit = cCommonMethods.ParseDateTime(_OCAN1313);
                DateTime _tDOB = cCommonMethods.ParseDateTime(_OCAN1318);
                if (_tAdmit >= _tDOB)
                {
                    _tYears = _tAdmit.Year - _tDOB.Year;
                    // Months start as twelve per calendar-year difference plus the month
                    // difference, before any adjustment for the day of the month.
                    _tMonths = (12 * _tYears) + (_tAdmit.Month - _tDOB.Month);
                    // Years drop by one when the month and day of FK600113 have not yet reached
                    // those of FK600212 within the year.
                    if (_tAdmit.Month < _tDOB.Month || (_tAdmit.Month == _tDOB.Month && _tAdmit.Day < _tDOB.Day))
                    {
                        _tYears = _tYears - 1;
                    }
                    // Months drop by one when the day of the month has not been reached. Example:
                    // FK600212 on day 20 of month 5 and FK600113 on day 10 of month 3 three years
                    // later give years 3-1=2 and months 36-2-1=33.
                    if (_tAdmit.Day < _tDOB.Day)
                    {
                        _tMonths = _tMonths - 1;
                    }
                    // Days is the full elapsed count in whole days, not the remainder left after
                    // the months.
                    _tDays = _tAdmit.Subtract(_tDOB).Days;
                    // This chain picks the units value: 29 days or fewer leaves it 0; under 24
                    // months gives 1, or 2 above 12 months; from 24 months on it equals the whole
                    // years, with 1 in place of 0. The 33-month example above reaches the last
                    // branch and gives 2; an 18-month gap gives 2 and a 10-month gap gives 1.
                    if (_tDays <= 29)
                    {
                        _tDays.ToString();
                    }
                    else if (_tMonths < 24)
                    {
                        _tMonths.ToString();
                        _vAgeUnits = 1;
                        if (_tMonths > 12)
                        {
                            _vAgeUnits = 2;
                        }
                    }
                    else
                    {
                        _tYears.ToString();
                        _vAgeUnits = _tYears;
                        if (_tYears == 0)
                        {
                            _vAgeUnits = 1;
                        }
                    }
                }
            }
            // All five record settings are written on every run, so invalid or reversed dates
            // store zeros while BirthDate still receives the raw FK600212 default text.
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate] = Module.Fields["FK600212"].FieldElements[1][eFieldValueKey.Default];
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears] = _tYears.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeMonths] = _tMonths.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeDays] = _tDays.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.ERS_AGE_UNITS] = _vAgeUnits.ToString();
        }
    }

    public class OCAN_SetIssuingTerritory : cFunction
    {
        public OCAN_SetIssuingTerritory(IModule module) : base(module, "OCAN_SetIssuingTerritory") { Order = 15; }

        public override void Execute(int occurrenceNumber)
        {
            // *** TESTS FOR VALID HCN ***
            string _sTemp = Module.Fields["FK600214"].FieldElements[1][eFieldValueKey.Default];
            string _sCode = "ON";

            // *** SAVES OHIP CODE TO VALUE ***
            if (occurrenceNumber > 0 && _sTemp.Length > 1 && cHealthCareNumberProvincialValidations.Execute(_sTemp, _sCode))
            {
                Module.Fields["FK600216"].FieldElements[1][eFieldValueKey.System] = "320049";
            }
        }
    }

    public class OCAN_SetModuleLink : cFunction
    {
        public OCAN_SetModuleLink(IModule module) : base(module, "OCAN_ModLink_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            // 7060 is the fallback for every module ID other than 600001 and 600002, so 600000 and
            // any unknown ID both get it.
            string _FC = "7060";
            if ((int) Module.ModuleElement.ModuleID == 600001)
            {
                _FC = "7061";
            }
            else if ((int) Module.ModuleElement.ModuleID == 600002)
            {
                _FC = "7062";
            }
            Module.Fields["FK600004"].FieldElements[1][eFieldValueKey.System] = _FC;
        }
    }

    public class OCAN_SetProvinceCode : cFunction
    {
        public OCAN_SetProvinceCode(IModule module) : base(module, "OCAN_Province_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            eRecordSettingKey _rs = eRecordSettingKey.SubmitProvince;
            // Reads the ProvinceNumber profile element through the record's profile links from the
            // core controller's profile, converts it with GetProvinceCodeAlpha, and stores the
            // result as SubmitProvince.
            Module.ModuleElement.RecordElement[_rs] = cCommonMethods.GetProvinceCodeAlpha(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber));
        }
    }

    public class OCAN_SetHiddenChartNumber : cFunction
    {
        public OCAN_SetHiddenChartNumber(IModule module) : base(module, "OCAN_HiddenChart_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            // Copies the Default of FK600106 into the System of FK600005 on every run, empty
            // values included, so FK600005 follows FK600106 after each run.
            Module.Fields["FK600005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK600106"].FieldElements[1][eFieldValueKey.Default];
        }
    }

    public class OCAN_SetInstitutionCareType : cFunction
    {
        public OCAN_SetInstitutionCareType(IModule module) : base(module, "OCAN_SetInstCareType") { }

        public override void Execute(int occurrenceNumber)
        {
            // Sets the Validate value, rather than System or Default, to the same constant for
            // every record and occurrence.
            Module.Fields["FK600105"].FieldElements[1][eFieldValueKey.Validate] = "600000";
        }
    }

    public class OCAN_SetLookUpValues : cFunction
    {
        public OCAN_SetLookUpValues(IModule module) : base(module, "OCAN_SetLookUpValues") { }

        public override void Execute(int occurrenceNumber)
        {
            // FK600011 is only overwritten with a value that parses as a date, so a blank or
            // malformed FK600007 leaves FK600011 unchanged.
            if (cCommonMethods.IsDate(Module.Fields["FK600007"].FieldElements[1][eFieldValueKey.System]))	//MHA 19761
            {
                Module.Fields["FK600011"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK600007"].FieldElements[1][eFieldValueKey.System];
            }
            // Builds text from the Display value of FK600105, not its System value: a display of X
            // becomes "X: OCAN " with the trailing space kept, and an empty display leaves
            // FK600012 as it was.
            if (Module.Fields["FK600105"].FieldElements[1][eFieldValueKey.Display].Length > 0)
            {
                Module.Fields["FK600012"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK600105"].FieldElements[1][eFieldValueKey.Display] + ": OCAN ";
            }
        }
    }

    public class OCAN_GenderSet : cFunction
    {
        public OCAN_GenderSet(IModule module) : base(module, "OCAN_Gender_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            eRecordSettingKey _rs = eRecordSettingKey.Gender;
            string _sTemp = Module.Fields["FK600219"].FieldElements[1][eFieldValueKey.Default];
            // Stores the FK600219 Default text as is, with no check; an empty value clears the
            // Gender setting.
            Module.ModuleElement.RecordElement[_rs] = _sTemp;
        }
    }

    public class OCAN_DefaultDateTimeAdmit : cFunction
    {
        public OCAN_DefaultDateTimeAdmit(IModule module) : base(module, "OCAN_DefaultDateTimeAdmit") { }

        public override void Execute(int occurrenceNumber)
        {
            // The one-argument form always runs at Load level, so it can only apply the default
            // for an occurrence above 0 of a record that is New or whose user-saved status is
            // Unknown.
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            // At Full level the default is applied whatever the occurrence or record state;
            // otherwise it needs an occurrence above 0 and either a New record or an Unknown
            // user-saved status. DefaultDateTimeAdmit receives the System value of FK600113 for
            // that same occurrence and null as its second argument.
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New
                || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                Module.Fields.DefaultDateTimeAdmit(Module.Fields["FK600113"].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
            }
        }
    }

    public class OCAN_DefaultDateTimeDisch : cFunction
    {
        public OCAN_DefaultDateTimeDisch(IModule module) : base(module, "OCAN_DefaultDateTimeDisch") { }

        public override void Execute(int occurrenceNumber)
        {
            // Same Load-level routing as the admission rule above.
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            // Same gate as OCAN_DefaultDateTimeAdmit, but DefaultDateTimeDisch receives the
            // FK600114 value of the given occurrence.
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New
                || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                Module.Fields.DefaultDateTimeDisch(Module.Fields["FK600114"].FieldElements[occurrenceNumber][eFieldValueKey.System], null);
            }
        }
    }

    public class OCAN_AccommodationReceiveSupportDefault : cFunction
    {
        public OCAN_AccommodationReceiveSupportDefault(IModule module) : base(module, "OCAN_AccommodationReceiveSupportDefault") { }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            // The trigger codes are rebuilt on each call; List.Contains compares with exact,
            // case-sensitive string equality.
            List<string> items = new() { "320741", "320742", "320745", "320746", "320748", "320749" };

            // The verify level passed in does not change the outcome: only an occurrence above 0
            // and the FK601510 value of element 1 matter.
            if (occurrenceNumber > 0)
            {
                string accomArraInputed = Module.Fields["FK601510"].FieldElements[1][eFieldValueKey.System];

                // A match sets FK601512 to a fixed code; a non-match leaves FK601512 untouched, so
                // a value set by an earlier match stays after FK601510 changes.
                if (items.Contains(accomArraInputed))
                {
                    Module.Fields["FK601512"].FieldElements[1][eFieldValueKey.System] = "320774";
                }
            }
        }
    }

    public class OCAN_OrgNumberDefault : cFunction
    {
        public OCAN_OrgNumberDefault(IModule module) : base(module, "OCAN_OrgNumberDefault") { }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            // Occurrence 0 writes nothing; any other occurrence always rewrites FK600410 for that
            // same occurrence.
            if (occurrenceNumber > 0)
            {
                // Starts empty so a non-positive or unknown number clears the name instead of
                // leaving the previous one.
                string name = "";
                // *** LOOK UP ORGANIZATION NAME ***
                int organizationNumber = cCommonMethods.ParseInteger(Module.Fields["FK600409"].FieldElements[occurrenceNumber][eFieldValueKey.System]);

                // Numbers that are not above 0 skip the lookup and keep the empty name.
                if (organizationNumber > 0)
                {
                    // Looks the number up as a record id in the main look-up table of the shared
                    // cached instance; a missing row gives null and keeps the name empty.
                    DataAccess.Cache.LookUps.MainLookUpRow row = DataAccess.Cache.LookUps.CachedLookUps.GetInstance().MainLookUpTable.FindByRecordId(organizationNumber);
                    if (row != null)
                    {
                        name = row.ValidateDescription;
                    }
                }

                // *** SET ORGANIZATION NAME ***
                Module.Fields["FK600410"].FieldElements[occurrenceNumber][eFieldValueKey.System] = name;
            }
        }
    }

    /// <summary>
    /// Same lookup and clearing as OCAN_OrgNumberDefault, reading the number from FK600413 and
    /// writing the name to FK600414 of the same occurrence.
    /// </summary>
    public class OCAN_ProgramNumberDefault : cFunction
    {
        public OCAN_ProgramNumberDefault(IModule module) : base(module, "OCAN_ProgramNumberDefault") { }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            if (occurrenceNumber > 0)
            {
                string name = "";
                // *** LOOK UP PROGRAM NAME ***
                int programNumber = cCommonMethods.ParseInteger(Module.Fields["FK600413"].FieldElements[occurrenceNumber][eFieldValueKey.System]);

                if (programNumber > 0)
                {
                    DataAccess.Cache.LookUps.MainLookUpRow row = DataAccess.Cache.LookUps.CachedLookUps.GetInstance().MainLookUpTable.FindByRecordId(programNumber);
                    if (row != null)
                    {
                        name = row.ValidateDescription;
                    }
                }

                // *** SET PROGRAM NAME ***
                Module.Fields["FK600414"].FieldElements[occurrenceNumber][eFieldValueKey.System] = name;
            }
        }
    }

    /// <summary>
    /// Same lookup and clearing again, reading FK600417 and writing FK600418 of the same
    /// occurrence.
    /// </summary>
    public class OCAN_FuncCentreNumberDefault : cFunction
    {
        public OCAN_FuncCentreNumberDefault(IModule module) : base(module, "OCAN_FuncCentreNumberDefault") { }

        public override void Execute(int occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            if (occurrenceNumber > 0)
            {
                string name = "";
                // *** LOOK UP FUNCTIONAL CENTRE NAME ***
                int funcCentreNumber = cCommonMethods.ParseInteger(Module.Fields["FK600417"].FieldElements[occurrenceNumber][eFieldValueKey.System]);

                if (funcCentreNumber > 0)
                {
                    DataAccess.Cache.LookUps.MainLookUpRow row = DataAccess.Cache.LookUps.CachedLookUps.GetInstance().MainLookUpTable.FindByRecordId(funcCentreNumber);
                    if (row != null)
                    {
                        name = row.ValidateDescription;
                    }
                }

                // *** SET FUNCTIONAL CENTRE NAME ***
                Module.Fields["FK600418"].FieldElements[occurrenceNumber][eFieldValueKey.System] = name;
            }
        }
    }

    /// <summary>
    /// This class and the seven after it call cSetOccurrenceHeaderCount with three field keys from
    /// one section and differ only in those keys; occurrenceNumber is not passed on, so each runs
    /// the same for any occurrence.
    /// </summary>
    public class OCAN_SetConsumerPhoneOccCount : cFunction
    {
        public OCAN_SetConsumerPhoneOccCount(IModule module) : base(module, "OCAN_SetConsumerPhoneOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            // The keys go in a fixed order shared by all eight rules: first key, then the one
            // ending in 03, then the one ending in 02.
            LORLANIX.EditsRules.cSetOccurrenceHeaderCount.Execute(Module, "FK600304", "FK600303", "FK600302");
        }
    }

    public class OCAN_SetMISOccCount : cFunction
    {
        public OCAN_SetMISOccCount(IModule module) : base(module, "OCAN_SetMISOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            LORLANIX.EditsRules.cSetOccurrenceHeaderCount.Execute(Module, "FK600404", "FK600403", "FK600402");
        }
    }

    public class OCAN_SetOtherContactOccCount : cFunction
    {
        public OCAN_SetOtherContactOccCount(IModule module) : base(module, "OCAN_SetOtherContactOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            // Here the first key ends in 06 rather than 04, as it does for the agency rule below;
            // the referral rule uses one ending in 09.
            LORLANIX.EditsRules.cSetOccurrenceHeaderCount.Execute(Module, "FK600706", "FK600703", "FK600702");
        }
    }

    public class OCAN_SetOtherAgencyOccCount : cFunction
    {
        public OCAN_SetOtherAgencyOccCount(IModule module) : base(module, "OCAN_SetOtherAgencyOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            LORLANIX.EditsRules.cSetOccurrenceHeaderCount.Execute(Module, "FK600806", "FK600803", "FK600802");
        }
    }

    public class OCAN_SetCurrentMedicationsOccCount : cFunction
    {
        public OCAN_SetCurrentMedicationsOccCount(IModule module) : base(module, "OCAN_SetCurrentMedicationsOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            LORLANIX.EditsRules.cSetOccurrenceHeaderCount.Execute(Module, "FK603004", "FK603003", "FK603002");
        }
    }

    public class OCAN_SetDiagnosticOccCount : cFunction
    {
        public OCAN_SetDiagnosticOccCount(IModule module) : base(module, "OCAN_SetDiagnosticOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            LORLANIX.EditsRules.cSetOccurrenceHeaderCount.Execute(Module, "FK603704", "FK603703", "FK603702");
        }
    }

    public class OCAN_SetSummaryActionsOccCount : cFunction
    {
        public OCAN_SetSummaryActionsOccCount(IModule module) : base(module, "OCAN_SetSummaryActionsOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            LORLANIX.EditsRules.cSetOccurrenceHeaderCount.Execute(Module, "FK607704", "FK607703", "FK607702");
        }
    }

    public class OCAN_SetSummaryReferralOccCount : cFunction
    {
        public OCAN_SetSummaryReferralOccCount(IModule module) : base(module, "OCAN_SetSummaryReferralOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            LORLANIX.EditsRules.cSetOccurrenceHeaderCount.Execute(Module, "FK607809", "FK607803", "FK607802");
        }
    }

    /// <summary>
    /// This class and the sixteen after it skip occurrence 0, then pass SetSummaryOfActions one
    /// code twice plus a field key ending in 07; the codes run from 321381 to 321397 in class
    /// order.
    /// </summary>
    public class OCAN_SetSumAccomodationActions : cFunction
    {
        public OCAN_SetSumAccomodationActions(IModule module) : base(module, "OCAN_SetSumAccomodationActions") { }

        public override void Execute(int occurrenceNumber)
        {
            // Only exactly 0 is rejected, unlike the tests for above 0 in the earlier rules, so
            // any other occurrence value reaches the call.
            if (occurrenceNumber == 0)
            {
                return;
            }
            // The same code goes in as both the second and third arguments, with FK601507 as the
            // field.
            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321381", "321381", "FK601507");
        }
    }

    public class OCAN_SetSumFoodActions : cFunction
    {
        public OCAN_SetSumFoodActions(IModule module) : base(module, "OCAN_SetSumFoodActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            // Only the code and field key differ from the accommodation rule above; the early
            // return and argument layout are the same.
            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321382", "321382", "FK601807");
        }
    }

    public class OCAN_SetSumHomeActions : cFunction
    {
        public OCAN_SetSumHomeActions(IModule module) : base(module, "OCAN_SetSumHomeActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321383", "321383", "FK602007");
        }
    }

    public class OCAN_SetSumSelfCareActions : cFunction
    {
        public OCAN_SetSumSelfCareActions(IModule module) : base(module, "OCAN_SetSumSelfCareActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321384", "321384", "FK602207");
        }
    }

    public class OCAN_SetSumDaytimeActions : cFunction
    {
        public OCAN_SetSumDaytimeActions(IModule module) : base(module, "OCAN_SetSumDaytimeActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321385", "321385", "FK602407");
        }
    }

    public class OCAN_SetSumPhysHealthActions : cFunction
    {
        public OCAN_SetSumPhysHealthActions(IModule module) : base(module, "OCAN_SetSumPhysHealthActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321386", "321386", "FK602707");
        }
    }

    public class OCAN_SetSumPsychoticActions : cFunction
    {
        public OCAN_SetSumPsychoticActions(IModule module) : base(module, "OCAN_SetSumPsychoticActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321387", "321387", "FK603107");
        }
    }

    public class OCAN_SetSumConditionActions : cFunction
    {
        public OCAN_SetSumConditionActions(IModule module) : base(module, "OCAN_SetSumConditionActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321388", "321388", "FK603507");
        }
    }

    public class OCAN_SetSumPsychDistressActions : cFunction
    {
        public OCAN_SetSumPsychDistressActions(IModule module) : base(module, "OCAN_SetSumPsychDistressActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321389", "321389", "FK604007");
        }
    }

    public class OCAN_SetSumSafetySelfActions : cFunction
    {
        public OCAN_SetSumSafetySelfActions(IModule module) : base(module, "OCAN_SetSumSafetySelfActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321390", "321390", "FK604207");
        }
    }

    public class OCAN_SetSumSafetyOthersActions : cFunction
    {
        public OCAN_SetSumSafetyOthersActions(IModule module) : base(module, "OCAN_SetSumSafetyOthersActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321391", "321391", "FK604507");
        }
    }

    public class OCAN_SetSumAlcoholActions : cFunction
    {
        public OCAN_SetSumAlcoholActions(IModule module) : base(module, "OCAN_SetSumAlcoholActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321392", "321392", "FK604707");
        }
    }

    public class OCAN_SetSumDrugsActions : cFunction
    {
        public OCAN_SetSumDrugsActions(IModule module) : base(module, "OCAN_SetSumDrugsActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321393", "321393", "FK604907");
        }
    }

    public class OCAN_SetSumOtherAddActions : cFunction
    {
        public OCAN_SetSumOtherAddActions(IModule module) : base(module, "OCAN_SetSumOtherAddActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321394", "321394", "FK605207");
        }
    }

    public class OCAN_SetSumCompanyActions : cFunction
    {
        public OCAN_SetSumCompanyActions(IModule module) : base(module, "OCAN_SetSumCompanyActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321395", "321395", "FK605507");
        }
    }

    public class OCAN_SetSumRelationActions : cFunction
    {
        public OCAN_SetSumRelationActions(IModule module) : base(module, "OCAN_SetSumRelationActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321396", "321396", "FK605707");
        }
    }

    public class OCAN_SetSumSexualActions : cFunction
    {
        public OCAN_SetSumSexualActions(IModule module) : base(module, "OCAN_SetSumSexualActions") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber == 0)
            {
                return;
            }

            Ocan_SummaryOfActions.SetSummaryOfActions(Module, "321397", "321397", "FK605907");
        }
    }
}

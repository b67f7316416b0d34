/*
 * Derives and copies values between the coded fields in Module.Fields and the record settings in
 * Module.ModuleElement.RecordElement, with one cFunction subclass per rule. Each class passes its
 * module and a registered rule name to the base constructor, and does its work in an Execute
 * override. The data comes from the user profile, the cached institution lookups, the data-access
 * layer and other fields. Several rules share one input: FK30210, read as a date, feeds the fiscal
 * year, the search date, the length of stay and the visit date. Some constructors set Order, to 10
 * or 9. Many writes compare the new value with the old one first, so a value that has not changed
 * is not written again.
 */
#region Using Directives

using System;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.DataAccess;

using LORLANIX.Utility;
using Microsoft.Data.SqlClient;

#endregion

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Fills the user headers of the 19 fields FK31902 to FK31920 from the profile elements
    /// AppHeader1 to AppHeader19, in step: AppHeaderN goes to the field numbered 31901+N.
    /// </summary>
    public class NACRS_SetBasicOptionHeader : cFunction
    {
        /// <summary>
        /// Registers under its own class name and sets Order to 10, the same value used by
        /// NACRS_SetSearchDate and NACRS_CalculateLOS.
        /// </summary>
        public NACRS_SetBasicOptionHeader(IModule module)
            : base(module, "NACRS_SetBasicOptionHeader")
        {
            Order = 10;
        }

        /// <summary>
        /// Each of the 19 pairs follows the same pattern, resolved through the record's
        /// ProfileElementLinks: fetch the profile header once to test it, then fetch it again to
        /// assign it. A non-blank header wins; otherwise the field's UserHeader_Orignal is
        /// restored.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Runs only when the module's owner is eModuleOwner.Module; for any other owner, every
            // header keeps its current value.
            if (Module.ModuleOwner != eModuleOwner.Module)
            {
                return;
            }


            // Trim is used only for the test, so a value that is all whitespace counts as blank,
            // while a non-blank value is stored untrimmed. For example, " Ward " is stored with
            // its spaces, and "   " restores the original header.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader1).Trim().Length > 0)
            {
                Module.Fields["FK31902"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader1); ;
            }
            else
            {
                // Restoring the original, rather than leaving the header alone, means that a
                // header set by an earlier run reverts once the profile entry is cleared.
                Module.Fields["FK31902"].FieldDetail.UserHeader = Module.Fields["FK31902"].FieldDetail.UserHeader_Orignal;
            }

            // AppHeader2 to FK31903; the pairs that follow keep the same offset through
            // AppHeader19 and FK31920.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader2).Trim().Length > 0)
            {
                Module.Fields["FK31903"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader2); ;
            }
            else
            {
                Module.Fields["FK31903"].FieldDetail.UserHeader = Module.Fields["FK31903"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader3).Trim().Length > 0)
            {
                Module.Fields["FK31904"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader3); ;
            }
            else
            {
                Module.Fields["FK31904"].FieldDetail.UserHeader = Module.Fields["FK31904"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader4).Trim().Length > 0)
            {
                Module.Fields["FK31905"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader4); ;
            }
            else
            {
                Module.Fields["FK31905"].FieldDetail.UserHeader = Module.Fields["FK31905"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader5).Trim().Length > 0)
            {
                Module.Fields["FK31906"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader5); ;
            }
            else
            {
                Module.Fields["FK31906"].FieldDetail.UserHeader = Module.Fields["FK31906"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader6).Trim().Length > 0)
            {
                Module.Fields["FK31907"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader6); ;
            }
            else
            {
                Module.Fields["FK31907"].FieldDetail.UserHeader = Module.Fields["FK31907"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader7).Trim().Length > 0)
            {
                Module.Fields["FK31908"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader7); ;
            }
            else
            {
                Module.Fields["FK31908"].FieldDetail.UserHeader = Module.Fields["FK31908"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader8).Trim().Length > 0)
            {
                Module.Fields["FK31909"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader8); ;
            }
            else
            {
                Module.Fields["FK31909"].FieldDetail.UserHeader = Module.Fields["FK31909"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader9).Trim().Length > 0)
            {
                Module.Fields["FK31910"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader9); ;
            }
            else
            {
                Module.Fields["FK31910"].FieldDetail.UserHeader = Module.Fields["FK31910"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader10).Trim().Length > 0)
            {
                Module.Fields["FK31911"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader10); ;
            }
            else
            {
                Module.Fields["FK31911"].FieldDetail.UserHeader = Module.Fields["FK31911"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader11).Trim().Length > 0)
            {
                Module.Fields["FK31912"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader11); ;
            }
            else
            {
                Module.Fields["FK31912"].FieldDetail.UserHeader = Module.Fields["FK31912"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader12).Trim().Length > 0)
            {
                Module.Fields["FK31913"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader12); ;
            }
            else
            {
                Module.Fields["FK31913"].FieldDetail.UserHeader = Module.Fields["FK31913"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader13).Trim().Length > 0)
            {
                Module.Fields["FK31914"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader13); ;
            }
            else
            {
                Module.Fields["FK31914"].FieldDetail.UserHeader = Module.Fields["FK31914"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader14).Trim().Length > 0)
            {
                Module.Fields["FK31915"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader14); ;
            }
            else
            {
                Module.Fields["FK31915"].FieldDetail.UserHeader = Module.Fields["FK31915"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader15).Trim().Length > 0)
            {
                Module.Fields["FK31916"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader15); ;
            }
            else
            {
                Module.Fields["FK31916"].FieldDetail.UserHeader = Module.Fields["FK31916"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader16).Trim().Length > 0)
            {
                Module.Fields["FK31917"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader16); ;
            }
            else
            {
                Module.Fields["FK31917"].FieldDetail.UserHeader = Module.Fields["FK31917"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader17).Trim().Length > 0)
            {
                Module.Fields["FK31918"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader17); ;
            }
            else
            {
                Module.Fields["FK31918"].FieldDetail.UserHeader = Module.Fields["FK31918"].FieldDetail.UserHeader_Orignal;
            }

            // The last two pairs differ only in lacking the stray second semicolon; their
            // behaviour is identical.
            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader18).Trim().Length > 0)
            {
                Module.Fields["FK31919"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader18);
            }
            else
            {
                Module.Fields["FK31919"].FieldDetail.UserHeader = Module.Fields["FK31919"].FieldDetail.UserHeader_Orignal;
            }

            if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader19).Trim().Length > 0)
            {
                Module.Fields["FK31920"].FieldDetail.UserHeader = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AppHeader19);
            }
            else
            {
                Module.Fields["FK31920"].FieldDetail.UserHeader = Module.Fields["FK31920"].FieldDetail.UserHeader_Orignal;
            }

        }
    }


    /// <summary>
    /// Registered as "NACRS_SetInstCareType".
    /// </summary>
    public class NACRS_SetInstitutionCareType : cFunction
    {
        public NACRS_SetInstitutionCareType(IModule module)
            : base(module, "NACRS_SetInstCareType")
        {

        }

        /// <summary>
        /// Writes "30000" to the Default value key of the first element of FK30015. The System
        /// value of that element, which other rules here read, is not touched.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            Module.Fields["FK30015"].FieldElements[1][eFieldValueKey.Default] = "30000";
        }
    }

    /// <summary>
    /// Resolves the institution chosen in FK30213 to its institution type. It keeps the raw type in
    /// the OTHER_1 record setting and writes the mapped type to FK30221.
    /// </summary>
    public class NACRS_InstitutionFromGetType : cFunction
    {
        public NACRS_InstitutionFromGetType(IModule module)
            : base(module, "NACRS_InstFrom_Type")
        {
        }

        /// <summary>
        /// The flow is: parse the record id, look up the cached institution row, store its type,
        /// then map that type with cGetCIHIInstitutionType.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            string sInstitutionType = "";
            // The id is taken from the System value of the first element. Only a result above zero
            // leads to a lookup.
            int iRecordID = cCommonMethods.ParseInteger(Module.Fields["FK30213"].FieldElements[1][eFieldValueKey.System]);
            if (iRecordID > 0)
            {
                // If the id is not found, row is null and the type stays as the empty string.
                LookUpInstitutionsRow row = CachedLookUps.GetInstance().LookUpInstitutionsTable.FindByRecordId(iRecordID);
                if (row != null)
                {
                    sInstitutionType = row.InstitutionType.ToString();
                }
            }
            // Written on every run, so OTHER_1 is set to the empty string when there is no valid
            // id or no matching row.
            Module.ModuleElement.RecordElement[eRecordSettingKey.OTHER_1] = sInstitutionType;
            // The mapping is called even when the type is empty. Whatever it returns for that
            // input is what FK30221 ends up holding.
            string sCIHIInstitutionType = cGetCIHIInstitutionType.Execute(sInstitutionType);
            if (Module.Fields["FK30221"].FieldElements[1][eFieldValueKey.System] != sCIHIInstitutionType)
            {
                Module.Fields["FK30221"].FieldElements[1][eFieldValueKey.System] = sCIHIInstitutionType;
            }
        }
    }

    /// <summary>
    /// Mirrors NACRS_InstitutionFromGetType for the other institution: it reads FK30303, stores the
    /// raw type in OTHER_2 and writes the mapped type to FK30313.
    /// </summary>
    public class NACRS_InstitutionToGetType : cFunction
    {
        public NACRS_InstitutionToGetType(IModule module)
            : base(module, "NACRS_InstTo_Type")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string sInstitutionType = "";
            int iRecordID = cCommonMethods.ParseInteger(Module.Fields["FK30303"].FieldElements[1][eFieldValueKey.System]);
            if (iRecordID > 0)
            {
                // A missing row leaves the type as the empty string, just as when the id is not
                // above zero.
                LookUpInstitutionsRow row = CachedLookUps.GetInstance().LookUpInstitutionsTable.FindByRecordId(iRecordID);
                if (row != null)
                {
                    sInstitutionType = row.InstitutionType.ToString();
                }
            }
            Module.ModuleElement.RecordElement[eRecordSettingKey.OTHER_2] = sInstitutionType;
            string sCIHIInstitutionType = cGetCIHIInstitutionType.Execute(sInstitutionType);
            if (Module.Fields["FK30313"].FieldElements[1][eFieldValueKey.System] != sCIHIInstitutionType)
            {
                Module.Fields["FK30313"].FieldElements[1][eFieldValueKey.System] = sCIHIInstitutionType;
            }
        }
    }

    /// <summary>
    /// Sets the submission province on the record and derives a province id for FK30014 from
    /// FK30015 or from the profile.
    /// </summary>
    public class NACRS_SetProvinceCode : cFunction
    {
        public NACRS_SetProvinceCode(IModule module)
            : base(module, "NACRS_SetProvinceCode")
        {

        }

        /// <summary>
        /// Order of steps: SubmitProvince is always set first, then the function stops if FK30015
        /// is empty. Otherwise it picks a one-character province key, maps it to an id and writes
        /// FK30014.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Set before the empty check, so SubmitProvince follows the profile's ProvinceNumber
            // even when FK30015 holds nothing.
            Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince] = cCommonMethods.GetProvinceCodeAlpha(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber));

            if (Module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System].Length == 0)
            {
                return;
            }

            // The key defaults to the profile's ProvinceNumber and is replaced only when FK30015
            // is exactly 5 characters long.
            string sProvinceType = Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber);
            string sProvinceID = "";
            if (Module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System].Length == 5)
            {
                // With a 5-character value, only its first character is the key; for example
                // "41234" gives "4", which maps to "3005". A value of any other length keeps the
                // profile key, so a profile key of "9" gives "3010".
                sProvinceType = Module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System].Substring(0, 1);
            }
            // Digits "0" to "9" map in sequence to "3001" to "3010". Note that "Y" maps to "3012"
            // and "V" to "3013", not in alphabetical order. Any key not listed leaves sProvinceID
            // empty.
            switch (sProvinceType)
            {
                case "0":
                    sProvinceID = "3001";
                    break;
                case "1":
                    sProvinceID = "3002";
                    break;
                case "2":
                    sProvinceID = "3003";
                    break;
                case "3":
                    sProvinceID = "3004";
                    break;
                case "4":
                    sProvinceID = "3005";
                    break;
                case "5":
                    sProvinceID = "3006";
                    break;
                case "6":
                    sProvinceID = "3007";
                    break;
                case "7":
                    sProvinceID = "3008";
                    break;
                case "8":
                    sProvinceID = "3009";
                    break;
                case "9":
                    sProvinceID = "3010";
                    break;
                case "N":
                    sProvinceID = "3011";
                    break;
                case "V":
                    sProvinceID = "3013";
                    break;
                case "Y":
                    sProvinceID = "3012";
                    break;
            }
            // An unmatched key leaves FK30014 as it was, rather than clearing it.
            if (sProvinceID.Length > 0)
            {
                if (Module.Fields["FK30014"].FieldElements[1][eFieldValueKey.System] != sProvinceID)
                {
                    Module.Fields["FK30014"].FieldElements[1][eFieldValueKey.System] = sProvinceID;
                }
            }
        }
    }

    public class NACRS_SetFiscalYear : cFunction
    {
        public NACRS_SetFiscalYear(IModule module)
            : base(module, "NACRS_DischDate_FiscalYear")
        {
        }

        /// <summary>
        /// Derives the fiscal year from the date in FK30210 and, while the visit is not yet in a
        /// submission file (FK32304 holds 4001, as a new visit is set; 4002/4003 once filed) and
        /// that date parses, also fills the fiscal year field and the period lookup from it. An
        /// unparseable date still sets RecordElement.FiscalYear from whatever GetFiscalYear returns
        /// for it.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //  Set fiscal year
            Module.ModuleElement.RecordElement.FiscalYear = cCommonMethods.GetFiscalYear(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]);

            // The date is read again here so that the guard below can test whether it parses.
            // GetFiscalYear above received the same raw text without a check.
            string sDate = Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System];
            if (cCommonMethods.IsDate(sDate) && Module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4001")
            {
                // The fiscal year is written as text, and only when it differs from the current
                // field value.
                if (Module.Fields["FK30016"].FieldElements[1][eFieldValueKey.System] != Module.ModuleElement.RecordElement.FiscalYear.ToString())
                {
                    Module.Fields["FK30016"].FieldElements[1][eFieldValueKey.System] = Module.ModuleElement.RecordElement.FiscalYear.ToString();
                }

                string sNewValidationCode;
                // This uses the GetProfileElement overload without the record's profile links,
                // unlike the other profile reads in these rules. For province "9" the period comes
                // from cFetchBatchPeriodByDate and is padded to two digits.
                if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "9")
                {
                    sNewValidationCode = cFetchBatchPeriodByDate.Execute(sDate).ToString().PadLeft(2, '0');
                }
                else
                {
                    int iCalcMonth = cCommonMethods.ParseDateTime(sDate).Month;
                    // Shifts the calendar month so that April becomes period 1. Month 4 gives 4-3
                    // = 1, or "01"; month 12 gives 9, or "09"; month 3 gives 3+9 = 12, or "12".
                    // The result always falls in the range 01 to 12.
                    sNewValidationCode = (iCalcMonth + (iCalcMonth < 4 ? 9 : -3)).ToString().PadLeft(2, '0');
                }

                // The period code is turned into a record id by building a cached query from
                // FK30017's element and finding the lookup row whose validation code matches.
                IFieldElement IFE = Module.Fields["FK30017"].FieldElements[1];
                CachedQuery q = new CachedQueryFactory().CreateQuery(IFE, sNewValidationCode);
                ICachedLookUpRow fetchRow = CachedLookUps.GetInstance().FindByValidationCode(q);
                // With no matching row, FK30017 keeps its previous record id. When a row is found,
                // the id is written only if it differs from the current one.
                if (fetchRow != null)
                {
                    if (IFE[eFieldValueKey.System] != fetchRow.RecordId.ToString())
                    {
                        IFE[eFieldValueKey.System] = fetchRow.RecordId.ToString();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the record's RecordDate text and its SearchDate from FK30210, falling back to the
    /// current date and time.
    /// </summary>
    public class NACRS_SetSearchDate : cFunction
    {
        public NACRS_SetSearchDate(IModule module)
            : base(module, "NACRS_SearchDate")
        {
            Order = 10;
        }

        /// <summary>
        /// The current date is written first and then overwritten only when FK30210 parses. An
        /// empty or invalid date therefore leaves today's values in place: RecordDate as
        /// "yyyy/MM/dd" and SearchDate as the current DateTime.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement.RecordDate = DateTime.Now.ToString("yyyy/MM/dd");
            Module.ModuleElement.RecordElement.SearchDate = DateTime.Now;
            if (cCommonMethods.IsDate(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]))
            {
                // The field text is copied as it stands, not reformatted, so RecordDate has the
                // yyyy/MM/dd shape only in the fallback case.
                Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System];
                Module.ModuleElement.RecordElement.SearchDate = cCommonMethods.ParseDateTime(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]);
            }
        }
    }

    public class NACRS_SetDefaultInstitutionSubmitLevel : cFunction
    {
        public NACRS_SetDefaultInstitutionSubmitLevel(IModule module)
            : base(module, "NACRS_SetDefaultInstitutionSubmitLevel")
        {

        }

        /// <summary>
        /// Parses FK30015's System value as a long and asks the profile for that institution. When
        /// one is found, its DefaultInstitutionLevel element is copied into INST_LEVEL_DEFAULT.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            IInstitution inst = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System]));

            // With no matching institution, INST_LEVEL_DEFAULT keeps whatever value it held
            // before.
            if (inst != null)
            {
                Module.ModuleElement.RecordElement[eRecordSettingKey.INST_LEVEL_DEFAULT] = inst.InstitutionElements[eProfileElement.DefaultInstitutionLevel];
            }
        }
    }

    public class NACRS_SetDefaultEncounterNumber : cFunction
    {
        public NACRS_SetDefaultEncounterNumber(IModule module)
            : base(module, "NACRS_SetDefaultEncounterNumber")
        {

        }

        /// <summary>
        /// Fills FK30403 with a newly requested encounter number, but only if the field is empty
        /// and the institution in FK30015 has UsingDefaultEncounter switched on.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Checked first, so an existing number is never replaced and no new number is
            // requested for a visit that already has one.
            if (Module.Fields["FK30403"].FieldElements[1][eFieldValueKey.System].Length > 0)
            {
                return;
            }

            IInstitution inst = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields["FK30015"].FieldElements[1][eFieldValueKey.System]));
            // A missing institution, or a flag that ParseBoolean reads as false, ends the rule
            // with the field left empty.
            if (inst == null || !cCommonMethods.ParseBoolean(inst.InstitutionElements[eProfileElement.UsingDefaultEncounter]))
            {
                return;
            }

            // The request is keyed by the module type and the institution's RecordID.
            string encounterNumber = cDataAccess.GetInstance().GetNewEncountertNumberDefault(Module.ModuleElement.ModuleType, inst.RecordID);
            // An empty reply leaves FK30403 empty, so a later run will ask again.
            if (encounterNumber == "")
            {
                return;
            }

            Module.Fields["FK30403"].FieldElements[1][eFieldValueKey.System] = encounterNumber;

        }
    }

    public class NACRS_SetLookUpValues : cFunction
    {
        public NACRS_SetLookUpValues(IModule module)
            : base(module, "NACRS_SetLookUpValues")
        {

        }

        /// <summary>
        /// Copies FK30007 on to FK30034 when FK30007 holds a date, and builds the FK30035 text from
        /// FK30015's display text. When a condition fails, the target keeps its old value.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if (cCommonMethods.IsDate(Module.Fields["FK30007"].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields["FK30034"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK30007"].FieldElements[1][eFieldValueKey.System];
            }
            if (Module.Fields["FK30015"].FieldElements[1][eFieldValueKey.Display].Length > 0)
            {
                // The display text gets the suffix ": NACRS ", trailing space included; for
                // example, a display of "Main" gives "Main: NACRS ".
                Module.Fields["FK30035"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK30015"].FieldElements[1][eFieldValueKey.Display] + ": NACRS ";
            }
        }
    }

    /// <summary>
    /// Computes the length of stay between FK30210+FK30211 (the start) and FK30305+FK30306 (the
    /// end), and writes it to four record settings and four fields.
    /// </summary>
    public class NACRS_CalculateLOS : cFunction
    {
        public NACRS_CalculateLOS(IModule module)
            : base(module, "NACRS_CalcLOS")
        {
            Order = 10;
        }

        /// <summary>
        /// Every output is written on every run. When either date-and-time string fails to parse,
        /// the zeros and "00:00:00" below overwrite any earlier result.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            string sLOS = "00:00:00";
            int iLOSDays = 0;
            int iLOSHours = 0;
            int iLOSMinutes = 0;

            //Set LOS
            if (cCommonMethods.IsDate(Module.Fields["FK30305"].FieldElements[1][eFieldValueKey.System] + " " + Module.Fields["FK30306"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsDate(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System] + " " + Module.Fields["FK30211"].FieldElements[1][eFieldValueKey.System]))
            {

                DateTime dDischDate = cCommonMethods.ParseDateTime(Module.Fields["FK30305"].FieldElements[1][eFieldValueKey.System]
                    + " " + Module.Fields["FK30306"].FieldElements[1][eFieldValueKey.System]);
                DateTime dAdmitDate = cCommonMethods.ParseDateTime(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]
                    + " " + Module.Fields["FK30211"].FieldElements[1][eFieldValueKey.System]);

                TimeSpan TSTemp = dDischDate.Subtract(dAdmitDate);

                // Built from the TimeSpan components, each padded to two digits. Hours stay within
                // 0 to 23 and minutes within 0 to 59, while days can run past two digits; for
                // example, 1 day 2 hours 5 minutes gives "01:02:05".
                sLOS = TSTemp.Days.ToString().PadLeft(2, '0') + ":" + TSTemp.Hours.ToString().PadLeft(2, '0') + ":" + TSTemp.Minutes.ToString().PadLeft(2, '0');

                // The three counts come from the DateDiff helpers, called with start then end, and
                // are cast to int. They are computed separately from TSTemp, so they follow those
                // helpers' own counting.
                iLOSDays = (int)cCommonMethods.DateDiffDays(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]
                    + " " + Module.Fields["FK30211"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK30305"].FieldElements[1][eFieldValueKey.System]
                    + " " + Module.Fields["FK30306"].FieldElements[1][eFieldValueKey.System]);
                iLOSHours = (int)cCommonMethods.DateDiffHours(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]
                    + " " + Module.Fields["FK30211"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK30305"].FieldElements[1][eFieldValueKey.System]
                    + " " + Module.Fields["FK30306"].FieldElements[1][eFieldValueKey.System]);
                iLOSMinutes = (int)cCommonMethods.DateDiffMinutes(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]
                    + " " + Module.Fields["FK30211"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK30305"].FieldElements[1][eFieldValueKey.System]
                    + " " + Module.Fields["FK30306"].FieldElements[1][eFieldValueKey.System]);
            }

            Module.ModuleElement.RecordElement[eRecordSettingKey.losDays] = iLOSDays.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.losHours] = iLOSHours.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.losMinutes] = iLOSMinutes.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.losTotal] = sLOS;

            // The same values are mirrored into FK32402 to FK32405, in the same order as the
            // record settings: days, hours, minutes, total.
            Module.Fields["FK32402"].FieldElements[1][eFieldValueKey.System] = iLOSDays.ToString();
            Module.Fields["FK32403"].FieldElements[1][eFieldValueKey.System] = iLOSHours.ToString();
            Module.Fields["FK32404"].FieldElements[1][eFieldValueKey.System] = iLOSMinutes.ToString();
            Module.Fields["FK32405"].FieldElements[1][eFieldValueKey.System] = sLOS.ToString();
        }
    }

    /// <summary>
    /// Copies FK30210 into FK30007 when it holds a date, and sets Order to 9. NACRS_SetLookUpValues
    /// in turn copies FK30007 on to FK30034.
    /// </summary>
    public class NACRS_SetVisitDate : cFunction
    {
        public NACRS_SetVisitDate(IModule module)
            : base(module, "NACRS_AdmitDate_SetVisit")
        {
            Order = 9;
        }

        public override void Execute(int occurrenceNumber)
        {
            // An invalid or empty FK30210 leaves FK30007 unchanged.
            if (cCommonMethods.IsDate(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields["FK30007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System];
            }
        }
    }

    public class NACRS_SetVisitTime : cFunction
    {
        public NACRS_SetVisitTime(IModule module)
            : base(module, "NACRS_AdmitTime_SetVisit")
        {
        }

        /// <summary>
        /// Copies FK30211 into FK30008 only when IsTime accepts it; otherwise FK30008 keeps its
        /// value.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if (cCommonMethods.IsTime(Module.Fields["FK30211"].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields["FK30008"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK30211"].FieldElements[1][eFieldValueKey.System];
            }
        }
    }

    public class NACRS_GenderSet : cFunction
    {
        public NACRS_GenderSet(IModule module)
            : base(module, "NACRS_Gender_Set")
        {
        }

        /// <summary>
        /// Copies FK30108's System value into the record's Gender setting with no check, so an
        /// empty field clears the setting.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = Module.Fields["FK30108"].FieldElements[1][eFieldValueKey.System];
        }
    }
}

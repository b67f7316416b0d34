/*
 * Builds a block of KEY:value lines for one record held by an IModule, ending with an EOR: line.
 * Execute writes the header lines in a fixed order. A few come from profile elements and the user
 * profile, and most come from the first occurrence of record fields through GetData. It then
 * appends the ICD, CCI and SCU code blocks, which helpers build by walking every occurrence of a
 * repeating field with GetDataOcc. Optional lines are left out when their value is blank, and
 * required lines get a default such as -1 or 0 instead. No state is kept between calls, because
 * each helper builds its own StringBuilder and returns its text.
 */
using System;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Zipper;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Stateless: every method takes the module and only reads from it, so calls can be repeated
    /// and made in any order.
    /// </summary>
    internal static class cBuildCodeFinderDAD
    {
        /// <summary>
        /// Returns the whole block for the record. The helpers' text goes between the header lines
        /// and EOR:, so every code block follows all single-valued lines.
        /// </summary>
        public static string Execute(IModule module)
        {
            // Scratch value reused by each section; every section assigns it before reading it, so
            // one section's value never carries into the next.
            string sData = "";
            // The PID line below joins the admission date from FK10302 as yyyyMMdd (empty when it
            // fails IsDate), the FK10303 time as HHmm, then FK10020, FK10115 and FK10117. The
            // parts are separated by spaces, with a comma after FK10115.
            StringBuilder sRes = new StringBuilder();

            //command
            sRes.AppendLine("CMD:" + module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_CMD_DAD));

            //payload type (check value only)
            sRes.AppendLine("PAY:" + module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_PAY_DAD));

            //PatientID
            sRes.AppendLine("PID:" + (cCommonMethods.IsDate(GetData(module, "FK10302")) ? cCommonMethods.ParseDateTime(GetData(module, "FK10302")).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) : "") +
                                       cCommonMethods.ParseDateTime(GetData(module, "FK10303")).ToString("HHmm", System.Globalization.CultureInfo.InvariantCulture) + " " +
                                       GetData(module, "FK10020") + " " +
                                       GetData(module, "FK10115") + ", " +
                                       GetData(module, "FK10117") + " ");

            //system name
            string sCFSystemName = module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ThreeM_System);
            // A blank or whitespace-only system profile value is sent as 0; any other value is
            // sent untrimmed.
            sRes.AppendLine("SYS:" + ((sCFSystemName.Trim().Length == 0) ? "0" : sCFSystemName));

            //Patient Age
            if (cCommonMethods.IsDate(GetData(module, "FK10302")) && cCommonMethods.IsDate(GetData(module, "FK10109")))
            {
                // Both dates must pass IsDate. The line gives FK10109 and then FK10302, each as
                // yyyyMMdd, separated by one space.
                sRes.AppendLine("AGE:" + cCommonMethods.ParseDateTime(GetData(module, "FK10109")).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + " " +
                                         cCommonMethods.ParseDateTime(GetData(module, "FK10302")).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                // -1 is written when either date fails IsDate, so the AGE line is always present.
                sRes.AppendLine("AGE:-1");
            }

            //weight
            decimal dWeight = cCommonMethods.ParseDecimal(GetData(module, "FK10120"));
            // A zero or negative result, including whatever ParseDecimal yields for unreadable
            // text, leaves the WGT line out entirely.
            if (dWeight > 0)
            {
                // Multiplies by 1000 and truncates toward zero, so 3.4567 becomes 3456. A result
                // outside the int range makes the decimal-to-int cast throw OverflowException.
                int gramsWeight = (int)(dWeight*1000);
                sRes.AppendLine("WGT:" + $"{gramsWeight}");
            }

            //gender
            sData = GetData(module, "FK10106");
            // check for valid values  "MFU"
            if (cCommonMethods.InStr("MFU", sData) < 0)
            {
                //since there was no valid value passed we will send a blank.
                sData = "";
            }

            // SEX is always written, even with an empty value, unlike the optional lines further
            // down.
            sRes.AppendLine("SEX:" + sData);

            //disposition
            sData = GetData(module, "FK10405");
            //No disposition was provided so provide a default value for Not assigned i.e. -1
            if (sData.Trim().Length == 0)
            {
                // A blank disposition is sent as -1, so DSP never goes out empty.
                sData = "-1";
            }

            sRes.AppendLine("DSP:" + sData);

            //disposition date/time
            sData = GetData(module, "FK10402");
            // The date text is sent as stored, not reformatted.
            if (cCommonMethods.IsDate(sData))
            {
                string sTime = GetData(module, "FK10403");
                // The time is appended after one space only when FK10403 passes IsTime; otherwise
                // the date goes out alone.
                if (cCommonMethods.IsTime(sTime))
                {
                    sData = sData + " " + sTime;
                }
            }
            else
            {
                // An unparseable date empties the value, and the time is then ignored even if it
                // is valid.
                sData = "";
            }


            sRes.AppendLine("DDT:" + sData);

            //admission date/time
            sData = GetData(module, "FK10302");
            // Follows the same rule as the disposition pair, using FK10302 and FK10303. Unlike PID
            // and AGE, the raw text is kept here rather than reformatted.
            if (cCommonMethods.IsDate(sData))
            {
                string sTime = GetData(module, "FK10303");
                if (cCommonMethods.IsTime(sTime))
                {
                    sData = sData + " " + sTime;
                }
            }
            else
            {
                sData = "";
            }

            sRes.AppendLine("ADT:" + sData);

            //length of stay
            sData = GetData(module, "FK12706");
            if (sData.Trim().Length == 0)
            {
                // A blank length of stay defaults to 0.
                sData = "0";
            }

            sRes.AppendLine("ALS:" + sData);

            //personal health number
            sData = GetData(module, "FK10306");
            // ENCODE and the other optional lines below are written only when the value has
            // non-whitespace text, and the value itself is sent untrimmed.
            if (sData.Trim().Length > 0)
            {
                sRes.AppendLine("ENCODE:" + sData);
            }

            //gestational age days
            sData = GetData(module, "FK11907");
            if (sData.Trim().Length > 0)
            {
                sRes.AppendLine("GAGEDL:" + sData);
            }

            //alternate visit number

            sData = GetAlternateEncounterNumber(module);
            // The value comes from a source field chosen by a profile setting; see
            // GetAlternateEncounterNumber.
            if (sData.Trim().Length > 0)
            {
                sRes.AppendLine("VISITNUM:" + sData);
            }

            //coder
            sData = module.CoreController.CoreControlDetail.User.UserProfile.UserCode;
            // Read from the core controller's user profile, not from any record field.
            if (sData.Trim().Length > 0)
            {
                sRes.AppendLine("CODER:" + sData);
            }

            //facility
            sData = GetInstitutionNumber(module);
            // Either the institution's Org_id or the raw FK10014 text; when both are blank the
            // FACID line is skipped.
            if (sData.Trim().Length > 0)
            {
                sRes.AppendLine("FACID:" + sData);
            }

            //from CIHI - Indication that the patient was transferred in to this hospital
            //0= Otherwise / Unknown (laboratory default), 1= Transfer In
            sData = "0";
            // Only the exact string 1 sets the flag; any other value, including 8, sends 0.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.TransferredFrom] == "1")
            {
                sData = "1";
            }

            sRes.AppendLine("TRFFR:" + sData);

            //to CIHI - Indication that the patient was transferred out to another facility
            //0= Otherwise / Unknown (laboratory default), 1= Transfer Out
            sData = "0";
            // Same exact-match rule as TRFFR, applied to TransferredTo.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.TransferredTo] == "1")
            {
                sData = "1";
            }

            sRes.AppendLine("TRFTO:" + sData);

            //Birth Product Identifier
            sData = GetData(module, "FK11802");
            if (sData.Trim().Length > 0)
            {
                sRes.AppendLine("BPI:" + sData);
            }

            // HCINSTID is considered only when TransferredFrom is 8, so TRFFR:1 and HCINSTID never
            // both appear for one record.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.TransferredFrom] == "8")
            {
                sData = GetData(module, "FK10304");
                if (sData.Trim().Length > 0)
                {
                    sRes.AppendLine("HCINSTID:" + sData);
                }
            }

            //Admit Category ADT Type *NACRS*
            sData = GetData(module, "FK10305");
            if (sData.Trim().Length > 0)
            {
                sRes.AppendLine("ADTTYP:" + sData);
            }

            // The code blocks go in ICD, CCI, SCU order after all header lines, and each
            // contributes only the occurrences it selects.
            sRes.Append(GetCodesICD(module));
            sRes.Append(GetCodesCCI(module));
            sRes.Append(GetSCUCodes(module));

            // EOR: closes the record and is written even when no code lines were produced.
            sRes.AppendLine("EOR:");

            return sRes.ToString();
        }

        /// <summary>
        /// Walks every FK11104 occurrence. A non-blank code starts a COD:T. line, followed when
        /// non-blank by PRFX, TY and DXC from FK11103, FK11105 and FK11106 at the same occurrence
        /// number. A blank code skips its attributes even if they are filled, so attribute lines
        /// only ever sit directly under the code that shares their occurrence.
        /// </summary>
        private static string GetCodesICD(IModule module)
        {
            StringBuilder sRes = new StringBuilder();
            string sData = "";

            foreach (IFieldElement fe in module.Fields["FK11104"].FieldElements)
            {
                // Looks the value up by occurrence number, the same way the sibling fields below
                // are read.
                sData = GetDataOcc(module, "FK11104", fe.OccurrenceNumber);
                if (sData.Trim().Length > 0)
                {
                    sRes.AppendLine("COD:T." + sData);
                    sData = GetDataOcc(module, "FK11103", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("PRFX:" + sData);
                    }
                    sData = GetDataOcc(module, "FK11105", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("TY:" + sData);
                    }
                    sData = GetDataOcc(module, "FK11106", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("DXC:" + sData);
                    }
                }
            }

            return sRes.ToString();
        }

        /// <summary>
        /// Emits one group per selected FK11309 occurrence, with every value read at that
        /// occurrence number. Each group holds a COD:CCI. line, optional ST, LO, EX and PAFLG
        /// lines, and date and time lines reformatted to yyyyMMdd or HHmm. These are followed by an
        /// EPSD line that is always written, then further optional lines.
        /// </summary>
        private static string GetCodesCCI(IModule module)
        {
            StringBuilder sRes = new StringBuilder();
            string sData = "";
            // Counts the start dates accepted so far across all occurrences and is never reset, so
            // EPSD carries a running total. For example, valid dates on occurrences 1 and 3 but
            // not on 2 give EPSD:1, EPSD:1, EPSD:2.
            int thisepisodeOnly = 0;

            foreach (IFieldElement fe in module.Fields["FK11309"].FieldElements)
            {
                sData = GetDataOcc(module, "FK11309", fe.OccurrenceNumber);
                // Occurrence 1 is skipped when its code is blank, but every later occurrence is
                // written even when its code is blank.
                if (fe.OccurrenceNumber > 1 || sData.Trim().Length > 0)
                {
                    if (fe[eFieldValueKey.System].Length > 0)
                    {
                        sRes.AppendLine("COD:CCI." + fe[eFieldValueKey.System]);
                    }
                    else
                    {
                        // A blank code becomes COD:CCI. with a trailing space, so the group still
                        // begins with a COD line.
                        sRes.AppendLine("COD:CCI. ");
                    }

                    //            11311 LOCATION_OF_PATIENT_DURING_SERVICE_STATUS (KEY_STRING)
                    sData = GetDataOcc(module, "FK11311", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("ST:" + sData);
                    }

                    //            11312 PATIENT_LOCATION_OF_PRODUCT_DELIVERED (KEY_STRING)
                    sData = GetDataOcc(module, "FK11312", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("LO:" + sData);
                    }

                    //            11313 NON_CUPID_EXTERNAL_PROVIDER_CODE (3-CHARACTER NUMERIC)
                    sData = GetDataOcc(module, "FK11313", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("EX:" + sData);
                    }

                    //            11323 PA_BILLING_FLAG (SHORT_ALPHA)
                    sData = GetDataOcc(module, "FK11323", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("PAFLG:" + sData);
                    }

                    //            11304 START_DATE foramt as required by Code Finder (YYYYMMDD)
                    sData = GetDataOcc(module, "FK11304", fe.OccurrenceNumber);
                    // Only text that passes IsDate is reformatted and counted. Invalid text drops
                    // the DATE line and leaves the episode counter unchanged.
                    if (cCommonMethods.IsDate(sData))
                    {
                        sData = cCommonMethods.ParseDateTime(sData).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                        thisepisodeOnly++;
                        sRes.AppendLine("DATE:" + sData);
                    }

                    //            11305 START_TIME format as required by Code Finder (HHMM)
                    sData = GetDataOcc(module, "FK11305", fe.OccurrenceNumber);
                    if (cCommonMethods.IsTime(sData))
                    {
                        // Times go through ParseDateTime and print as 24-hour HHmm; text that
                        // fails IsTime drops the line.
                        sData = cCommonMethods.ParseDateTime(sData).ToString("HHmm", System.Globalization.CultureInfo.InvariantCulture);
                        sRes.AppendLine("PXSTRTTM:" + sData);
                    }

                    //            11306 STOP_DATE format as required by Code Finder (YYYYMMDD)
                    sData = GetDataOcc(module, "FK11306", fe.OccurrenceNumber);
                    if (cCommonMethods.IsDate(sData))
                    {
                        sData = cCommonMethods.ParseDateTime(sData).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                        sRes.AppendLine("PXSTOPDT:" + sData);
                    }

                    //            11307 STOP_TIME format as required by Code Finder (HHMM)
                    sData = GetDataOcc(module, "FK11307", fe.OccurrenceNumber);
                    if (cCommonMethods.IsTime(sData))
                    {
                        sData = cCommonMethods.ParseDateTime(sData).ToString("HHmm", System.Globalization.CultureInfo.InvariantCulture);
                        sRes.AppendLine("PXSTOPTM:" + sData);
                    }

                    // EXCLUDE RECORD OCCURANCES FROM OTHER EPISODES
                    sRes.AppendLine("EPSD:" + thisepisodeOnly.ToString());

                    // indicates that if anesthesia is used for this procedure
                    sData = GetDataOcc(module, "FK11319", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("ATECH:" + sData);
                    }

                    //indicates whether the procedure occurred outside working hours or on weekends or holidays
                    sData = GetDataOcc(module, "FK11320", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("OOH:" + sData);
                    }

                    //care giver number for physician
                    sData = GetDataOcc(module, "FK11316", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("PHYS:" + sData);
                    }


                    //care giver for anesthetist
                    sData = GetDataOcc(module, "FK11318", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("ANESPROV:" + sData);
                    }

                    //tissue type tumour endoscopy (OCAN)
                    sData = GetDataOcc(module, "FK11315", fe.OccurrenceNumber);
                    //  Alpha 1 - ‘D’ for destructive biopsy of gross tumour (or not biopsied at all)
                    //  ‘M’ for microscopic determination of tumour margins
                    //  ‘N’ for non-destructive, non-microscopic examination: physical or visual examination, imaging, measurement, or palpation
                    //  ‘T ‘ for tumours showing microscopic evidence of malignancy i.e. tumour biopsy
                    if (sData.Trim().Length > 0)
                    {
                        // The value is passed through as stored; it is not checked against the
                        // letters listed above.
                        sRes.AppendLine("TISSTYP:" + sData);
                    }

                    //location of episode code
                    sData = GetDataOcc(module, "FK11314", fe.OccurrenceNumber);
                    if (sData.Trim().Length > 0)
                    {
                        sRes.AppendLine("EPISLOC:" + sData);
                    }
                }
            }

            return sRes.ToString();
        }

        /// <summary>
        /// Parses FK10014's first occurrence as a long record id and asks the profile for that
        /// institution. A found institution with a non-blank Org_id wins. Otherwise the raw FK10014
        /// text is returned, which may itself be blank.
        /// </summary>
        private static string GetInstitutionNumber(IModule module)
        {
            string sData = "";

            IInstitution institution = module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(module.Fields["FK10014"].FieldElements[1][eFieldValueKey.System]));
            if (institution != null)
            {
                sData = institution.InstitutionElements[eProfileElement.Org_id];
            }

            if (sData.Trim().Length > 0)
            {
                return sData;
            }
            else
            {
                return GetData(module, "FK10014");
            }
        }

        /// <summary>
        /// Starts from FK10507 and replaces it with the field named by the profile setting, where
        /// HAR, UEI and UDText1 through UDText25 each map to one field key. An unmatched or empty
        /// setting keeps FK10507.
        /// </summary>
        private static string GetAlternateEncounterNumber(IModule module)
        {
            string sData = GetData(module, "FK10507");
            //get the AltVisitNumber based on the profile setting
            switch (module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CodeFinderDADVisitNumXMLFrom))
            {
                case "HAR":
                    sData = GetData(module, "FK10035");
                    break;
                case "UEI":
                    sData = GetData(module, "FK10034");
                    break;
                // The UDText keys come in runs of five, stepping by 50 between runs (18722-18726,
                // 18772-18776, 18822-18826, 18872-18876, 18922-18926), so each mapping has to be
                // edited on its own.
                case "UDText1":
                    sData = GetData(module, "FK18722");
                    break;
                case "UDText2":
                    sData = GetData(module, "FK18723");
                    break;
                case "UDText3":
                    sData = GetData(module, "FK18724");
                    break;
                case "UDText4":
                    sData = GetData(module, "FK18725");
                    break;
                case "UDText5":
                    sData = GetData(module, "FK18726");
                    break;
                case "UDText6":
                    sData = GetData(module, "FK18772");
                    break;
                case "UDText7":
                    sData = GetData(module, "FK18773");
                    break;
                case "UDText8":
                    sData = GetData(module, "FK18774");
                    break;
                case "UDText9":
                    sData = GetData(module, "FK18775");
                    break;
                case "UDText10":
                    sData = GetData(module, "FK18776");
                    break;
                case "UDText11":
                    sData = GetData(module, "FK18822");
                    break;
                case "UDText12":
                    sData = GetData(module, "FK18823");
                    break;
                case "UDText13":
                    sData = GetData(module, "FK18824");
                    break;
                case "UDText14":
                    sData = GetData(module, "FK18825");
                    break;
                case "UDText15":
                    sData = GetData(module, "FK18826");
                    break;
                case "UDText16":
                    sData = GetData(module, "FK18872");
                    break;
                case "UDText17":
                    sData = GetData(module, "FK18873");
                    break;
                case "UDText18":
                    sData = GetData(module, "FK18874");
                    break;
                case "UDText19":
                    sData = GetData(module, "FK18875");
                    break;
                case "UDText20":
                    sData = GetData(module, "FK18876");
                    break;
                case "UDText21":
                    sData = GetData(module, "FK18922");
                    break;
                case "UDText22":
                    sData = GetData(module, "FK18923");
                    break;
                case "UDText23":
                    sData = GetData(module, "FK18924");
                    break;
                case "UDText24":
                    sData = GetData(module, "FK18925");
                    break;
                case "UDText25":
                    sData = GetData(module, "FK18926");
                    break;
            }

            //check to see if the Visit Number is to be converted to MM-YY
            if (cCommonMethods.ParseBoolean(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CodeFinderDADVisitNumYearMonth)) == true)
            {
                // When the profile flag parses true, every slash becomes a hyphen, so 12/34
                // becomes 12-34; nothing else in the value changes.
                sData = sData.Replace('/', '-');
            }

            return sData;
        }

        /// <summary>
        /// Shorthand for occurrence 1, used for every single-valued line.
        /// </summary>
        private static string GetData(IModule module, string fieldKey)
        {
            return module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
        }

        /// <summary>
        /// Indexes FieldElements by occurrence number, as passed from fe.OccurrenceNumber in the
        /// code loops.
        /// </summary>
        private static string GetDataOcc(IModule module, string fieldKey, int occurrence)
        {
            return module.Fields[fieldKey].FieldElements[occurrence][eFieldValueKey.System];
        }

        //SCU codes for DAD- OCAN
        private static string GetSCUCodes(IModule module)
        {
            // Writes one SCUCODE line per non-blank FK11403 occurrence, in field order; blank
            // occurrences are skipped with no placeholder line.
            StringBuilder sRes = new StringBuilder();
            string sData = "";

            foreach (IFieldElement fe in module.Fields["FK11403"].FieldElements)
            {
                sData = GetDataOcc(module, "FK11403", fe.OccurrenceNumber);
                if (sData.Trim().Length > 0)
                {
                    sRes.AppendLine("SCUCODE:" + sData);
                }
            }

            return sRes.ToString();
        }

    }

}

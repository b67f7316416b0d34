/*
 * Builds the same KEY:value line format for another kind of record, ending in EOR:, but with fewer
 * lines. The command and payload values are fixed, age is computed only for two module ids, and
 * the code block lists only ICD codes. Execute reads single values through GetData at occurrence
 * 1, GetCodesICD walks every occurrence of FK301494, and GetInstitutionNumber resolves FACID from
 * FK300211.
 */
using System;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Zipper;

namespace LORLANIX.WinRecs
{

    internal static class cBuildCodeFinderMHRS
    {
        public static string Execute(IModule module)
        {
            string sData = "";
            // The PID line here has no time part: it holds the FK300601 date as yyyyMMdd (empty
            // when it fails IsDate), then FK300103, FK300201 and FK300202.
            System.Text.StringBuilder sRes = new System.Text.StringBuilder();

            //command
            sRes.AppendLine("CMD:004"); 

            //payload type (check value only)
            sRes.AppendLine("PAY:6");

            //PatientID
            //FK_V_ADML__DMDATE_98 + FK_V_ADML__PERNUM_98_3 + FK_V_ADML__NML1_98 + "," + FK_V_ADML__NML2_98 
            sRes.AppendLine("PID:" + (cCommonMethods.IsDate(GetData(module, "FK300601")) ? cCommonMethods.ParseDateTime(GetData(module, "FK300601")).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) : "") +
                                       GetData(module, "FK300103") + " " +
                                       GetData(module, "FK300201") + ", " +
                                       GetData(module, "FK300202") + " ");

            //Patient Age
            //DM-DATE-98(DB of adm) 	DM-HDR-103(DoB)
            switch (module.ModuleElement.ModuleID)
            {
                // Only these two module ids try the AGE dates, FK300303 then FK300601. Any other
                // module gets AGE:-1 even when both dates are valid.
                case eModuleID.CurrentMHRSA:
                case eModuleID.CurrentMHRSS:
                    if (cCommonMethods.IsDate(GetData(module, "FK300601")) && cCommonMethods.IsDate(GetData(module, "FK300303")))
                    {
                        sRes.AppendLine("AGE:" + cCommonMethods.ParseDateTime(GetData(module, "FK300303")).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + " " +
                                                 cCommonMethods.ParseDateTime(GetData(module, "FK300601")).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        sRes.AppendLine("AGE:-1");
                    }
                    break;
                default:
                    sRes.AppendLine("AGE:-1");
                    break;
            }

            //gender
            sData = GetData(module, "FK300302"); 
            // check for valid values  "MFU"
            if (cCommonMethods.InStr("MFU", sData) < 0)
            {
                //since there was no valid value passed we will send a blank.
                sData = "";
            }
            // SEX is written even when it is blank.
            sRes.AppendLine("SEX:" + sData);

            //Chart Number
            sData = GetData(module, "FK300210");
            if (sData.Trim().Length > 0)
            {
                sRes.AppendLine("VISITNUM:" + sData);
            }

            //coder
            sData = module.CoreController.CoreControlDetail.User.UserProfile.UserCode;
            if (sData.Trim().Length > 0)
            {
                sRes.AppendLine("CODER:" + sData);
            }

            //facility
            sData = GetInstitutionNumber(module);
            if (sData.Trim().Length > 0)
            {
                sRes.AppendLine("FACID:" + sData);
            }
   
            // Disposition is fixed at 01 whatever the record holds.
            sRes.AppendLine("DSP:01");

            sData = GetData(module, "FK300401");
            // ADT and DDT here carry only the date, reformatted to yyyyMMdd, and a value that
            // fails IsDate is sent empty.
            if (cCommonMethods.IsDate(sData))
            {
                sData = cCommonMethods.ParseDateTime(sData).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                sData = ""; 
            }
            sRes.AppendLine("ADT:" + sData);

            sData = GetData(module, "FK302405");
            if (cCommonMethods.IsDate(sData))
            {
                sData = cCommonMethods.ParseDateTime(sData).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                sData = "";
            }
            sRes.AppendLine("DDT:" + sData);

            sRes.Append(GetCodesICD(module));
            // EOR: is appended even when no ICD code was found.
            sRes.AppendLine("EOR:");

            return sRes.ToString();
        }

        /// <summary>
        /// Only the codes are written; no PRFX, TY or DXC lines follow them.
        /// </summary>
        private static string GetCodesICD(IModule module)
        {
            System.Text.StringBuilder sRes = new System.Text.StringBuilder();
            string sData = "";

            foreach (IFieldElement fe in module.Fields["FK301494"].FieldElements)
            {
                sData = GetDataOcc(module, "FK301494", fe.OccurrenceNumber);
                if (sData.Trim().Length > 0)
                {
                    sRes.AppendLine("COD:T." + sData);
                }
            }

            return sRes.ToString();
        }

        /// <summary>
        /// Same lookup-then-fallback as the other builder, keyed on FK300211 instead.
        /// </summary>
        private static string GetInstitutionNumber(IModule module)
        {
            string sData = "";

            IInstitution institution = module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(module.Fields["FK300211"].FieldElements[1][eFieldValueKey.System]));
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
                return GetData(module, "FK300211");
            }
        }

        private static string GetData(IModule module, string fieldKey)
        {
            return module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
        }

        private static string GetDataOcc(IModule module, string fieldKey, int occurrence)
        {
            return module.Fields[fieldKey].FieldElements[occurrence][eFieldValueKey.System];
        }

    }

}

/*
 * Adjusts mapped records for another site, by layout module. The DAD handler may delete one
 * FK11002 occurrence on A03 or A08. The NACRS handler writes fixed values for qualifying A04
 * visits. The MHRS handler may fill a link ID on A03 and always sets payer flags from a text code.
 * Each handler reads EVN from the layout and writes only to the record, and no handler checks
 * IsSavedByUser.
 */
using System;
using System.Data;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.HL7;
using LORLANIX.Results;
using LORLANIX.Utility;
using LORLANIX.ClientInterfaces;


namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
	internal class cLayoutPostFillCymenex : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            //*****Input********
            // layout (type ILayout)....
            // record (type IWinrecsRecord)...the record instance
            // transmission (type ITransmission)...the data

            switch (layout.ModuleId)
            {
                // Only the listed layout modules are handled. Any other module leaves the record
                // untouched.
                case eModuleID.CurrentDAD:
                case eModuleID.eModuleDAD_BI:
                    Execute_DAD(layout, record, transmission);
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.eModuleNACRS_BI:
                case eModuleID.eModuleNACRS_Lite:
                case eModuleID.eModuleNACRS_Lite_BI:
                    Execute_NACRS(layout, record, transmission);
                    break;
                case eModuleID.eModuleMHRS_Single:
                case eModuleID.eModuleMHRS_MOH:
                case eModuleID.eModuleCSSS_2002:
                case eModuleID.eModuleCSSS_2012:
                case eModuleID.eModuleMHRS:
                    Execute_MHRS(layout, record, transmission);
                    break;
                default:
                    break;
            }
        }
        public void Execute_DAD(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string evnid = layout.LayoutElements["EVN"].GetValue(transmission);
            // Only A03 and A08 continue.
            if (evnid != "A03" && evnid != "A08") return;

            string entrycode = layout.LayoutElements["DAD_Admission.EntryCode.1"].GetValue(transmission);
            // An entry code of exactly "E" or "ER" stops here. The value is compared without
            // trimming.
            if (entrycode == "E" || entrycode == "ER") return;

            // Deletes at most one occurrence: the first whose FK11003 validated value is "2". It
            // then returns, so any later matches stay.
            int n = record.GetOccurrenceCount("FK11002");
            for (int i = 1; i<=n; i++)
            {
                string code = record.GetValidateValue("FK11003", i);
                if(code=="2")
                {
                    record.DeleteOccurrence("FK11002", i);
                    return;
                }
            }
       }
        public void Execute_NACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string evnid = layout.LayoutElements["EVN"].GetValue(transmission);
            if (evnid != "A04") return;

            string visitnumber = layout.LayoutElements["VH_Visit.EncounterNumber.1"].GetValue(transmission);
            // Continues when the encounter number has two characters or fewer, or when its second
            // character is "D". "AD12" goes on; "AB12" returns.
            if (visitnumber.Length >2 && visitnumber.Substring(1, 1) != "D") return;

            //Capture data into NACRS fileds
            record.SetInterfaceInValue("FK30902", 1, "N");
            record.SetInterfaceInValue("FK30813", 1, "8");      // Mode of Separation
            record.SetInterfaceInValue("FK30408", 1, "1");      // Patient Service Component Type
            record.SetInterfaceInValue("FK30021", 1, "99");

            return;
        }
        private void Execute_MHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string evn = layout.LayoutElements["EVN"].GetValue(transmission);
            // The link lookup runs only on A03, only for the plain eModuleMHRS layout, and only
            // when the current FK300006 parses to 0. A stored link is never replaced.
            if (evn == "A03" && layout.ModuleId == eModuleID.eModuleMHRS
                && cCommonMethods.ParseLong(record.GetSystemValue("FK300006", 1)) == 0)
            {
                string file_no = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
                string admdate = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();
                string medrecord = layout.LayoutElements["FK300401"].GetValue(transmission).Trim();
                string area = layout.LayoutElements["FK300210"].GetValue(transmission).Trim();
                DataRow row = cSearchRecord_GetLinkID_MHRS.GetLinkId(file_no, admdate, medrecord, area);
                if (row != null)
                {
                    record.SetSystemValue("FK300006", 1, cCommonMethods.ParseLong(row[0].ToString()).ToString());
                }
            }

            // Runs for every MHRS event. The trimmed, upper-cased text must match a code whole:
            // "ohip" sets FK300315, while "NO OHIP" sets only FK300323. An empty or unlisted value
            // writes "0" to all seven mapped flags.
            string raw_resppay = layout.LayoutElements["ResponsibleForPayment"].GetValue(transmission).Trim().ToUpper();
            string ohip = raw_resppay == "OHIP" ? "1" : "0";
            string wsib = raw_resppay == "WSIB" ? "1" : "0";
            string prov = raw_resppay == "PROV" ? "1" : "0";
            string govt = raw_resppay == "GOVT" ? "1" : "0";
            string self = raw_resppay == "SELF" ? "1" : "0";
            string fee = raw_resppay == "OOC" ? "1" : "0";
            string noncharge = raw_resppay == "NO OHIP" ? "1" : "0";
            record.SetInterfaceInValue("FK300315", 1, ohip);
            record.SetInterfaceInValue("FK300316", 1, wsib);
            record.SetInterfaceInValue("FK300317", 1, prov);
            // FK300318 and FK300319 have no code mapped to them. Each is set to "0" only when its
            // current value parses to 0, so any non-zero value stays.
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK300318", 1)) == 0)
            {
                record.SetInterfaceInValue("FK300318", 1, "0");
            }
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK300319", 1)) == 0)
            {
                record.SetInterfaceInValue("FK300319", 1, "0");
            }
            record.SetInterfaceInValue("FK300320", 1, govt);
            record.SetInterfaceInValue("FK300321", 1, self);
            record.SetInterfaceInValue("FK300322", 1, fee);
            record.SetInterfaceInValue("FK300323", 1, noncharge);
        }
    }
}

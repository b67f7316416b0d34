/*
 * Finds the reports set to open automatically when a record is loaded or saved, and opens each one
 * in a report window. Execute collects the user's role, the user's region and hospital link IDs,
 * and the record's institution number. It builds an ad hoc SQL query from them through Command and
 * calls ShowReport once for every returned row's ReportPath. GetAppID turns the module ID into the
 * application ID list for the query, and GetInstitutionNumberKey chooses which module field holds
 * the institution number. ShowReport checks the path on disk, splits it with ParsingFileName and
 * shows an fReportManager window at the mouse position.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cCheckAutoLaunchReport
    {
        /// <summary>
        /// action is true for the load trigger and false for the save trigger, because Command
        /// filters on AutoLaunchLoad when it is true and on AutoLaunchSave otherwise. Nothing is
        /// returned, and each matching report opens as its row is read, so a query that returns
        /// three rows opens three windows.
        /// </summary>
        public static void Execute(IModule module, bool action)
        {
            long institutionNumber = GetInstitutionNumber(module);
            long roleID = cCommonMethods.ParseLong(module.CoreController.CoreControlDetail.User.UserSettings["RoleID"]);
            // Each link list arrives as a comma-joined ID string, so links 4, 7 and 9 give
            // "4,7,9". A list with no links adds no join and no link filter in Command.
            string regionLinks = GetLinks(module.CoreController.CoreControlDetail.User.UserRegionProfileLinks);
            string hospitalLinks = GetLinks(module.CoreController.CoreControlDetail.User.UserHospitalProfileLinks);
            // When the role resolves to 0, the user ID is used in its place. Command's RoleID test
            // then matches reports tied to that ID, as well as reports with no role.
            if (roleID == 0) roleID = module.CoreController.CoreControlDetail.User.UserID;

            // The DataSet is disposed once the loop ends. A null result or an empty first table
            // opens nothing.
            using (DataSet data = cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, (int)module.ModuleElement.ModuleID, action, roleID, regionLinks, hospitalLinks)))
            {
                if (data != null && data.Tables[0].Rows.Count > 0)
                {
                    for (int x = 0; x < data.Tables[0].Rows.Count; x++)
                    {
                        // Every row's path is passed on, and the query turns a null ReportPath
                        // into ''. ShowReport skips such blank paths, not this loop.
                        ShowReport(module.CoreController, module, data.Tables[0].Rows[x]["ReportPath"].ToString(), module.ModuleDataAccess.RecordKey);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the SQL text from the filter values. appID is the module ID and is expanded by
        /// GetAppID. The region and hospital link tables are joined only when the user has links of
        /// that kind, because the where clause refers to the aliases r and h only in those same
        /// cases.
        /// </summary>
        private static ICommand Command(long institution, long appID, bool action, long roleID, string regionLinks, string hospitalLinks)
        {
            StringBuilder strSQL = new StringBuilder();

            // distinct collapses the repeated rows that the left joins produce when a report has
            // several region or hospital links.
            strSQL.AppendLine("select distinct x.RecordID, UserDescription, ReportPath = isnull(ReportPath, ''), AutoLaunch, AutoLaunchLoad, AutoLaunchSave ");
            strSQL.AppendLine("from LU_Reports x ");
            if (hospitalLinks.Length > 0) strSQL.AppendLine("left join LU_Reports_HospitalLink h on x.RecordID = h.RecordID ");
            if (regionLinks.Length > 0) strSQL.AppendLine("left join LU_Reports_RegionLink r on x.RecordID = r.RecordID ");
            strSQL.AppendLine($"where AppID in ({GetAppID(appID)}) ");
            // Only reports whose validity window contains the current server time are picked up.
            strSQL.AppendLine("and getdate() between ValidFrom and ValidTo ");
            // The load setting or the save setting is tested against the same two codes, depending
            // on action.
            if (action) strSQL.AppendLine("and AutoLaunchLoad in (2101, 2102) ");
            else strSQL.AppendLine("and AutoLaunchSave in (2101, 2102) ");
            // A report with a null or 0 RoleID applies to every role. Any other RoleID must equal
            // roleID.
            strSQL.AppendLine($"and (isnull(RoleID, 0) = 0 or RoleID = {roleID}) ");
            // The institution test works the same way, so with institution 0 only reports that
            // have no institution match.
            strSQL.AppendLine($"and (isnull(InstitutionNumber, 0) = 0 or InstitutionNumber = {institution}) ");
            // A report with no link rows of either kind is kept for everyone, and one with links
            // needs a match on at least one of the user's IDs. Example: with region links "3" and
            // hospital links "8", a report linked to region 3 or to hospital 8 is kept, while one
            // linked only to region 5 is dropped.
            if (regionLinks.Length > 0 && hospitalLinks.Length > 0) strSQL.AppendLine($"and ((r.RecordID is null and h.RecordID is null) or r.RegionLink in ({regionLinks}) or h.HospitalLink in ({hospitalLinks})) ");
            else if (regionLinks.Length > 0) strSQL.AppendLine($"and (r.RecordID is null or r.RegionLink in ({regionLinks})) ");
            else if (hospitalLinks.Length > 0) strSQL.AppendLine($"and (h.RecordID is null or h.HospitalLink in ({hospitalLinks})) ");

            ICommand command = new cCommand(eCommandType.TextAdHocQuery, strSQL.ToString());
            return command;
        }

        /// <summary>
        /// Maps a module ID to the application IDs placed inside the SQL IN clause. Some modules
        /// map to one ID, and others to a shared ID plus a module-specific one, so 100001 gives
        /// "857, 878". A module ID not listed returns an empty string.
        /// </summary>
        private static string GetAppID(long module)
        {
            StringBuilder values = new StringBuilder();

            switch (module)
            {
                case 1: { values.Append("864"); break; } //Case
                case 10000: { values.Append("851"); break; } //Abstracts
                case 10001: { values.Append("851"); break; } //Clinics
                case 20000: { values.Append("852"); break; } //Volume
                case 30000: { values.Append("853"); break; } //Communicable Disease
                case 30001: { values.Append("853"); break; } //Hospital Outbreak
                case 30002: { values.Append("853"); break; } //Travel
                case 30003: { values.Append("853"); break; } //Long Term Care Outbreak
                case 40000: { values.Append("854"); break; } //Immunization
                case 50000: { values.Append("854"); break; } //Biopsy
                case 100000: { values.Append("857, 877"); break; } //Genetics
                case 100001: { values.Append("857, 878"); break; } //ISC (Social Worker)
                case 100002: { values.Append("857, 879"); break; } //POB/Genetics
                case 100003: { values.Append("857, 880"); break; } //PWH (HIV Testing)
                case 100004: { values.Append("857, 881"); break; } //Breast/Colorectal/Skin
                case 200000: { values.Append("858, 882"); break; } //PHO HIV
                case 200001: { values.Append("858, 882"); break; } //PHO Immunization Consent
                case 200002: { values.Append("858, 883"); break; } //STD/HIV 01 - Client Identification
                case 200003: { values.Append("858, 884"); break; } //STD/HIV 02 - Visit Activities
                case 200005: { values.Append("858, 885"); break; } //STD/HIV 03 - Communication Prophylaxis
                case 200006: { values.Append("858, 885"); break; } //STD/HIV 04 - PCP Prophylaxis
                case 200007: { values.Append("858, 885"); break; } //STD/HIV 05 - Labs
                case 200009: { values.Append("858, 886"); break; } //STD/HIV 06 - Immunization History
                case 200010: { values.Append("858, 886"); break; } //STD/HIV 07 - Immunization Clinic Visit
                case 200011: { values.Append("858, 886"); break; } //STD/HIV 08 - Immunization PPD
                case 300000: { values.Append("859, 981"); break; } //MHIP
                case 300001: { values.Append("859, 982"); break; } //SWIFT
                case 300002: { values.Append("859, 983"); break; } //MVLPS
                case 300003: { values.Append("859, 984"); break; } //MHCMH
                case 300004: { values.Append("859, 985"); break; } //MHCMA
                case 400000: { values.Append("856"); break; } //Access (ACPI)
                case 600000: { values.Append("986, 987"); break; } //General Hospital
                case 600001: { values.Append("986, 988"); break; } //Mental Health & Addiction
                case 600002: { values.Append("986, 989"); break; } //Home and Community Care
                case 700000: { values.Append("990, 991"); break; } //TB-Active
                case 700001: { values.Append("990, 992"); break; } //TB-IW
                case 700002: { values.Append("990, 993"); break; } //TB-Contact
                case 700003: { values.Append("990, 994"); break; } //TB-LTBL
                case 700004: { values.Append("990, 995"); break; } //TB-Adverse Event
                case 700005: { values.Append("990, 996"); break; } //TB-IW Follow-Up
                case 700006: { values.Append("990, 997"); break; } //TB-Contact Follow-Up
                case 700015: { values.Append("990, 999"); break; } //TB-BCTS
                case 2040000: { values.Append("860"); break; } //Clinic
                case 2050000: { values.Append("850"); break; } //Biopsy
                case 2060000: { values.Append("861"); break; } //Client
                case 2070000: { values.Append("862"); break; } //Volume
                case 2080000: { values.Append("863"); break; } //Surg
            }
            return values.ToString();
        }

        /// <summary>
        /// Reads element 1 of the module's institution field, taking its System value, and parses
        /// it. A module with no key keeps 0, which Command treats as matching only reports that
        /// have no institution.
        /// </summary>
        private static long GetInstitutionNumber(IModule module)
        {
            long institutionNumber = 0;
            string institutionNumberKey = GetInstitutionNumberKey(module);

            if (institutionNumberKey.Length > 0) institutionNumber = cCommonMethods.ParseLong(module.Fields[institutionNumberKey].FieldElements[1][eFieldValueKey.System]);

            return institutionNumber;
        }

        /// <summary>
        /// Returns the key of the field that holds the institution number for this module type.
        /// Several module variants share one key, and any module not listed gives an empty string,
        /// so GetInstitutionNumber skips the field lookup.
        /// </summary>
        private static string GetInstitutionNumberKey(IModule module)
        {
            switch (module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR: { return "FK10014"; }
                case eModuleID.CurrentSDS: { return "FK20014"; }
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0: { return "FK30015"; }
                case eModuleID.CurrentCJRRH: { return "FK40120"; }
                case eModuleID.CurrentCJRRK: { return "FK50120"; }
                case eModuleID.CurrentVALREFEN_Admit:
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Interim:
                case eModuleID.CurrentVALREFEN_Post: { return "FK100104"; }
                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CurrentCCRS_09:
                case eModuleID.CurrentCCRS_17:
                case eModuleID.CurrentCCRS_05:
                case eModuleID.CurrentCCRS_01:
                case eModuleID.CurrentCCRS_02:
                case eModuleID.CurrentCCRS_03:
                case eModuleID.CurrentCCRS_06:
                case eModuleID.CurrentCCRS_07:
                case eModuleID.CurrentCCRS_08: { return "FK200140"; }
                case eModuleID.CurrentMHRSA:
                case eModuleID.CurrentMHRSS:
                case eModuleID.CurrentMHRSC:
                case eModuleID.CurrentMHRSQ:
                case eModuleID.CurrentMHRSD: { return "FK300211"; }
                case eModuleID.CurrentZENVAFEN_Register: { return "FK400203"; }
                case eModuleID.CurrentOCAN_Core:
                case eModuleID.CurrentOCAN_Self:
                case eModuleID.CurrentOCAN_Full: { return "FK600105"; }
                case eModuleID.CurrentIRRS_01:
                case eModuleID.CurrentIRRS_02:
                case eModuleID.CurrentIRRS_03:
                case eModuleID.CurrentIRRS_04:
                case eModuleID.CurrentIRRS_05:
                case eModuleID.CurrentIRRS_06:
                case eModuleID.CurrentIRRS_0R: { return "FK700111"; }
                case eModuleID.VisitHistory: { return "FK2050202"; }
                default: { return string.Empty; }
            }
        }

        /// <summary>
        /// Joins the LinkID of each profile link with commas and no spaces, so IDs 12 and 40 give
        /// "12,40". A collection with no items gives an empty string.
        /// </summary>
        private static string GetLinks(IUserProfileLinks userLink)
        {
            StringBuilder links = new StringBuilder();
            // This flag turns true after the first item, so a comma goes before every link except
            // the first.
            bool pastFirstLink = false;

            foreach (IUserProfileLink l in userLink)
            {
                if (pastFirstLink) links.Append(",");
                links.Append($"{l.LinkID}");
                pastFirstLink = true;
            }
            return links.ToString();
        }

        /// <summary>
        /// Opens one report window. A blank or whitespace-only path returns with no message. A
        /// non-blank path that File.Exists rejects shows a message box and returns without opening
        /// anything.
        /// </summary>
        private static void ShowReport(ICoreController coreController, IModule module, string report, long recordKey)
        {
            if (report.Trim().Length == 0)
                return;
            if (!File.Exists(report))
            {
                MessageBox.Show("The file(" + report + ") does not exist in the saved path or there is a problem accessing it, please make sure file exists in the specified path and its accessible");
                return;
            }

            string folderPath = "";
            string rpFileName = "";
            ParsingFileName(report, ref folderPath, ref rpFileName);

            // The window receives the module's current record key as text and the split folder and
            // file name. The remaining arguments are fixed at 0, an empty string and null.
            fReportManager rpt = new fReportManager(module.ModuleDataAccess.RecordKey.ToString(), coreController, module, folderPath, rpFileName, 0, "", null);
            rpt.CareType = "";
            try
            {
                // The window's top-left corner is placed at the mouse pointer. If reading the
                // cursor position throws, the window goes to position 0, 0 instead.
                rpt.Top = System.Windows.Forms.Cursor.Position.Y;
                rpt.Left = System.Windows.Forms.Cursor.Position.X;
            }
            catch
            {
                rpt.Top = 0;
                rpt.Left = 0;
            }
            rpt.Show();
            rpt = null;
        }

        /// <summary>
        /// Splits a path at its last backslash, and only backslashes count as separators. The text
        /// after it becomes ReportFileName, and everything before it, including the backslash,
        /// becomes FolderName. For "C:\Reports\Daily.rpt" that gives "C:\Reports\" and "Daily.rpt".
        /// A path with no backslash gives the whole path as the file name and an empty folder, and
        /// null or blank input leaves both ref values unchanged.
        /// </summary>
        private static void ParsingFileName(string FileName, ref string FolderName, ref string ReportFileName)
        {
            if (!string.IsNullOrEmpty(FileName))
            {
                if (FileName.Trim().Length > 0)
                {
                    string[] sFileName = FileName.Split('\\');
                    if (sFileName.Length > 0)
                    {
                        ReportFileName = sFileName[sFileName.Length - 1];
                        FolderName = FileName.Substring(0, FileName.Length - ReportFileName.Length);
                    }
                }
            }
        }
    }
}

/*
 * Shared checks and progress text for the batch verify and file create runs. Each Valid method
 * returns true to continue and false to stop, showing a message window when it stops or needs
 * confirmation. Most questions stop only on No, while ValidReverifyOption and
 * ValidEarlierDateRange stop on any answer other than Yes. The checks read a built
 * cBatchFileSettings, and ValidPreferredFolder may create the output folder along the way.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    static class cFileCreateCommon
    {
        /// <summary>
        /// For example, (3, 10, 5) gives " Finished verifying 3 of 10 unverified records in the
        /// batch (5 verified records are being skipped) ", leading and trailing spaces included.
        /// </summary>
        public static string UpdateProgressBarVerify(int progress, int maximum, int skip)
        {
            var message = new StringBuilder();
            message.Append(" Finished verifying ");
            message.Append(progress);
            message.Append(" of ");
            message.Append(maximum);
            message.Append(" unverified records in the batch (");
            message.Append(skip);
            message.Append(" verified records are being skipped) ");
            return message.ToString();
        }

        /// <summary>
        /// Same pattern for the create pass: progress and maximum count verified records, and
        /// invalid counts the unverified records skipped.
        /// </summary>
        public static string UpdateProgressBarCreate(int progress, int maximum, int invalid)
        {
            var message = new StringBuilder();
            message.Append(" Finished processing ");
            message.Append(progress);
            message.Append(" of ");
            message.Append(maximum);
            message.Append(" verified records in the batch (");
            message.Append(invalid);
            message.Append(" unverified records are being skipped) ");
            return message.ToString();
        }

        public static bool ValidModuleAccess()
        {
            return true;   
        }
        public static bool ValidModuleWriteAccess()
        {
            return true; 
        }

        /// <summary>
        /// Custom runs only the EMT edits and creates no file, so the user is asked before
        /// continuing; other libraries pass.
        /// </summary>
        public static bool ValidEditLibrary(cBatchFileSettings batchFileSettings)
        {
            if (batchFileSettings.EditLibrary == eEditLibrary.Custom)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This will batch verify the EMT edits without creating the file. Do you wish to continue?") == eMessageResponse.NO)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Including submitted records validates without creating a file, so the user confirms
        /// first.
        /// </summary>
        public static bool ValidIncludeSubmit(cBatchFileSettings batchFileSettings)
        {
            if (batchFileSettings.IncludeSubmitted)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "The include submitted option will validate all records, including submitted, that fall under the specified date range without creating the file. This may take a while. Would you like to continue with the selected option?") == eMessageResponse.NO)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Covers the remaining no-file case: a library other than Custom, IncludeSubmitted off and
        /// IsFileCreate off. Because of these conditions it never asks alongside ValidEditLibrary
        /// or ValidIncludeSubmit.
        /// </summary>
        public static bool ValidIsFileCreate(cBatchFileSettings batchFileSettings)
        {
            if (batchFileSettings.EditLibrary != eEditLibrary.Custom && !batchFileSettings.IncludeSubmitted && !batchFileSettings.IsFileCreate)
            {     
                if (cShowMessageWindow.Execute(eMessageType.Question, "This will verify the batch without creating the file. Do you wish to continue? (to create the file click the 'Create File' button)") == eMessageResponse.NO)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checked only when a file will be created. In order: a profile folder is set, the output
        /// folder exists or is created after a Yes, its full path resolves, and it is writable. The
        /// first failure shows its message and returns false.
        /// </summary>
        public static bool ValidPreferredFolder(cBatchFileSettings batchFileSettings)
        {
            if (!batchFileSettings.IsFileCreate)
            {
                return true;
            }
            // S.9.1.16 #3
            if (batchFileSettings.ProfileFolder.Length == 0)
            {
                // FileFolder is ProfileFolder with a suffix, so an empty profile folder is refused
                // before any folder test.
                cShowMessageWindow.Execute(eMessageType.Critical, "The preferred folder for this institution has not been set up in the institution profile (you must enter the folder path");
                return false;
            }

            // A missing folder is offered for creation; No stops, and a failed create shows an
            // error and stops.
            if (!cFileMethods.CheckFolderExists(batchFileSettings.FileFolder))
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "The folder: " + batchFileSettings.FileFolder + " does not exist. Do you wish to create it?") == eMessageResponse.NO)
                {
                    return false;
                }

                if (!cFileMethods.CreateFolder(batchFileSettings.FileFolder))
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "Failed to create folder: " + batchFileSettings.FileFolder);
                    return false;
                }
            }

            // Permission is tested on the resolved full path, while the messages show FileFolder
            // as configured.
            var path = cFileMethods.GetFolderFullPath(batchFileSettings.FileFolder);
            if (path.Trim().Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Unable to determine the full path: " + batchFileSettings.FileFolder);
                return false;
            }

            // S.9.1.16 #3
            if (!cFileMethods.CheckFolderPermission(path))
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "You do not have permission to write to the folder: " + batchFileSettings.FileFolder);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rejects years below 2022 and above the cCheckCurrentBatchYear limit of 2026: "2021" and
        /// "2027" fail, "2024" passes.
        /// </summary>
        public static bool ValidBatchYear(string year)
        {
            var batchYear = cCommonMethods.ParseInteger(year);
            if (batchYear < 2022)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "The selected fiscal year is too early, and is not supported for this version of WinRecs");
                return false;
            }
            if (!cCheckCurrentBatchYear.Execute(batchYear))
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "The selected fiscal year is after the supported file specifications for this version of WinRecs");
                return false;
            }

            return true;
        }

        /// <summary>
        /// A stored value of 1 means the facility file exists. Without it, creating a file is
        /// blocked, while a verify-only run shows a warning and continues.
        /// </summary>
        public static bool ValidFacilityFile(cBatchFileSettings batchFileSettings, string key)
        {
            if (cCommonMethods.ParseInteger(cSelectInstitutionSetting.Execute(batchFileSettings.InstitutionSystem, key)) == 1)
            {
                return true;
            }

            if (batchFileSettings.IsFileCreate)
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "A facility file for the selected fiscal year must be created before you can proceed");
                return false;
            }

            cShowMessageWindow.Execute(eMessageType.Warning, "A facility file for the selected fiscal year still needs to be created");
            return true;
        }

        /// <summary>
        /// CheckBatch returning true means this care type, institution and date range is already in
        /// use, so the run is blocked.
        /// </summary>
        public static bool ValidHasBatchLocks(long userID, eModuleType moduleType, cBatchFileSettings batchFileSettings)
        {
            if (cBatchLock.CheckBatch(userID, moduleType, batchFileSettings.CareType, batchFileSettings.InstitutionSystem, batchFileSettings.DateFrom, batchFileSettings.DateTo))
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "This process can not proceed because this batch period is already being accessed");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same test at record level: any record in the range that is in use blocks the run.
        /// </summary>
        public static bool ValidHasBatchRecordLocks(eModuleType moduleType, cBatchFileSettings batchFileSettings)
        {
            if (cRecordLock.CheckBatch(moduleType, batchFileSettings.CareType, batchFileSettings.InstitutionSystem, batchFileSettings.DateFrom, batchFileSettings.DateTo))
            {
                cShowMessageWindow.Execute(eMessageType.Critical, "The process can not proceed because there are records from this period that are currently being accessed");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asked only for a complete re-verify without IncludeSubmitted; any response other than
        /// Yes stops.
        /// </summary>
        public static bool ValidReverifyOption(cBatchFileSettings batchFileSettings)
        {
            if (!batchFileSettings.IncludeSubmitted && batchFileSettings.CompleteReVerify)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "The complete re-verify option will validate all records that fall under the specified date range. This may take a while. You may reduce the duration of the process by changing the option to No (this would skip validation for those records that were saved without errors). Would you like to continue with the selected option?") != eMessageResponse.Yes)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only when both dates parse: today, formatted yyyy/MM/dd, is compared with each bound by
        /// DateDiffCompare. A positive result for either bound asks whether to continue, and
        /// anything but Yes stops. Dates that do not parse pass without asking.
        /// </summary>
        public static bool ValidEarlierDateRange(cBatchFileSettings batchFileSettings)
        {
            if (cCommonMethods.IsDate(batchFileSettings.DateFrom) && cCommonMethods.IsDate(batchFileSettings.DateTo))
            {
                var dtToday = DateTime.Now.ToString("yyyy/MM/dd");              
                if ((cCommonMethods.DateDiffCompare(dtToday, batchFileSettings.DateFrom) > 0) || (cCommonMethods.DateDiffCompare(dtToday, batchFileSettings.DateTo) > 0))
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "The date range may include records with a future date. These records will be rejected. Do you still want to continue?") != eMessageResponse.Yes)
                    {
                        return false;
                    }
                }
            }

            
            return true;
        }

    }

}

/*
 * Runs the batch file-create flow up to opening the batch messages tool window. In verify mode it
 * can warn that no file is created, then checks and loads the batch and reacts to the load result.
 * It returns true only when the window is added, and every earlier stop returns false.
 * CheckIsCustomEditLibrary decides whether the verify warning and the close-file offer apply.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.FileCreate;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cLaunchBatchMessagesToolWindow.Execute"/>
    /// <see cref="cLaunchBatchMessagesToolWindow.CheckIsCustomEditLibrary"/>
    /// </remarks>
    internal static class cLaunchBatchMessagesToolWindow
    {
        public static bool Execute(bool verify, cFileCreates fileCreates)
        {
            if (fileCreates == null)
            {
                return false;
            }

            // if verify and not custom edit library will show the warning that
            // the file will not be created and then view the list of problem records.
            if (!CheckIsCustomEditLibrary(fileCreates) && verify)
            {
                if (cShowMessageWindow.Execute(eMessageType.Question, "This will verify the batch without creating the file. Do you wish to continue? (to verify and create the file click the 'Create File' button)") == eMessageResponse.NO)
                {
                    return false;
                }
            }

            // Check runs before Load. If it fails, this method stops without showing a message of
            // its own.
            if (!fileCreates.Check())
            {
                return false;
            }

            switch (fileCreates.Load())
            {
                case eFileLoad.No:
                    cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                    return false;
                // The close-file question is asked only when not verifying and no entry uses the
                // custom edit library. Otherwise the no-records message is shown. Both paths
                // return false, so no window opens even after CreateCloseFile.
                case eFileLoad.CloseFile:
                    if (!CheckIsCustomEditLibrary(fileCreates) && !verify)
                    {
                        if (cCheckCloseFile.Execute(fileCreates))
                        {
                            fileCreates.CreateCloseFile();
                        }
                    }
                    else
                    {
                        cShowMessageWindow.Execute(eMessageType.Information, "There are no records that match the selected criteria");
                    }

                    return false;
                // Answering NO calls Close on the collection before returning. Any other answer
                // continues on to the tool window.
                case eFileLoad.Grouper:
                    if (cShowMessageWindow.Execute(eMessageType.Question, "The batch contains abstracts that do not have grouper data. Would you like to proceed anyway?") == eMessageResponse.NO)
                    {
                        fileCreates.Close();
                        return false;
                    }

                    break;

                // Count999 only warns, and the flow still goes on to open the window.
                case eFileLoad.Count999:
                    cShowMessageWindow.Execute(eMessageType.Warning, "There may be more than the 999 maximun allowed records in this batch. This will require a re-run, after this batch is complete, to collect the remaining records.");
                    break;
            }

            // This is reached after Grouper is accepted, after Count999, and for any load result
            // not listed above.
            cDockWindowManager.GetInstance().AddBatchMessagesToolWindow(fileCreates);

            return true;
        }

        /// <summary>
        /// Returns true as soon as any entry uses eEditLibrary.Custom. An empty collection gives
        /// false.
        /// </summary>
        private static bool CheckIsCustomEditLibrary(cFileCreates fileCreates)
        {
            foreach (cFileCreate item in fileCreates)
            {
                if (item.EditLibrary == eEditLibrary.Custom)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

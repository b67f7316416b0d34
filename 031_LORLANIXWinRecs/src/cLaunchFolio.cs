/*
 * Runs a Folio session for a module. It derives the program and command line from a configured
 * path, writes a code basket whose text the subclass supplies, shows the fFolio dialog, reads the
 * file back through cParseFolio and passes the codes to the subclass importer. Execute runs these
 * steps in that order and stops at the first one that returns false. The code basket file is
 * deleted only when every step succeeds. Subclasses supply BuildFolioFileContents and
 * CreateImporter.
 */
using System.IO;
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal abstract class cLaunchFolio : ILaunchFolio
    {

        public cLaunchFolio(IModule module, string folioPath)
        {
            Module = module;
            FolioPath = folioPath;
            CodeBasketFile = "";
            CommandLine = "";
        }

        protected IModule Module { get; set; }
        protected string FolioPath { get; set; }
        /// <summary>
        /// Left null by the constructor and set only by VerifyBatchFiles, which treats an unset
        /// value as a missing set-up.
        /// </summary>
        protected string FolioFile { get; set; }
        protected string CodeBasketFile { get; set; }
        protected string CommandLine { get; set; }

        public bool Execute(IWin32Window owner)
        {
            if (!VerifyBatchFiles()) return false;
            if (!CreateCodeBasketFile()) return false;
            if (!LaunchFolio(owner)) return false;
            // Import reads the same file that the -r argument names on the Folio command line.
            if (!Import(CodeBasketFile)) return false;

            RemoveFiles();

            return true;
        }

        public bool Import(string file)
        {
            IImportFolio _importFolio = CreateImporter();

            var _folioCodes = ReadFileFolio(file);
            if (_folioCodes is null) { return false; }

            // Field clearing is set to Disable while the importer clears and refills groups, and
            // is set back to Off once the importer returns.
            Module.Fields.SuspendStateDisableClear = eSuspendLevel.Disable;
            var _result = _importFolio.Execute(_folioCodes);
            Module.Fields.SuspendStateDisableClear = eSuspendLevel.Off;

            return _result;
        }

        private bool VerifyBatchFiles()
        {
            if (FolioPath.Length > 0)
            {

                // A path that already contains \Views.exe is split after those 10 characters: the
                // part up to them is the program and the remainder is the command line. An index
                // of 0 is treated as not found.
                var _index = FolioPath.IndexOf(@"\Views.exe");
                if (_index > 0)
                {
                    FolioFile = cCommonMethods.Left(FolioPath, _index + 10);
                    CommandLine = cCommonMethods.SubString(FolioPath, _index + 10);
                }
                else
                {
                    var _folioIniVersion = "";

                    // Otherwise the path is treated as a data path. The four characters after the
                    // 9-character CIHI_PUB_ marker, found without regard to case, go into the -c
                    // argument.
                    _index = FolioPath.ToUpper().IndexOf("CIHI_PUB_");
                    if (_index > 0)
                    {
                        _folioIniVersion = @"-L1033 -cSoftware\CIHI\" + FolioPath.Substring(_index + 9, 4) + @"\ICD10_CodeBasket\English";
                    }

                    // The program is taken as CIHI32\Views.exe in the folder that holds \NFO\, or
                    // \SDW\ when \NFO\ is absent, and the full path is passed with -i.
                    _index = FolioPath.ToUpper().IndexOf(@"\NFO\");
                    if(_index < 0)
                    {
                        _index = FolioPath.ToUpper().IndexOf(@"\SDW\");
                    }
                    if (_index > 0)
                    {
                        FolioFile = cCommonMethods.Left(FolioPath, _index) + @"\CIHI32\Views.exe";
                        CommandLine = _folioIniVersion + " -i\"" + FolioPath + "\" ";
                    }
                }

                // Cuts off any -r already present, along with everything after it, so the one
                // appended below is the only -r.
                _index = CommandLine.IndexOf(@"-r");
                if(_index > 0) { CommandLine = cCommonMethods.Left(CommandLine, _index); }

                var _folderName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "LORLANIX", "Folio");
                Directory.CreateDirectory(_folderName);

                // There is one file per user: a user named ABC gets ABC_cb.txt in LORLANIX\Folio
                // under local application data.
                CodeBasketFile = _folderName + @"\" + Module.CoreController.CoreControlDetail.User.UserName + "_cb.txt";

                CommandLine += @" -r""" + CodeBasketFile + @"""";
            }

            // FolioFile remains empty when FolioPath is empty or matches none of the patterns
            // above, and the launch stops here.
            if (string.IsNullOrEmpty(FolioFile))
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Folio path location has not been set up profile");
                return false;
            }

            return true;
        }

        private bool CreateCodeBasketFile()
        {
            if (CodeBasketFile.Length > 0)
            {
                try
                {
                    // The second argument false makes the writer overwrite any earlier file rather
                    // than append to it.
                    using (var _streamWriter = new StreamWriter(CodeBasketFile, false))
                    {
                        if (_streamWriter is not null)
                        {
                            _streamWriter.Write(BuildFolioFileContents());
                            _streamWriter.Flush();
                            _streamWriter.Close();
                        }
                    }
                }
                catch
                {
                    // A write failure is shown to the user, but the method still returns true, so
                    // Folio is launched anyway.
                    cShowMessageWindow.Execute(eMessageType.Error, "There was a problem creating the code basket, check that the folder exists and that you have sufficient Write Access to the following path: \n" + CodeBasketFile);
                }
            }

            return true;
        }

        private bool LaunchFolio(IWin32Window owner)
        {
            var _folio = new fFolio(Module, FolioFile, CommandLine);
            // ShowDialog blocks until the dialog closes, so the import that follows reads the file
            // as it stands after the session.
            _ = _folio.ShowDialog();
            KillFolioBridge();
            return true;
        }

        private cFolioCodes ReadFileFolio(string file)
        {
            try
            {
                // A missing file and a read error both give null, which Import turns into false.
                // cParseFolio also returns null for an empty file.
                if (!File.Exists(file))
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "Folio code basket file not be found");
                    return null;
                }

                return cParseFolio.Execute(File.ReadAllLines(file));
            }
            catch
            {
                cShowMessageWindow.Execute(eMessageType.Error, "You do not have sufficient access to the following path: \n" + CodeBasketFile + "\nPlease contact your network administrator.");
            }
            return null;
        }

        private void RemoveFiles()
        {
            try
            {
                // Called only after a successful import, so when an earlier step fails the code
                // basket file stays on disk.
                File.Delete(CodeBasketFile);
            }
            catch
            {
                cShowMessageWindow.Execute(eMessageType.Error, "There was an error deleting the temporary files");
            }
        }

        protected abstract string BuildFolioFileContents();
        protected abstract IImportFolio CreateImporter();

        protected void KillFolioBridge()
        {
        }
    }
}

/*
 * Imports a tab-separated CIHI NACRS error file, one error per line, and records each error
 * against its matching record. Execute first picks the NACRS module from the file name, then reads
 * every line. For each line, ProcessLine clears the per-line properties, fills them from the line
 * and looks up RecordID; only on a nonzero match does it reset module flags and save the error.
 * The instance itself carries the current line's values into those helpers. ProcessID is drawn
 * once in the constructor and shared by every line of the file.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.IO;

namespace LORLANIX.WinRecs
{
    public class cFileErrorImportCIHI_NACRS
    {
        public cFileErrorImportCIHI_NACRS(ICoreController coreController, string file)
        {
            CoreController = coreController;
            File = file;
            Folder = Path.GetDirectoryName(file);
            ProcessID = cDataAccess.GetInstance().GetNextLookUpKey();
            FileName = Path.GetFileName(file);
        }

        private ICoreController CoreController { get; set; }
        private IModule Module { get; set; }
        private string File { get; set; }
        public string Folder { get; private set; }
        public long RecordID { get; private set; }
        public long ProcessID { get; private set; }
        public string FileName { get; private set; }
        public string FacilityNumber { get; private set; }
        public string FiscalYear { get; private set; }
        public string FiscalPeriod { get; private set; }
        public string AbstractNumber { get; private set; }
        public string ErrorNumber { get; private set; }
        public string ErrorMessage { get; private set; }
        public string OriginalData { get; private set; }
        public string CIHIData { get; private set; }
        public string CoderNumber { get; private set; }
        public string MISCode { get; private set; }
        public string ChartNumber { get; private set; }
        public string Gender { get; private set; }
        public string BirthDate { get; private set; }
        public string RegisterDate { get; private set; }
        public string RegisterTime { get; private set; }

        private void ProcessLine(string line)
        {
            ClearLineItems();
            SplitLine(line);
            // The lookup reads the properties just set by SplitLine. Zero means no matching
            // record, and the line is dropped without saving.
            RecordID = cGetFileErrorImportCIHI_NACRS_RecordID.Execute(this);
            if (RecordID == 0)
            {
                return;
            }
            // Flags are reset in the opened module before the error row is saved, and both calls
            // receive this instance as the line's data.
            cErrorImportReSetModuleFlags_NACRS.Execute(Module, this);
            cSaveFileErrorImportCIHI_NACRS.Execute(this);
        }

        /// <summary>
        /// Clearing first keeps a short line from inheriting fields from the previous line, since
        /// SplitLine stops at the first missing column.
        /// </summary>
        private void ClearLineItems()
        {
            FacilityNumber = "";
            FiscalYear = "";
            FiscalPeriod = "";
            AbstractNumber = "";
            ErrorNumber = "";
            ErrorMessage = "";
            OriginalData = "";
            CIHIData = "";
            CoderNumber = "";
            MISCode = "";
            ChartNumber = "";
            Gender = "";
            BirthDate = "";
            RegisterDate = "";
            RegisterTime = "";
        }

        private void SplitLine(string line)
        {
            string[] file = line.Split('\t');
            // A line with fewer than fifteen columns throws at the first missing index, and the
            // empty catch keeps the fields already set. For example, ten columns fill
            // FacilityNumber through ChartNumber and leave Gender onward empty. Any exception from
            // the date and time helpers is swallowed the same way.
            try
            {
                FacilityNumber = file[0].Trim();
                FiscalYear = file[1].Trim();
                FiscalPeriod = file[2].Trim();
                AbstractNumber = file[3].Trim();
                ErrorNumber = file[4].Trim();
                OriginalData = file[5].Trim();
                CIHIData = file[6].Trim();
                CoderNumber = file[7].Trim();
                MISCode = file[8].Trim();
                ChartNumber = file[9].Trim();
                Gender = file[10].Trim();
                BirthDate = cCommonMethods.FormatDateFlat(file[11].Trim());
                RegisterDate = cCommonMethods.FormatDateFlat(file[12].Trim());
                // The error message sits in column 13, after the register date, not next to the
                // error number in column 4.
                ErrorMessage = file[13].Trim();
                RegisterTime = cCommonMethods.FormatTimeFlat(file[14].Trim());
            }
            catch { }
        }

        private IModule OpenModule()
        {
            // Reads one character at offset 16 of the file name, which, counted from zero, is the
            // x position in the pattern shown by Execute's error message. Values 0 to 3 select the
            // matching current NACRS module, and anything else returns null.
            switch (cCommonMethods.ParseIntegerNegative(cCommonMethods.SubString(FileName, 16, 1)))
            {
                case 0://acute
                    return CoreController.GetModule(eModuleOwner.FileCreateRecord, eModuleID.CurrentNACRS0);
                case 1://sds
                    return CoreController.GetModule(eModuleOwner.FileCreateRecord, eModuleID.CurrentNACRS1);
                case 2://complex continuing care
                    return CoreController.GetModule(eModuleOwner.FileCreateRecord, eModuleID.CurrentNACRS2);
                case 3://motor vehicle
                    return CoreController.GetModule(eModuleOwner.FileCreateRecord, eModuleID.CurrentNACRS3);
                default:
                    return null;
            }
        }

        public void Execute()
        {
            Module = OpenModule();
            if (Module == null)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Failed to load the NACRS module. File name format must be: NACRFyyyypphhhhhxsss where x is the NACRS level");
                return;
            }
            int count = 0;
            // The whole file is read at once. Blank lines are skipped but still counted, so
            // progress ends at the file's line count.
            string[] importFile = System.IO.File.ReadAllLines(File);
            OnUpdateInterchangeProgressCount(importFile.Length);
            foreach (string line in importFile)
            {
                if (line.Trim().Length > 0)
                {
                    ProcessLine(line);
                }
                OnUpdateInterchangeProgress(++count);
            }
            CoreController.CloseModule(Module);
            cShowMessageWindow.Execute(eMessageType.Information, "Finished processing file: " + File);
        }

        private void OnUpdateInterchangeProgressCount(int count)
        {
        }

        private void OnUpdateInterchangeProgress(int progress)
        {
        }
    }
}

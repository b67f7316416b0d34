/*
 * Reads a tab-delimited file of CIHI DAD errors and, line by line, fills this object's public
 * properties. It then passes the object to cSaveFileErrorImportCIHI_DAD when the line matches a
 * stored abstract. Execute reads the whole file and sends each usable line to ProcessLine.
 * ProcessLine clears the line fields, splits the line into them, and asks
 * cGetFileErrorImportCIHI_DAD_RecordID for the matching abstract. Both helper classes read this
 * object's properties, so they must be called only after SplitLine has run for the current line.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    public class cFileErrorImportCIHI_DAD
    {
        public cFileErrorImportCIHI_DAD(ICoreController coreController, string file)
        {
            CoreController = coreController;
            File = file;
            Folder = System.IO.Path.GetDirectoryName(file);
            // Drawn once per instance, so every line of one file shares this ProcessID;
            // cFetchFileErrorImportCIHI_DAD_List selects stored rows by this value.
            ProcessID = cDataAccess.GetInstance().GetNextLookUpKey();
            FileName = System.IO.Path.GetFileName(file);
        }

        //constructor properties
        private ICoreController CoreController { get; set; }
        private string File { get; set; }

        //encapsulated properties
        public string Folder { get; private set; }
        /// <summary>
        /// Set per line by the abstract lookup; zero means no matching abstract was found.
        /// </summary>
        public long RecordID { get; private set; }
        public long ProcessID { get; private set; }
        public string FileName { get; private set; }
        public string FacilityNumber { get; private set; }
        public string FiscalYear { get; private set; }
        public string FiscalPeriod { get; private set; }
        public string BatchNumber { get; private set; }
        public string AbstractNumber { get; private set; }
        public string AbstractType { get; private set; }
        public string ErrorType { get; private set; }
        public string GroupCode { get; private set; }
        public string FieldCode { get; private set; }
        public string OccurrenceNumber { get; private set; }
        public string ErrorNumber { get; private set; }
        public string ErrorMessage { get; private set; }
        public string OriginalData { get; private set; }
        public string CIHIData { get; private set; }
        public string CoderNumber { get; private set; }
        public string DischargeDate { get; private set; }
        public string ChartNumber { get; private set; }

        private void ProcessLine(string line)
        {
            //Set the defaults for all file
            ClearLineItems();

            //split line to data and format any numbers and dates
            SplitLine(line);

            //exit if cohort does not exist
            RecordID = cGetFileErrorImportCIHI_DAD_RecordID.Execute(this);

            // Zero is returned when the query finds no row or the DataSet is null, so unmatched
            // lines are dropped without any message.
            if (RecordID == 0)
            {
                return;
            }

            cSaveFileErrorImportCIHI_DAD.Execute(this);
        }

        /// <summary>
        /// The reset is required because SplitLine can stop partway through a short line; without
        /// it, the fields it never reaches would keep the previous line's values.
        /// </summary>
        private void ClearLineItems()
        {
            FacilityNumber = "";
            FiscalYear = "";
            FiscalPeriod = "";
            BatchNumber = "";
            AbstractNumber = "";
            AbstractType = "";
            ErrorType = "";
            GroupCode = "";
            FieldCode = "";
            OccurrenceNumber = "";
            ErrorNumber = "";
            ErrorMessage = "";
            OriginalData = "";
            CIHIData = "";
            CoderNumber = "";
            DischargeDate = "";
            ChartNumber = "";
        }

        private void SplitLine(string line)
        {
            // A line with fewer than 16 tab-separated columns throws at the first missing index.
            // The empty catch keeps the fields already set and leaves the rest as cleared.
            string[] lineItem = line.Split('\t');

            try
            {
                FacilityNumber = lineItem[0].Trim();
                FiscalYear = lineItem[1].Trim();
                FiscalPeriod = lineItem[2].Trim();
                BatchNumber = lineItem[3].Trim();
                AbstractNumber = lineItem[4].Trim();
                AbstractType = lineItem[5].Trim();
                ErrorType = lineItem[6].Trim();
                GroupCode = lineItem[7].Trim();
                FieldCode = lineItem[8].Trim();
                OccurrenceNumber = lineItem[9].Trim();
                ErrorNumber = lineItem[10].Trim();
                ErrorMessage = lineItem[11].Trim();
                // Column 12 is split again on a slash, so it fills both OriginalData and CIHIData.
                SplitOriginalData(lineItem[12]);
                CoderNumber = lineItem[13].Trim();
                DischargeDate = cCommonMethods.FormatDateFlat(lineItem[14].Trim());
                ChartNumber = lineItem[15].Trim();
            }
            catch
            {
            }
        }

        private void SplitOriginalData(string original)
        {
            string[] lineItem = original.Split('/');//MENTOR/8503

            try
            {
                OriginalData = lineItem[0].Trim();

                // Split always returns at least one element, so this test always passes. For a
                // value with no slash, lineItem[1] throws, and the catch leaves CIHIData empty
                // while OriginalData holds the whole trimmed value; "MENTOR/8503" gives "MENTOR"
                // and "8503".
                if (lineItem.GetLength(0) >= 1)
                {
                    CIHIData = lineItem[1].Trim();
                }
            }
            catch
            {
            }
        }

        public void Execute()
        {
            // Counts every line read, including skipped ones, and serves both as progress and as
            // the first-line test.
            int i = 0;

            string[] lines = System.IO.File.ReadAllLines(File);

            OnUpdateInterchangeProgressCount(lines.Length);

            foreach (string line in lines)
            {
                // The first line (i == 0) and blank or whitespace-only lines are never processed.
                if (line.Trim().Length > 0 && i > 0)
                {
                    ProcessLine(line);
                }

                // Progress is reported once per line, including skipped ones, so it ends at
                // lines.Length.
                OnUpdateInterchangeProgress(++i);
            }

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

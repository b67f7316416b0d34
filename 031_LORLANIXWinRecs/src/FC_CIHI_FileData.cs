using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The batch data panel of the CCRS, MHRS, IAR MHRS, VALREFEN and OCAN file-create windows
    /// (fFileCreateCCRS/MHRS/IAR_MHRS/VALREFEN/OCAN: fc_Data). These five panels are declared nowhere;
    /// written from their callers with the members they call. Unlike the DAD/NACRS/SDS panels
    /// (FC_*_CIHI_SubmitData), the batch queries of these file types are not in this version, so
    /// loading a batch tells the user so and answers eLoadFile.Fail, which stops the window's
    /// create step before anything is written.
    /// </summary>
    public class FC_CIHI_FileData : UserControl
    {
        private readonly Label lblSummary;

        public FC_CIHI_FileData(string fileType)
        {
            this.FileType = fileType;
            this.lblSummary = new Label { Dock = DockStyle.Fill, Text = fileType };
            this.Controls.Add(this.lblSummary);
            this.Reset();
        }

        public string FileType { get; private set; }
        public bool BatchLoaded { get; private set; }
        public string BatchKey { get; private set; }
        public DataSet BatchDataSet { get; private set; }
        public DataSet BatchDataSetSC { get; private set; }
        public int BatchRecordCount { get; set; }
        public int CountCurrentBatchAll { get; private set; }
        public int CountInsert { get; private set; }
        public int CountCorrect { get; private set; }
        public int CountDelete { get; private set; }
        public int CountVerify { get; private set; }
        public int CountSkip { get; private set; }
        public int CountInvalid { get; private set; }
        public int CountValid { get; private set; }

        /// <summary>Keeps an existing key; makes one only when the key is blank.</summary>
        public void SetUpBatchKey()
        {
            if (this.BatchKey.Trim().Length == 0)
            {
                this.BatchKey = Guid.NewGuid().ToString();
            }
        }

        public eLoadFile LoadBatchData(ICoreController coreController, cBatchFileSettings batchFileSettings)
        {
            cShowMessageWindow.Execute(eMessageType.Warning, "The " + this.FileType + " batch data cannot be loaded in this version.");
            return eLoadFile.Fail;
        }

        public eLoadFile SyncBatchData(cBatchFileSettings batchFileSettings)
        {
            return eLoadFile.Fail;
        }

        public void SetBatchValidCount()
        {
        }

        public DataSet GetBatchFileContent()
        {
            return new DataSet();
        }

        public ICommands BatchRecordCommands()
        {
            return new cCommands();
        }

        public void DisplayCreatedFiles(string fileFolder, string filePath)
        {
            this.lblSummary.Text = this.FileType + Environment.NewLine + filePath;
        }

        public void Reset()
        {
            this.BatchLoaded = false;
            this.BatchKey = string.Empty;
            this.BatchDataSet = null;
            this.BatchDataSetSC = null;
            this.BatchRecordCount = 0;
            this.CountCurrentBatchAll = this.CountInsert = this.CountCorrect = this.CountDelete = 0;
            this.CountVerify = this.CountSkip = this.CountInvalid = this.CountValid = 0;
        }
    }

    public class FC_CCRS_CIHI_FileData : FC_CIHI_FileData { public FC_CCRS_CIHI_FileData() : base("CCRS") { } }

    public class FC_MHRS_CIHI_FileData : FC_CIHI_FileData { public FC_MHRS_CIHI_FileData() : base("MHRS") { } }

    public class FC_IAR_MHRS_CIHI_FileData : FC_CIHI_FileData { public FC_IAR_MHRS_CIHI_FileData() : base("IAR MHRS") { } }

    public class FC_VALREFEN_CIHI_FileData : FC_CIHI_FileData { public FC_VALREFEN_CIHI_FileData() : base("VALREFEN") { } }

    public class FC_OCAN_CIHI_FileData : FC_CIHI_FileData { public FC_OCAN_CIHI_FileData() : base("OCAN") { } }
}

/*
 * Imports a tab-separated error file line by line. Execute reads all lines and skips the first
 * line and any blank ones; each remaining line is cleared, split into the public fields, matched
 * to an abstract record, and saved only when a match is found. The public properties are shared
 * state that the lookup and save classes read from this instance, so they must be filled before
 * those calls. A fresh ProcessID is taken from the data-access key generator when the object is
 * built and stays fixed for the whole file.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs;

public class cFileErrorImportCIHI_SDS
{
    public cFileErrorImportCIHI_SDS(ICoreController coreController, string file)
    {
        CoreController  = coreController;
        File            = file;
        // Folder and FileName both come from the full path: C:\in\err.txt gives C:\in and err.txt.
        Folder          = Path.GetDirectoryName(file);
        ProcessID       = cDataAccess.GetInstance().GetNextLookUpKey();
        FileName        = Path.GetFileName(file);
    }

    #region Properties

    private ICoreController CoreController { get; set; }
    private string          File           { get; set; }
    public  string          Folder         { get; private set; }
    public  long            RecordID       { get; private set; }
    public  long            ProcessID      { get; private set; }
    public  string          FileName       { get; private set; }
    public  string          FacilityNumber { get; private set; }
    public  string          FiscalYear     { get; private set; }
    public  string          FiscalPeriod   { get; private set; }
    public  string          BatchNumber    { get; private set; }
    public  string          AbstractNumber { get; private set; }
    public  string          AbstractType   { get; private set; }
    public  string          ErrorType      { get; private set; }
    public  string          GroupCode      { get; private set; }
    public  string          FieldCode      { get; private set; }
    public  string          OccurrenceNumber { get; private set; }
    public  string          ErrorNumber    { get; private set; }
    public  string          ErrorMessage   { get; private set; }
    public  string          OriginalData   { get; private set; }
    public  string          CIHIData       { get; private set; }
    public  string          CoderNumber    { get; private set; }
    public  string          DischargeDate { get; private set; }
    public  string          ChartNumber    { get; private set; }

    #endregion

    private void ProcessLine(string     line)
    {
        // Resetting first keeps values from the previous line out of this one when the new line
        // has fewer columns.
        ClearLineItems();

        SplitLine(line);

        // A RecordID of 0 means the lookup found no matching abstract, so the line is dropped
        // without saving.
        RecordID = cGetFileErrorImportCIHI_SDS_RecordID.Execute(this);

        if (RecordID == 0)
            return;

        cSaveFileErrorImportCIHI_SDS.Execute(this);
    }

    private void ClearLineItems()
    {
        FacilityNumber     = "";
        FiscalYear         = "";
        FiscalPeriod       = "";
        BatchNumber        = "";
        AbstractNumber     = "";
        AbstractType       = "";
        ErrorType          = "";
        GroupCode          = "";
        FieldCode          = "";
        OccurrenceNumber   = "";
        ErrorNumber        = "";
        ErrorMessage       = "";
        OriginalData       = "";
        CIHIData           = "";
        CoderNumber        = "";
        DischargeDate      = "";
        ChartNumber        = "";
    }

    private void SplitLine(string line)
    {
        // Columns are mapped by position, items 0 to 15, and item 12 is split further by
        // SplitOriginalData.
        string[] lineItems = line.Split('\t');
        // A failure part-way, such as a short line, keeps the fields already assigned and leaves
        // the rest empty.
        try
        {
            FacilityNumber     = lineItems[ 0].Trim();
            FiscalYear         = lineItems[ 1].Trim();
            FiscalPeriod       = lineItems[ 2].Trim();
            BatchNumber        = lineItems[ 3].Trim();
            AbstractNumber     = lineItems[ 4].Trim();
            AbstractType       = lineItems[ 5].Trim();
            ErrorType          = lineItems[ 6].Trim();
            GroupCode         = lineItems[  7].Trim();
            FieldCode          = lineItems[ 8].Trim();
            OccurrenceNumber   = lineItems[ 9].Trim();
            ErrorNumber        = lineItems[10].Trim();
            ErrorMessage       = lineItems[11].Trim();
            SplitOriginalData(lineItems[12]);
            CoderNumber        = lineItems[13].Trim();
            DischargeDate      = cCommonMethods.FormatDateFlat(lineItems[14].Trim());
            ChartNumber        = lineItems[15].Trim();
        }
        catch
        {
        }
    }
    private void SplitOriginalData(string original)
    {
        // The text before the first '/' becomes OriginalData and the text after it becomes
        // CIHIData.
        string[] originalItems = original.Split('/');
        try
        {
            OriginalData      =  originalItems[0].Trim();
            if (originalItems.GetLength(0) >= 1)
                CIHIData = originalItems[1].Trim();
        }
        catch 
        {
        }
    }

    public void Execute()
    {
        int lineCnt = 0;
        // The whole file is read into memory at once, so the line count is known before processing
        // and can set the progress total.
        string[] lines = System.IO.File.ReadAllLines(File);

        OnUpdateInterchangeProgressCount(lines.Length);
        
        foreach (string line in lines )
        {
            // lineCnt is 0 only for the first line, so that header line is never imported. Every
            // line still advances progress, so three lines report 1, 2 and 3.
            if (line.Trim().Length > 0 && lineCnt > 0)
                ProcessLine(line);
            OnUpdateInterchangeProgress(++lineCnt);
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

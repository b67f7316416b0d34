/*
 * Imports a tab-separated error report file into storage, one line at a time. Execute reads the
 * whole file, skips the first line, and for each other line ProcessLine resets the per-line
 * properties, fills them from the columns, asks cGetFileImportErrorCIHI_SDS_RecordID for a record
 * ID and saves the line through cSaveFileImportErrorCIHI_SDS only when that ID is nonzero. Both
 * helpers receive this object, so the properties act as shared state for the current line.
 * Progress hooks receive the line total and then a running count.
 */
using System;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;


namespace LORLANIX.WinRecs
{
  public class cFileImportErrorCIHI_SDS
  {

    /// <summary>
    /// ProcessID is drawn once here, so every line of this file shares the same value.
    /// </summary>
    public cFileImportErrorCIHI_SDS( ICoreController coreController, string file )
    {
      CoreController = coreController;

      File = file;

      Folder = System.IO.Path.GetDirectoryName( file );

      ProcessID = LORLANIX.DataAccess.cDataAccess.GetInstance().GetNextLookUpKey();

      FileName = System.IO.Path.GetFileName( file );
    }

    private ICoreController CoreController { get; set; }

    private string File { get; set; }

    public string Folder { get; private set; }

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


    private void ProcessLine( string line )
    {
      // A short line stops SplitLine at its first missing column, so clearing first keeps the
      // previous line's values from remaining in the later fields.
      ClearLineItems();

      SplitLine( line );

      RecordID = cGetFileImportErrorCIHI_SDS_RecordID.Execute( this );
      if ( RecordID == 0 )
        return;

      cSaveFileImportErrorCIHI_SDS.Execute( this );
    }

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

    private void SplitLine( string line )
    {
      string[] strings = line.Split( '\t' );
      // With only 10 columns, strings[10] throws; fields 0 to 9 are set, the rest stay empty, and
      // the line is still passed on for lookup and saving.
      try
      {
        FacilityNumber = strings[0].Trim();
        FiscalYear = strings[1].Trim();
        FiscalPeriod = strings[2].Trim();
        BatchNumber = strings[3].Trim();
        AbstractNumber = strings[4].Trim();
        AbstractType = strings[5].Trim();
        ErrorType = strings[6].Trim();
        GroupCode = strings[7].Trim();
        FieldCode = strings[8].Trim();
        OccurrenceNumber = strings[9].Trim();
        ErrorNumber = strings[10].Trim();
        ErrorMessage = strings[11].Trim();
        // This column carries two values separated by '/'.
        SplitOriginalData( strings[12] );
        CoderNumber = strings[13].Trim();
        DischargeDate = cCommonMethods.FormatDateFlat( strings[14].Trim() );
        ChartNumber = strings[15].Trim();
      }
      catch
      {
        /* thats ok */
      }
    }

    /// <summary>
    /// For "ABC / XYZ" OriginalData becomes "ABC" and CIHIData "XYZ"; with no slash CIHIData stays
    /// empty, and any part after a second slash is ignored.
    /// </summary>
    private void SplitOriginalData( string original )
    {
      string[] strings = original.Split( '/' );

      OriginalData = strings[0].Trim();
      if ( strings.GetLength( 0 ) > 1 )
        CIHIData = strings[1].Trim();
    }

    public void Execute()
    {
      int lineCount = 0;

      string[] lines = System.IO.File.ReadAllLines( File );
      OnUpdateInterchangeProgressCount( lines.Length );

      foreach ( string line in lines )
      {
        // Index 0 is treated as a header and not processed, though progress is still reported for
        // it.
        if ( lineCount > 0 )
          ProcessLine( line );

        // The count is 1-based, so after the last line it equals the total passed to
        // OnUpdateInterchangeProgressCount.
        OnUpdateInterchangeProgress( lineCount += 1 );

      }

      cShowMessageWindow.Execute( eMessageType.Information, "Finished processing file: " + File );

    }


    /// <summary>
    /// Both progress hooks have empty bodies, so their calls have no effect.
    /// </summary>
    private void OnUpdateInterchangeProgressCount( int count )
    {
    }

    private void OnUpdateInterchangeProgress( int progress )
    {
    }

  }
}

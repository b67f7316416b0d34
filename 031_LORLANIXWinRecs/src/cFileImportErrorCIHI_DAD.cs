/*
 * Imports a tab-separated error file one line at a time. Execute reads every line, and each line
 * after the first is split into the public properties. Those properties are then used to look up a
 * RecordID and save the line. The instance itself carries the parsed line to the lookup and save
 * classes, so the properties are rewritten for every line and hold only the line currently being
 * processed.
 */
using System.IO;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.WinRecs;

public class cFileImportErrorCIHI_DAD
{
	/// <summary>
	/// ProcessID is taken once here, so every line saved from this file shares the same value.
	/// </summary>
	public cFileImportErrorCIHI_DAD(ICoreController coreController, string file)
	{
		CoreController = coreController;
		File = file;
		Folder = Path.GetDirectoryName(file);
		ProcessID = cDataAccess.GetInstance().GetNextLookUpKey();
		FileName = Path.GetFileName(file);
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

	/// <summary>
	/// Fields are cleared before splitting so nothing from the previous line survives. A RecordID
	/// of 0 means no match, and the line is not saved.
	/// </summary>
	private void ProcessLine(string line)
	{
		ClearLineItems();
		SplitLine(line);
		RecordID = cGetFileImportErrorCIHI_DAD_RecordID.Execute(this);
		if (RecordID == 0)
		{
			return;
		}
		cSaveFileImportErrorCIHI_DAD.Execute(this);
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

	/// <summary>
	/// Expects 16 tab-separated columns. If a line has fewer, the index exception is swallowed: the
	/// columns before the missing one keep their values and the rest stay empty. For example, a
	/// 10-column line fills FacilityNumber through OccurrenceNumber only.
	/// </summary>
	private void SplitLine(string line)
	{
		string[] lineItems = line.Split('\t');

		try
		{
			FacilityNumber = lineItems[0].Trim();
			FiscalYear = lineItems[1].Trim();
			FiscalPeriod = lineItems[2].Trim();
			BatchNumber = lineItems[3].Trim();
			AbstractNumber = lineItems[4].Trim();
			AbstractType = lineItems[5].Trim();
			ErrorType = lineItems[6].Trim();
			GroupCode = lineItems[7].Trim();
			FieldCode = lineItems[8].Trim();
			OccurrenceNumber = lineItems[9].Trim();
			ErrorNumber = lineItems[10].Trim();
			ErrorMessage = lineItems[11].Trim();
			SplitOriginalData(lineItems[12]);
			CoderNumber = lineItems[13].Trim();
			DischargeDate = cCommonMethods.FormatDateFlat(lineItems[14].Trim());
			ChartNumber = lineItems[15].Trim();
		}
		catch { }
	}

	/// <summary>
	/// The thirteenth column holds two values separated by '/': "ABC / XYZ" gives OriginalData
	/// "ABC" and CIHIData "XYZ". Without a slash CIHIData stays empty, and any parts after a second
	/// slash are dropped.
	/// </summary>
	private void SplitOriginalData(string original)
	{
		string[] originalItems = original.Split('/');
		OriginalData = originalItems[0].Trim();

		if (originalItems.GetLength(0) > 1)
		{
			CIHIData = originalItems[1].Trim();
		}
	}

	public void Execute()
	{
		int line = 0;
		string[] lines = System.IO.File.ReadAllLines(File);
		OnUpdateInterchangeProgressCount(lines.Length);

		// The first line is counted for progress but never processed.
		foreach (var item in lines)
		{
			if (line > 0)
			{
				ProcessLine(item);
			}
			OnUpdateInterchangeProgress(++line);
		}

		cShowMessageWindow.Execute(eMessageType.Warning, "Finished processing file: " + File);
	}

	private void OnUpdateInterchangeProgressCount(int count)
	{
	}

	private void OnUpdateInterchangeProgress(int progress)
	{
	}
}

using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Batch file of deleted day-surgery abstracts; each record line is built from the record
    /// itself, not from a stored procedure.
    /// </summary>
    public class cFileDeleteMADE_SDS : cFile
    {
		internal cFileDeleteMADE_SDS(ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileCreateType.MADE_SDS_Delete, coreController, module, fileSettings)
		{	
			//---------------------------
			//	This is a BATCH file
			//---------------------------

			//---------------------------
			//	BATCH File settings
			//---------------------------

			//get newest batch sequence number, which will also create the initial record if it does not exist
			FileSettings[eFileSetting.SequenceNumber] = cGetBatchSequenceNumber.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), SequenceKey, 3);

			//---------------------------
			//	MADE SDS File settings
			//---------------------------

			CanCreateCloseFile = false;										//Do not allow user to create or close this file
			
			// Deletes use their own folder, separate from corrections.
			FolderName = ProfileFolder + "\\SDS\\Delete";					//Set the default folder path for this batch file
			
			// file name is MBHA + fiscal year + same data version + province 2 char + DA + batch #
			FileName = cFileNameDeleteMADE_SDS.Execute(FileSettings[eFileSetting.BatchYear], FileSettings);
		}

		protected override IFileLayouts InitializeBatchFileLayouts()
		{
			IFileLayouts fileLayouts = new cFileLayouts();

			IFileLayout fileLayout = new cFileLayoutDeleteMADE_SDS(FileCreateType, CoreController, Module, FileSettings);
			fileLayout.UpdateFileStatus += new UpdateFileStatusHandler(FileLayout_UpdateFileStatus);
			fileLayout.UpdateRecordProgress += new UpdateRecordProgressHandler(FileLayout_UpdateRecordProgress);
			fileLayout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler(FileLayout_UpdateRecordProgressCount);
			fileLayouts.Include(fileLayout);

			return fileLayouts;
		}

		protected override void PreProcessFileHeader()
		{
			// Institution code is passed into the institution parameter and the total count into
			// the sequence field, the same as in the correct file.
			FileRecords.Include(cControlHeaderDeleteMADE_SDS.Execute(
				FileSettings[eFileSetting.InstitutionDisplay],				//Province
				FileSettings[eFileSetting.BatchYear],					//Fiscal year
                FileSettings[eFileSetting.BatchPeriod].PadLeft(2, '0'),	//Quarter
				TotalRecordCount.ToString()));							//Total record count
		}

		protected override int GetTotalBatchRecordCount()
		{
			//no header line added to file
			return 0;
		}

		protected override void UpdateFileSettings()
		{
		}

		//---------------------------
		//	Create File Validations
		//---------------------------

		public override bool CheckReverifyOption()
		{
			return true;
		}

		public override bool CheckBatchYear()
		{
			return true;
		}

		public override bool CheckFacilityFile()
		{
			return true;
		}

		public override bool CheckEarlierDateRange()
		{
			return true;
		}

		public override bool CheckFolderExists(string folder)
		{
			return true;
		}

		public override bool CreateFolder(string folder)
		{
			return true;
		}
		#region BATCH FILE VERIFY
		//---------------------------
		//	cFileDeleteMADE_SDS.Verify		//no verification required
		//---------------------------

		public override bool Verify(System.Guid batchKey)
		{
			// Verify-only mode takes priority; otherwise, having no layouts means there is nothing
			// to create.
			if (IsBatchVerifyOnly)
			{
				CanCreateFile = eCanCreateFile.Verify;
			}
			else if (FileLayouts == null || FileLayouts.Count == 0)
			{
				CanCreateFile = eCanCreateFile.NoElements;
			}
			else 
			{
				CanCreateFile = eCanCreateFile.Yes;
			}

			// Always returns true because delete files do no unverified-record checks.
			return true;
		}
		#endregion  //BATCH FILE VERIFY
	}


	//*************************
	//	FILE ELEMENTS
	//*************************
	//---------------------------
	//	cFileElementsDeleteMADE_SDS.Execute
	//---------------------------
    internal static class cFileElementsDeleteMADE_SDS
    {
		//---------------------------
		//	cFileElementsDeleteMADE_SDS.Execute
		//---------------------------
		public static IFileElements Execute(string fiscalBatchYear)
		{
			// Years before 2015 have no element layout, so null is returned.
			if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2015)
			{
				return null;
			}
			return Execute2015();
		}

		//---------------------------
		//	cFileElementsDeleteMADE_SDS.Execute2015
		//---------------------------
		private static IFileElements Execute2015()
		{	
			// 2015 record is 1000 characters long
			IFileElements fileElements = new cFixLenElements(1001);

			fileElements.Include(new cFixLenElement("0101", "FK20014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));			// DA Abstract ID
			fileElements.Include(new cFixLenElement("0103", "FK20015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));			// Fiscal year
			fileElements.Include(new cFixLenElement("0104", "FK20016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));			// SDS number
			fileElements.Include(new cFixLenElement("0105", "FK20017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));			// ADMISSION_MEDICORE_SEQUENCE_NUM		
			fileElements.Include(new cFixLenElement("0106", "FK20018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));			// Grouper SDS Record Sequence Number (SDSRSN)	
			// FK20009 is set to "D" per record in CheckBatchRecordLine.
			fileElements.Include(new cFixLenElement("0107", "FK20009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));			// Delete (D), Replace (R) or Add (A)
			fileElements.Include(new cFixLenElement("0109", "FK20020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 10));		// MIS identifier				
			fileElements.Include(new cFixLenElement("Filler", "FK20010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 28, 973));			// Blank

			return fileElements;
		}
    }


    public class cFileLayoutDeleteMADE_SDS : cFileLayout
    {
		#region "Constructor"		
		//---------------------------
		//	cFileLayoutDeleteMADE_SDS.Constructor	//	This file does not contain control headers
		//---------------------------
		internal cFileLayoutDeleteMADE_SDS(eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings) : base(eFileLayoutType.MADE_SDS_Delete, fileCreateType, coreController, module, fileSettings)
		{
			FileElements = cFileElementsDeleteMADE_SDS.Execute(FileSettings[eFileSetting.BatchYear]);
		}
		#endregion

		//---------------------------
		//	cFileLayoutDeleteMADE_SDS.SetFileSummary
		//	This function defines the File Summary display lines
		//---------------------------
		protected override void SetFileSummary()
        {
            PreFileSummary = "";
            PostFileSummary = "";
		}

		//---------------------------
		//	cFileLayoutDeleteMADE_SDS.GetBatchRecordList
		//---------------------------
		protected override DataSet GetBatchRecordList()
		{
			return null;
		}

		//---------------------------
		//	cFileLayoutDeleteMADE_SDS.GetBatchRecordListSQL
		//---------------------------
		protected override string GetBatchRecordListSQL() 
		{
			StringBuilder sqlStatement = new StringBuilder();
			
			// IsValid grouper result 16061 valid = 0, 16062 incomplete = 4, otherwise (not done yet treated as 16063) = 3 errors
			// IsCustomValid 16064 or 16067 = 0, 16065 incomplete = 4, otherwise (not done yet treated as 16066) = 3
			sqlStatement.Append(" select v.RecordID ");
			sqlStatement.Append(" ,(case isnull(s.IsValid, 16063) when 16061 then 0 when 16062 then 4 else 3 end) as IsValid");
			sqlStatement.Append(" ,(case isnull(s.IsCustomValid, 16066) when 16064 then 0 when 16067 then 0 when 16065 then 4 else 3 end) as IsCustomValid");
			
			sqlStatement.Append(" from VH_Record r with (nolock) inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
			sqlStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");	//IsProfile 1 is a profile record (unsaved record)
			// Only flags 1 and 3 count as deletions; 0 and null mean active records.
			sqlStatement.Append(" and r.IsDelete in (1, 3) ");			// 1 or 3 only 0 or NULL is not delete, 1 is Delete, 3 is DAD Abstract Support
			sqlStatement.Append(" and s.IsFileCreate = 16082 ");		//even though there is now an IsDAD flag, this expects to have been set to create a DAD file
			sqlStatement.Append(" and v.InstitutionNumber = "); sqlStatement.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			sqlStatement.Append(" and v.DischargeDate between ");
			sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			sqlStatement.Append(" and ");
			sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));

			//add the C19 layout filter
			if(FileSettings[eFileSetting.CareType] == "D-C19")
			{
				sqlStatement.Append(" and exists (select er.RecordID ");
				sqlStatement.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
				sqlStatement.Append(" left join SDS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
				sqlStatement.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
				sqlStatement.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 20000 ");
				sqlStatement.Append(" and er.IsDelete in (1, 3) ");
				sqlStatement.Append(" and es.IsFileCreate = 16082 ");
			    sqlStatement.Append(" and ev.InstitutionNumber = "); sqlStatement.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));
			    sqlStatement.Append(" and ev.DischargeDate between ");
			    sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateFrom]));
			    sqlStatement.Append(" and ");
			    sqlStatement.Append(cCommonMethods.FormatVarchar(FileSettings[eFileSetting.DateTo]));
				sqlStatement.Append(" and left(icd.ValidateCode, 4) in ('U071', 'U072') ");
				sqlStatement.Append(" and r.RecordID = er.RecordID) ");		
			}

			sqlStatement.Append(" order by v.VisitDate, c.ChartNumber ");

			return sqlStatement.ToString();
		}

        #region BATCH FILE VERIFY
		//---------------------------
		//	Verify count SQL
		//---------------------------
        protected override string GetBatchVerifyCountSQL()
		{
			return "";
		}

		//---------------------------
		//	Verify grouper count SQL
		//---------------------------
		protected override string GetBatchGrouperCountSQL() 
		{
			return "";
		}

	    #endregion  //BATCH FILE VERIFY

		#region BATCH FILE CONTENT
		//---------------------------
		//	Get details
		//---------------------------
		protected override DataSet GetBatchFileContent()
		{
			// Returning null means content comes from loading each record in CheckBatchRecordLine
			// rather than from a bulk query.
			return null;
		}
		//---------------------------
		//	cFileLayoutDeleteMADE_SDS.BatchFileHeader
		//---------------------------
		protected override void PreProcessFileHeader(cFileRecords fileRecords, int recordCount)
		{
			//no applicable file header
		}

		//---------------------------
		//	cFileLayoutDeleteMADE_SDS.BatchRecordLine
		//---------------------------
		protected override void CheckBatchRecordLine(long recordID, DataRow content, cFileRecords fileRecords)
		{
			if (cCommonMethods.ParseBoolean(FileSettings[eFileSetting.BatchVerifyOnly]))
			{
				return;
			}			

			// A listed record that cannot be loaded stops the whole batch instead of writing a
			// partial file.
			if (!cRecordFill.Execute(Module, recordID))
			{
				throw new WinRecsException(eWinRecsExceptionType.NO_RECORD, "Could not find record from batch list: " + recordID.ToString());
			}
			else
			{
				cRecordEdit.Execute(Module);
				// FK22606 is forced to "2" before the record is converted so the output reflects
				// the delete.
				Module.Fields["FK22606"].FieldElements[1][eFieldValueKey.System] = "2";
				Module.Fields["FK20009"].FieldElements[1][eFieldValueKey.Validate] = "D";

				fileRecords.Include(this.FileElements.ConvertRecord(Module));

				// Purge and Close release the loaded record before the next recordID is filled.
				Module.Purge();
				Module.Close();
			}
		}
		#endregion

		#region BATCH FILE COMMAND(s)						
		//---------------------------
		//	BatchRecordCommands	
		//---------------------------
		protected override ICommands BatchRecordCommands()
		{
		    // Delete files run no status, history or audit commands after creation.
		    return null;
		}

        //---------------------------
		//  cFileLayoutDeleteMADE_SDS.PostCreate    // this base will call file layout postcreate over and over, this is just an empty override, it is not a required method
		//---------------------------
		public override void PostCreate()
		{
		} 
		#endregion  //BATCH FILE COMMAND(s)
	}
}

/*
 * Produces a facility submission file made of one control header line and one fixed-width
 * institution line, both built in memory from file settings and institution elements rather than
 * from batch records. The constructor fills the sequence number, submit type and file name into
 * the shared FileSettings. Verify must then set CanCreateFile to Yes for Create to do anything.
 * Create appends the header and the institution line, reports progress as one of one, and writes
 * through cCreateFile; only on success does it persist the year marker and sequence number. The
 * companion layout class returns null or empty values from its record hooks, so it contributes no
 * data lines.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;

namespace LORLANIX.FileCreate
{
    public class cFileFacilityCIHI_NACRS : cFile
	{
        #region Constructor

        /// <summary>
        /// The sequence number and submit type are put into FileSettings before cFileNameCIHI_NACRS
        /// receives that collection. SubmitType is read again later by PreProcessFileHeader for the
        /// header record.
        /// </summary>
        internal cFileFacilityCIHI_NACRS( ICoreController coreController, IModule module, IFileSettings fileSettings )
            : base( eFileCreateType.NACRS_CIHI_Facility, coreController, module, fileSettings )
		{
			// The sequence number fetched here lives only in FileSettings until UpdateFileSettings
			// saves it back under SequenceKey after a successful write.
			FileSettings[ eFileSetting.SequenceNumber ] = cGetBatchSequenceNumber.Execute( cCommonMethods.ParseLong( FileSettings[ eFileSetting.InstitutionSystem ] ),
				SequenceKey, 3 );

            FileSettings[ eFileSetting.SubmitType ] = GetSubmitLevel();

			CanCreateCloseFile = false;

			FolderName = ProfileFolder + @"\NACRS\Submit";

			FileName = cFileNameCIHI_NACRS.Execute( FileSettings[ eFileSetting.BatchYear ], FileSettings );
			FileSettings[ eFileSetting.FileName ] = FileName;   // This will default into the BatchName
        }

        #endregion Constructor

        #region Methods - Protected ( Abstract )

        /// <summary>
        /// Returns a collection holding a single layout whose status, progress and progress-count
        /// events are routed into this file's FileLayout_ handlers.
        /// </summary>
        protected override IFileLayouts InitializeBatchFileLayouts()
		{
			var fileLayouts = new cFileLayouts();

            // Create and load NACRS File Layout 
			IFileLayout fileLayout = new cFileLayoutFacilityCIHI_NACRS( FileCreateType, CoreController, Module, FileSettings );
			fileLayout.UpdateFileStatus += new UpdateFileStatusHandler( FileLayout_UpdateFileStatus );
			fileLayout.UpdateRecordProgress += new UpdateRecordProgressHandler( FileLayout_UpdateRecordProgress );
			fileLayout.UpdateRecordProgressCount += new UpdateRecordProgressCountHandler( FileLayout_UpdateRecordProgressCount );

			fileLayouts.Include( fileLayout );

			return fileLayouts;
		}
			
        /// <summary>
        /// Adds exactly one control header record, built from the institution display value, the
        /// batch year, the submit type set in the constructor and fixed literal arguments.
        /// </summary>
        protected override void PreProcessFileHeader()
		{
			FileRecords.Include( cControlHeaderCIHI_NACRS.Execute( FileSettings[ eFileSetting.InstitutionDisplay ],
                FileSettings[eFileSetting.BatchYear], "FI",  "000001", "0"  , FileSettings[eFileSetting.SubmitType] ) );
		}

        protected override int GetTotalBatchRecordCount()
		{
			return 0;   // This is left as zero so as not to sent it into the processing loop as it would assume data should follow the file header.
        }

        /// <summary>
        /// Each setting is deleted and then saved, so the stored value replaces any earlier one
        /// instead of adding a second entry. For BatchYear 2020 the first key is "NACRS_FI_2020",
        /// saved with value "1".
        /// </summary>
        protected override void UpdateFileSettings()
		{
	        cDeleteInstitutionSetting.Execute( cCommonMethods.ParseLong( FileSettings[eFileSetting.InstitutionSystem]), "NACRS_FI_" + FileSettings[ eFileSetting.BatchYear ]);

	        cSaveInstitutionSetting.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]),
		             "NACRS_FI_" + FileSettings[eFileSetting.BatchYear], "1");

			// Sequence Key
			cDeleteInstitutionSetting.Execute( cCommonMethods.ParseLong( FileSettings[ eFileSetting.InstitutionSystem ] ), SequenceKey );
            
			cSaveInstitutionSetting.Execute( cCommonMethods.ParseLong( FileSettings[ eFileSetting.InstitutionSystem ] ),
				SequenceKey, FileSettings[ eFileSetting.SequenceNumber ] );
        }

        #endregion Methods - Protected ( Abstract )

        #region Methods - Private


        /// <summary>
        /// Maps the institution's NFI_ReportingLevelCode to a one-character level: "A" gives "1",
        /// "C" gives "2", and anything else falls through to "3", including an empty value or
        /// lowercase "a". String == here is ordinal and case-sensitive.
        /// </summary>
        private string GetSubmitLevel()
        {
            string level = "3";

            string dr = cSelectInstitutionElement.Execute(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]), "NFI_ReportingLevelCode");

            if (dr == "A")
                level = "1";
            else if (dr == "C")
                level = "2";
          

            return level;
        }

        /// <summary>
        /// Builds the institution record, or returns an empty string when the institution setting
        /// parses to 0. Each field is padded to its width and cut with Left to the same width, so
        /// every line has the same layout. That layout is 351 characters of identity and contact
        /// fields, 10 of version codes, 7 flag and level characters and 32 of filler, 400 in all.
        /// </summary>
        private string GetInstitutionRecordValues()
        {
            long institutionKey = cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]);

            if (institutionKey == 0)
                return "";

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("I"); // RecordType
            // Province is the only field padded on the left, so a one-character value is
            // right-aligned in its two columns; "X" becomes " X".
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_ReportingFacilityProvince" ).PadLeft(2, ' '), 2));  //Province
            sb.Append(cCommonMethods.Left(FileSettings[eFileSetting.InstitutionDisplay].PadRight(5, ' '), 5));   //NACRS Abstracted By Facility
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_ReportingFacilityAcuteCareNumber" ).PadRight(5, ' '), 5));   //NACRS Facility
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_FacilityName" ).PadRight(35, ' '), 35));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_FacilitySiteName" ).PadRight(35, ' '), 35));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_Street" ).PadRight(35, ' '), 35));
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_City" ).PadRight(15, ' '), 15));      //Not used in validation
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_PostalCode" ).PadRight(6, ' '), 6)); ;      //Not used in validation
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_AmbulatoryCare1stContactName" ).PadRight(35, ' '), 35));      //Not used in validation
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_AmbulatoryCare1stContactTelephoneNumber" ).PadRight(10, ' '), 10)); //Not used in validation
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_AmbulatoryCare1stContactExtensionNumber" ).PadRight(6, ' '), 6));//Not used in validation
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_AmbulatoryCare1stContactEmailAddress" ).PadRight(50, ' '), 50));//Not used in validation
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_AmbulatoryCare2ndContactName" ).PadRight(35, ' '), 35));      //Not used in validation
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_AmbulatoryCare2ndContactTelephoneNumber" ).PadRight(10, ' '), 10));     //Not used in validation
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_AmbulatoryCare2ndContactExtensionNumber" ).PadRight(6, ' '), 6));   //Not used in validation
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey,"NFI_AmbulatoryCare2ndContactEmailAddress" ).PadRight(50, ' '), 50));   //Not used in validation
            sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey,"NFI_AmbulatoryCareFaxNumber").PadRight(10, ' '), 10));               //Not used in validation

            //if the year selection is less than 2016 then put nacrs version  M0004 else M0044
            if (cCommonMethods.ParseInteger(FileSettings[eFileSetting.BatchYear])<2016)
            {
                sb.Append("M0004");
                sb.Append("M0004");
            }
            else
            {
                sb.Append("M0044"); //java
                sb.Append("M0044"); //cddi
            }

				// Each flag element goes through ParseBoolean and is written as a single "Y" or
				// "N". Any value for which ParseBoolean returns false becomes "N".
				if (cCommonMethods.ParseBoolean(cSelectInstitutionElement.Execute(institutionKey,"NFI_EmergencyFlag")))
					sb.Append("Y");
				else
					sb.Append("N");

				if (cCommonMethods.ParseBoolean(cSelectInstitutionElement.Execute(institutionKey,"NFI_SurgicalDayNightCareFlag")))
					sb.Append("Y");
				else
					sb.Append("N");

				if (cCommonMethods.ParseBoolean(cSelectInstitutionElement.Execute(institutionKey,"NFI_OncologyFlag")))
					sb.Append("Y");
				else
					sb.Append("N");

				if (cCommonMethods.ParseBoolean(cSelectInstitutionElement.Execute(institutionKey,"NFI_RenalDialysisFlag")))
					sb.Append("Y");
				else
					sb.Append("N");

				if (cCommonMethods.ParseBoolean(cSelectInstitutionElement.Execute(institutionKey,"NFI_CardiacCatheterizationFlag")))
					sb.Append("Y");
				else
					sb.Append("N");

				// The reporting level code is written here as stored, one character wide.
				// GetSubmitLevel maps the same element to a digit for the header instead.
				sb.Append(cCommonMethods.Left(cSelectInstitutionElement.Execute(institutionKey, "NFI_ReportingLevelCode").PadRight(1, ' '), 1));	        //ReportingLevelCode

				if (cCommonMethods.ParseBoolean(cSelectInstitutionElement.Execute(institutionKey,"NFI_OtherAmbulatoryCareFlag")))
					sb.Append("Y");
				else
					sb.Append("N");

	        // The filler brings the record to its fixed width of 400 characters.
	        sb.Append(new string(' ', 32));	        /*Filler*/

			return sb.ToString();
		}
             
        #endregion Methods - Private

        #region Methods - Public
      
        /// <summary>
        /// Always reports the facility file as acceptable without performing any check.
        /// </summary>
        public override bool CheckFacilityFile()
        {
            return true;
        }
     
		/// <summary>
		/// Always returns true. Its only effect is choosing between Verify and Yes for
		/// CanCreateFile, and only Yes lets Create write a file.
		/// </summary>
		public override bool Verify( System.Guid batchKey )
		{
			if( IsBatchVerifyOnly )
				CanCreateFile = eCanCreateFile.Verify;
			else
				CanCreateFile = eCanCreateFile.Yes;

			return true;
		}

        /// <summary>
        /// The header is added before the institution line so it comes first in FileRecords.
        /// Progress is reported as one record because the institution line is the only data.
        /// UpdateFileSettings runs only when cCreateFile reports success, so a failed write leaves
        /// the stored sequence number and year marker unchanged.
        /// </summary>
        public override eFileCreate Create()
		{
			if( CanCreateFile != eCanCreateFile.Yes )
				return eFileCreate.No;

			PreProcessFileHeader();
			FileRecords.Include(GetInstitutionRecordValues());

			if (FileRecords.Count == 0)
				return eFileCreate.No;

			OnUpdateRecordProgressCount(1, 1);
			OnUpdateRecordProgress(1);

			if( cCreateFile.Execute( this ) )
			{
				UpdateFileSettings();
				return eFileCreate.Yes;
			}

			return eFileCreate.No;
		}

		#endregion Methods - Public
	}

	/// <summary>
	/// Layout that exists only to satisfy the cFileLayout contract for the facility file. It has no
	/// file elements and no summaries, and it returns null or empty text from its record, content
	/// and count hooks, so it yields no batch lines.
	/// </summary>
	public class cFileLayoutFacilityCIHI_NACRS : cFileLayout
	{
		internal cFileLayoutFacilityCIHI_NACRS( eFileCreateType fileCreateType, ICoreController coreController, IModule module, IFileSettings fileSettings )
			: base( eFileLayoutType.NACRS_CIHI_Facility, fileCreateType, coreController, module, fileSettings )
		{
			FileElements = null;
		}

		#region Methods - Protected ( Abstract )

		protected override void SetFileSummary()
		{
			PreFileSummary = "";
			PostFileSummary = "";
		}

		protected override System.Data.DataSet GetBatchRecordList()
		{
			return null;
		}

		protected override string GetBatchRecordListSQL()
        {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The institution setting passes through ParseLong, so the query receives a number.
			// For an institution setting of "12" the text ends with "where RecordID = 12".
			sb.Append(" select RecordID from INST_LookUp with (nolock) where RecordID = ");
			sb.Append(cCommonMethods.ParseLong(FileSettings[eFileSetting.InstitutionSystem]));

			return sb.ToString();
		}

		protected override string GetBatchVerifyCountSQL()
		{
			return "";
		}

		protected override string GetBatchGrouperCountSQL()
		{
			return "";
		}

		protected override System.Data.DataSet GetBatchFileContent()
		{
			return null;
		}

		protected override void PreProcessFileHeader( cFileRecords fileRecords, int recordCount )
		{
		}

		protected override void CheckBatchRecordLine( long recordID, System.Data.DataRow content, cFileRecords fileRecords )
		{
		}

		protected override ICommands BatchRecordCommands()
		{
			return null;
		}
		#endregion Methods - Protected ( Abstract )

	}
}

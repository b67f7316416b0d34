/*
 * Looks up institution records for a field element through the core control profile and through
 * database queries. Fill resolves the element's System value as a record key against the profile
 * and copies the institution's codes and descriptions into the element. Find and Count search with
 * up to 100 rows, first on the user code and then on the description, storing each result in the
 * shared dataSet field. Interchange and ValidationValue fetch one column with "0" as the default.
 * Check runs a top-1 existence query on the stored key.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
	public class cFieldLookUpInstitution
		: IFieldLookUp
	{
		/// <summary>
		/// Fill reads institutions through this object's Profile instead of the command runner.
		/// </summary>
		private ICoreControlDetail CoreControlDetail;
		
		private cFieldLookUpFiller fieldLookUpFiller;
		private cFieldLookUpSystemFiller fieldLookUpSystemFiller;
		private cFieldLookUpInterchangeFiller fieldLookUpInterchangeFiller;
		private cFieldLookUpValidateFiller fieldLookUpValidateFiller;
		private CommandRunner commandRunner;
		/// <summary>
		/// Holds the most recent FindLookUp result, and the FilterLookUp methods read its first
		/// table.
		/// </summary>
		private System.Data.DataSet dataSet;
		
		private bool disposed;
		
		public cFieldLookUpInstitution(ICoreControlDetail coreControlDetail, cFieldLookUpFiller fieldLookUpFiller, cFieldLookUpSystemFiller fieldLookUpSystemFiller, cFieldLookUpInterchangeFiller fieldLookUpInterchangeFiller, cFieldLookUpValidateFiller fieldLookUpValidateFiller, CommandRunner commandRunner, IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
		{
			CoreControlDetail = coreControlDetail;

			this.fieldLookUpFiller = fieldLookUpFiller;
			this.fieldLookUpSystemFiller = fieldLookUpSystemFiller;
			this.fieldLookUpInterchangeFiller = fieldLookUpInterchangeFiller;
			this.fieldLookUpValidateFiller = fieldLookUpValidateFiller;
			this.commandRunner = commandRunner;
			this.dataSet = null;

			FieldDetail = fieldDetail;
			FieldLookUpLayout = fieldLookUpLayout;
			CountResultKey = "";
		}
		
		~cFieldLookUpInstitution()
		{
			Dispose(false);
		}

        public IFieldDetail FieldDetail { get; private set; }
		
		public IFieldLookUpLayout FieldLookUpLayout { get; private set; }
		
		public string CountResultKey { get; private set; }
		
		public void Fill(IFieldElement fieldElement)
		{
			CountResultKey = "";
			
			// A key with no institution leaves the element as it was. A match writes the user code
			// to both Display and Entry.
			var institution = CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(fieldElement[eFieldValueKey.System]));

			if (institution != null)
			{
				fieldElement[eFieldValueKey.Display] = institution.UserCode;
				fieldElement[eFieldValueKey.Entry] = institution.UserCode;
				fieldElement[eFieldValueKey.Validate] = institution.ValidateCode;
				fieldElement[eFieldValueKey.Description] = institution.UserDescription;
				fieldElement[eFieldValueKey.ValidDesc] = institution.ValidateDescription;
				fieldElement[eFieldValueKey.InterfaceOut] = institution.InterfaceOut;
			}
		}
		
		public DataView Find(IFieldElement fieldElement, string criteria)
		{
			CountResultKey = "";

			return FindLookUp(fieldElement, criteria);
		}

		public string Interchange(IFieldElement fieldElement, string criteria)
		{
			// Builds an exact-match query on the interchange column, with "0" passed as the
			// ExecuteSingleOrDefault default.
			var command = fieldLookUpInterchangeFiller.CreateCommand(this, fieldElement, FieldLookUpLayout.InterchangeColumn, criteria, true);

			return commandRunner.ExecuteSingleOrDefault(command, "0");
		}

		public string ValidationValue(IFieldElement fieldElement, string criteria)
		{
			// Uses the same query as Interchange but on the validate code column.
			var command = fieldLookUpInterchangeFiller.CreateCommand(this, fieldElement, FieldLookUpLayout.ValidateCodeColumn, criteria, true);

			return commandRunner.ExecuteSingleOrDefault(command, "0");
		}

		public int Count(IFieldElement fieldElement, string criteria)
		{
			DataView dataView = Find(fieldElement, criteria);

			// A missing data set gives -1. Exactly one row sets CountResultKey to that row's first
			// column, and any other count leaves it empty.
			if (dataView == null)
			{
				return - 1;
			}

			if (dataView.Count == 1)
			{
				CountResultKey = dataView[0][0].ToString();
			}

			return dataView.Count;
		}

		public bool Check(IFieldElement fieldElement)
		{
            // Elements of the VolumeID column, and elements with a System value parsing to 0, pass
            // without a query.
            if (FieldDetail.ColumnName == "VolumeID")
            {
                return true;
            }
            if (cCommonMethods.ParseLong(fieldElement[eFieldValueKey.System]) == 0)
            {
                return true;
            }

            // For example, System "7" gives "l.<RecordKeyColumn> = 7", joined with " and " to the
            // filler's criteria when they are non-empty. The element passes when a row exists.
            var selection = "l." + FieldLookUpLayout.RecordKeyColumn + " = " + cCommonMethods.ParseLong(fieldElement[eFieldValueKey.System]).ToString();
			var criteria = fieldLookUpFiller.ConnectCriteria(this, fieldElement, "", "", true);
			if (criteria.Length > 0)
			{
				selection += " and ";
				selection += criteria;
			}

			var command = fieldLookUpFiller.CreateCommand(this, 1, selection, "", null);
			return commandRunner.ExecuteExists(command);
		}

		private DataView FindLookUp(IFieldElement fieldElement, string criteria)
		{
			int top = 100;
			// The user-code pass comes first, and the description pass runs only if it yields zero
			// rows. A null data set from either pass returns null.
			var command = fieldLookUpFiller.CreateCommand(this, fieldElement, FieldLookUpLayout.UserCodeColumn, criteria, false, top, " order by " + FieldLookUpLayout.UserCodeColumn);
			dataSet = commandRunner.Execute(command);
			if (dataSet == null)
				return null;
			var dataView = FilterLookUp_byUserCode(fieldElement, criteria);

			if (dataView.Count == 0)
			{
					top = 100;
					command = fieldLookUpFiller.CreateCommand(this, fieldElement, FieldLookUpLayout.UserDescriptionColumn, criteria, false, top, " order by " + FieldLookUpLayout.UserDescriptionColumn);
					dataSet = commandRunner.Execute(command);
					if (dataSet == null)
						return null;
					dataView = FilterLookUp_byDescription(fieldElement, criteria);
			}

			return dataView;
		}

		private DataView FilterLookUp_byUserCode(IFieldElement fieldElement, string criteria)
		{
			// Sorts by the searched column and clears the row filter, so the view lists every row
			// that was fetched.
			var dataView = new DataView(dataSet.Tables[0]);
			dataView.Sort = FieldLookUpLayout.UserCodeColumn;
			dataView.RowFilter = String.Empty;
			return dataView;
		}
		
		private DataView FilterLookUp_byDescription(IFieldElement fieldElement, string criteria)
		{
			var dataView = new DataView(dataSet.Tables[0]);
			dataView.Sort = FieldLookUpLayout.UserDescriptionColumn;
			dataView.RowFilter = String.Empty;
			return dataView;
		}
		
		private static bool CheckColumnName(DataRowView dataRowView, IFieldElement fieldElement, eFieldValueKey key, string columnName)
		{
			if (columnName == null || columnName.Length == 0)
			{
				fieldElement[key] = "";
				return false;
			}
			else
			{
				fieldElement[key] = dataRowView[columnName].ToString();
				return true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose (bool disposing) 
		{ 
			// Only the first call does work. Dispose(true) disposes the data set and nulls
			// FieldDetail and FieldLookUpLayout, while the finalizer path only sets the flag.
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				// Release managed resources.
				FieldDetail = null;
				FieldLookUpLayout = null;
				if (dataSet != null)
				{
					dataSet.Dispose();
					dataSet = null;
				}
			}
			
			disposed = true;
		}
	}
}

/*
 * Looks up hospital records for a field element, combining a profile read with database searches.
 * Fill takes the record key from the element's System value, asks the core control profile for the
 * matching hospital and copies its codes and descriptions into the element. Find and Count query
 * through the filler and command runner, trying the user code first and the description second,
 * and keep the latest result in the shared dataSet field. Interchange and ValidationValue return a
 * single column value or "0". Check tests whether the stored key exists under the filler's
 * criteria.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
	public class cFieldLookUpHospital
		: IFieldLookUp
	{
		/// <summary>
		/// Fill reads hospitals through this object's Profile rather than through the command
		/// runner.
		/// </summary>
		private ICoreControlDetail CoreControlDetail;
		
		private cFieldLookUpFiller fieldLookUpFiller;
		private cFieldLookUpSystemFiller fieldLookUpSystemFiller;
		private cFieldLookUpInterchangeFiller fieldLookUpInterchangeFiller;
		private cFieldLookUpValidateFiller fieldLookUpValidateFiller;
		private CommandRunner commandRunner;
		/// <summary>
		/// Holds the latest FindLookUp result. The FilterLookUp methods build their views from its
		/// first table.
		/// </summary>
		private System.Data.DataSet dataSet;
		
		private bool disposed;
		
		public cFieldLookUpHospital(ICoreControlDetail coreControlDetail, cFieldLookUpFiller fieldLookUpFiller, cFieldLookUpSystemFiller fieldLookUpSystemFiller, cFieldLookUpInterchangeFiller fieldLookUpInterchangeFiller, cFieldLookUpValidateFiller fieldLookUpValidateFiller, CommandRunner commandRunner, IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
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
		
		~cFieldLookUpHospital()
		{
			Dispose(false);
		}

        public IFieldDetail FieldDetail { get; private set; }
		
		public IFieldLookUpLayout FieldLookUpLayout { get; private set; }
		
		public string CountResultKey { get; private set; }
		
		public void Fill(IFieldElement fieldElement)
		{
			CountResultKey = "";
			
			// An unknown key leaves hospital null and the element unchanged. On a match, Display
			// and Entry both get the user code.
			var hospital = CoreControlDetail.Profile.GetHospitalByRecordID(cCommonMethods.ParseLong(fieldElement[eFieldValueKey.System]));

			if (hospital != null)
			{
				fieldElement[eFieldValueKey.Display] = hospital.UserCode;
				fieldElement[eFieldValueKey.Entry] = hospital.UserCode;
				fieldElement[eFieldValueKey.Validate] = hospital.ValidateCode;
				fieldElement[eFieldValueKey.Description] = hospital.UserDescription;
				fieldElement[eFieldValueKey.ValidDesc] = hospital.ValidateDescription;
				fieldElement[eFieldValueKey.InterfaceOut] = hospital.InterfaceOut;
			}
		}
		
		public DataView Find(IFieldElement fieldElement, string criteria)
		{
			CountResultKey = "";

			return FindLookUp(fieldElement, criteria);
		}

		public string Interchange(IFieldElement fieldElement, string criteria)
		{
			// Builds an exact-match command on the interchange column and passes "0" as the
			// default to ExecuteSingleOrDefault.
			var command = fieldLookUpInterchangeFiller.CreateCommand(this, fieldElement, FieldLookUpLayout.InterchangeColumn, criteria, true);

			return commandRunner.ExecuteSingleOrDefault(command, "0");
		}

		public string ValidationValue(IFieldElement fieldElement, string criteria)
		{
			// Uses the same query shape as Interchange but reads the validate code column.
			var command = fieldLookUpInterchangeFiller.CreateCommand(this, fieldElement, FieldLookUpLayout.ValidateCodeColumn, criteria, true);

			return commandRunner.ExecuteSingleOrDefault(command, "0");
		}

		public int Count(IFieldElement fieldElement, string criteria)
		{
			DataView dataView = Find(fieldElement, criteria);

			// Returns -1 when no data set came back. A single row stores its first column as
			// CountResultKey; otherwise the key stays empty from Find.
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
            // Elements of the VolumeID column, and elements whose System value parses to 0, pass
            // without any query.
            if (FieldDetail.ColumnName == "VolumeID")
            {
                return true;
            }
            if (cCommonMethods.ParseLong(fieldElement[eFieldValueKey.System]) == 0)
            {
                return true;
            }

            // For example, System "15" gives "l.<RecordKeyColumn> = 15", followed by " and " and
            // the filler's criteria when those are not empty. The check passes when the top-1
            // query finds a row.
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
			// The first pass fetches up to 100 rows matched and ordered on the user code. The
			// description pass runs only when this returns zero rows, and a null data set at
			// either pass returns null.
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
			// The view sorts by the column that was searched and clears any row filter, so it
			// shows every row of the first table.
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
			// Repeated calls return at once. Dispose(true) disposes the data set and clears the
			// field detail and layout, while the finalizer path only sets the flag.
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

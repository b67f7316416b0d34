/*
 * Resolves a coded field against a lookup table, using command objects built by injected filler
 * helpers and run by a CommandRunner. Fill fetches the row for the stored System key and copies
 * its code, description, validate and interface-out columns into the field element. Find and Count
 * search by user code, then by description; Interchange and ValidationValue return one mapped
 * value; Check tests that the key exists. The last fetched DataSet is held in a field that the
 * filter helpers read, so each filter must follow the fetch that sets it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache;
using System.Runtime.CompilerServices;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.GrouperEngine;


namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUp : IFieldLookUp
    {
        cFieldLookUpFiller fieldLookUpFiller;
        cFieldLookUpSystemFiller fieldLookUpSystemFiller;
        cFieldLookUpInterchangeFiller fieldLookUpInterchangeFiller;
        cFieldLookUpValidateFiller fieldLookUpValidateFiller;
        CommandRunner commandRunner;
        /// <summary>
        /// Most recent lookup result, replaced by each Fill and FindLookUp query and read by the
        /// filter helpers; null until the first fetch and after Dispose.
        /// </summary>
        DataSet dataSet;
        bool disposed;


        public cFieldLookUp(cFieldLookUpFiller fieldLookUpFiller, cFieldLookUpSystemFiller fieldLookUpSystemFiller,
            cFieldLookUpInterchangeFiller fieldLookUpInterchangeFiller, cFieldLookUpValidateFiller fieldLookUpValidateFiller,
            CommandRunner commandRunner, IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
        {
            this.fieldLookUpFiller = fieldLookUpFiller; 
            this.fieldLookUpSystemFiller = fieldLookUpSystemFiller;
            this.fieldLookUpInterchangeFiller = fieldLookUpInterchangeFiller; 
            this.fieldLookUpValidateFiller = fieldLookUpValidateFiller;
            this.commandRunner = commandRunner;

            this.dataSet = null;

            this.FieldDetail = fieldDetail;
            this.FieldLookUpLayout = fieldLookUpLayout;
            CountResultKey = "";
        }

        ~cFieldLookUp()
        {
            Dispose(false);
        }

        #region IFieldLookUp Members

        public IFieldDetail FieldDetail { get; private set; }
        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }

        /// <summary>
        /// Holds the first-column value of the single match from the last Count call, and is reset
        /// to empty by Fill and Find, so it is meaningful only right after Count returns 1.
        /// </summary>
        public string CountResultKey { get; private set; }

        #endregion


        #region IFieldLookUp Methods
        public void Fill(IFieldElement fieldElement)
        {
            CountResultKey = "";

            // The System value is parsed as a long and handed to the system filler as the key,
            // with the three other arguments null.
            ICommand command = fieldLookUpSystemFiller.CreateCommand(this, null, null, null, fieldElement[eFieldValueKey.System].ParseLong());
            dataSet = commandRunner.Execute(command);
            // With no result or no rows the method returns without touching the field element, so
            // earlier Display, Entry and other slots remain.
            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return;

            DataRowView dataRowView = FilterLookUp_byKey(fieldElement[eFieldValueKey.System]);
            if (dataRowView != null)
            {
                CheckColumnName(dataRowView, fieldElement, eFieldValueKey.Display, FieldLookUpLayout.UserCodeColumn);
                CheckColumnName(dataRowView, fieldElement, eFieldValueKey.Entry, FieldLookUpLayout.UserCodeColumn);
                CheckColumnName(dataRowView, fieldElement, eFieldValueKey.Description, FieldLookUpLayout.UserDescriptionColumn);
                // Validate and ValidDesc use the validate columns when the layout names them and
                // otherwise the user columns; a blank first name clears the slot before the
                // fallback writes it.
                if (!CheckColumnName(dataRowView, fieldElement, eFieldValueKey.Validate, FieldLookUpLayout.ValidateCodeColumn))
                    CheckColumnName(dataRowView, fieldElement, eFieldValueKey.Validate, FieldLookUpLayout.UserCodeColumn);
                if (!CheckColumnName(dataRowView, fieldElement, eFieldValueKey.ValidDesc, FieldLookUpLayout.ValidateDescriptionColumn))
                    CheckColumnName(dataRowView, fieldElement, eFieldValueKey.ValidDesc, FieldLookUpLayout.UserDescriptionColumn);
                // Without an interface-out column, InterfaceOut falls back to the validate code
                // already set above, so this must run after the ValidateCode step.
                if (!CheckColumnName(dataRowView, fieldElement, eFieldValueKey.InterfaceOut, FieldLookUpLayout.InterfaceOutColumn))
                    fieldElement[eFieldValueKey.InterfaceOut] = fieldElement[eFieldValueKey.Validate];
            }
        }

        public DataView Find(IFieldElement fieldElement, string criteria)
        {
            CountResultKey = "";
            return FindLookUp(fieldElement, criteria);
        }

        /// <summary>
        /// Maps the criteria through the interchange filler onto the layout's interchange column
        /// and returns the single result, or "0" when the runner finds none.
        /// </summary>
        public string Interchange(IFieldElement fieldElement, string criteria)
        {
            ICommand command = fieldLookUpInterchangeFiller.CreateCommand(this, fieldElement, this.FieldLookUpLayout.InterchangeColumn, criteria, true);
            return commandRunner.ExecuteSingleOrDefault(command, "0");
        }

        public string ValidationValue(IFieldElement fieldElement, string criteria)
        {
            ICommand command = fieldLookUpInterchangeFiller.CreateCommand(this, fieldElement, this.FieldLookUpLayout.ValidateCodeColumn, criteria, true);
            return commandRunner.ExecuteSingleOrDefault(command, "0");
        }

        /// <summary>
        /// Returns -1 when no DataSet came back, otherwise the row count; a lone row whose first
        /// column is 42 gives 1 and sets CountResultKey to "42".
        /// </summary>
        public int Count(IFieldElement fieldElement, string criteria)
        {
            DataView dataView = Find(fieldElement, criteria);
            if (dataView == null)
                return -1;
            if (dataView.Count == 1)
                CountResultKey = dataView[0][0].ToString();
            return dataView.Count;
        }

        /// <summary>
        /// Several cases pass without a query: the VolumeID, PatientID, RegionID and HospitalID
        /// columns, a System key of zero, and lookup layout 14.
        /// </summary>
        public bool Check(IFieldElement fieldElement)
        {
            if (this.FieldDetail.ColumnName == "VolumeID")
                return true;
            if (fieldElement[eFieldValueKey.System].ParseLong() == 0)
                return true;
            if (this.FieldDetail.ColumnName == "PatientID" || this.FieldDetail.ColumnName == "RegionID" || this.FieldDetail.ColumnName == "HospitalID")
                return true;
            if (this.FieldDetail.LookUpLayout == 14)
                return true;

            // Builds a key test against alias l. With RecordKeyColumn RecordID and System "42"
            // this gives "l.RecordID = 42", then appends " and " plus any condition from
            // ConnectCriteria.
            string criteria = "l." + this.FieldLookUpLayout.RecordKeyColumn + " = " + fieldElement[eFieldValueKey.System].ParseLong().ToString();
            string condition = fieldLookUpFiller.ConnectCriteria(this, fieldElement, "", "", true);
            if (condition.Length > 0)
            {
                criteria += " and ";
                criteria += condition;
            }


            ICommand command = fieldLookUpFiller.CreateCommand(this, 1, criteria, "", null);
            
            return commandRunner.ExecuteExists(command);

        }

        #endregion

        #region private Methods

        /// <summary>
        /// Searches by user code first, ordered by that column with a maxCount of 100. Only when
        /// that yields no rows does it query again by description, ordered by description, so a
        /// code match takes precedence.
        /// </summary>
        private DataView FindLookUp(IFieldElement fieldElement, string criteria)
        {
            int maxCount = 100;
            ICommand command = fieldLookUpFiller.CreateCommand(this, fieldElement, this.FieldLookUpLayout.UserCodeColumn,
                criteria, false, maxCount, " order by " + this.FieldLookUpLayout.UserCodeColumn);
            this.dataSet = commandRunner.Execute(command);
            if (this.dataSet == null)
                return null;

            DataView dataView = FilterLookUp_byUserCode(fieldElement, criteria);
            if (dataView.Count == 0)
            {
                maxCount = 100;
                command = fieldLookUpFiller.CreateCommand(this, fieldElement, this.FieldLookUpLayout.UserDescriptionColumn,
                    criteria, false, maxCount, " order by " + this.FieldLookUpLayout.UserDescriptionColumn);
                this.dataSet = commandRunner.Execute(command);
                if (this.dataSet == null)
                    return null;

                dataView = FilterLookUp_byDescription(fieldElement, criteria);
            }

            return dataView;

        }

        /// <summary>
        /// Returns null for non-numeric text before touching dataSet. DataView.Find matches against
        /// the Sort column, so sorting by RecordKeyColumn is what makes the key search work.
        /// </summary>
        private DataRowView FilterLookUp_byKey(string criteria)
        {
            if (!criteria.IsNumber())
                return null;

            DataView dataView = new DataView(this.dataSet.Tables[0]);
            dataView.Sort = this.FieldLookUpLayout.RecordKeyColumn;
            int index = dataView.Find(criteria);
            if (index < 0)
                return null;
            return dataView[index];
        }

        /// <summary>
        /// The row filter is empty, so the view shows every fetched row sorted by user code;
        /// fieldElement and criteria are not used.
        /// </summary>
        private DataView FilterLookUp_byUserCode(IFieldElement fieldElement, string criteria)
        {
            string rowFilter = "";
            DataView dataView = new DataView(this.dataSet.Tables[0])
            {
                Sort = this.FieldLookUpLayout.UserCodeColumn,
                RowFilter = rowFilter,
            };
            return dataView;
        }

        private DataView FilterLookUp_byDescription(IFieldElement fieldElement, string criteria)
        {
            string rowFilter = "";
            DataView dataView = new DataView(this.dataSet.Tables[0])
            {
                Sort = this.FieldLookUpLayout.UserDescriptionColumn,
                RowFilter = rowFilter
            };
            return dataView;
        }

        /// <summary>
        /// A null or empty column name blanks the slot and returns false so the caller can try a
        /// fallback column; otherwise the row's value is written as text and true is returned.
        /// </summary>
        private static bool CheckColumnName(DataRowView dataRowView, IFieldElement fieldElement, eFieldValueKey key, string columnName)
        {
            if (columnName == null || columnName.Length == 0)
            {
                fieldElement[key] = "";
                return false;
            }

            fieldElement[key] = dataRowView[columnName].ToString();
            return true;
        }

        #endregion

        #region IDisposable Members and Methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs once. The finalizer path passes false and only marks the object disposed, while an
        /// explicit Dispose also drops the field detail, layout and DataSet.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

            if (this.disposed)
                return;

            if (disposing)
            {
                this.FieldDetail = null;
                this.FieldLookUpLayout = null;
                if (this.dataSet != null)
                {
                    this.dataSet.Dispose();
                    this.dataSet = null;
                }
            }
            disposed = true;
        }
        #endregion
    }
}

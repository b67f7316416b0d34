/*
 * Looks up region records for one field. Fill copies a region's codes and descriptions into a
 * field element, reading them from the profile held by the core control detail. Find, Count,
 * Check, Interchange and ValidationValue instead build commands through the filler objects and run
 * them with the command runner. Find queries the user code column and, only if that returns no
 * rows, queries the description column; it stores the result in a shared data set that its view
 * wraps. Count sets CountResultKey only on a single match, after Find or Fill has cleared it, and
 * Dispose releases the stored data set.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>Region look-up Concrete Class.</summary>
    public class cFieldLookUpRegion : IFieldLookUp, IDisposable
    {
        #region Private Data Members

        /// <summary>
        /// Supplies the profile whose GetRegionByRecordID resolves the stored record ID in Fill, so
        /// Fill reads regions from here rather than running a command.
        /// </summary>
        private ICoreControlDetail CoreControlDetail = null; 
        private cFieldLookUpFiller fieldLookUpFiller = null;
        private cFieldLookUpSystemFiller fieldLookUpSystemFiller = null;
        private cFieldLookUpInterchangeFiller fieldLookUpInterchangeFiller = null;
        private cFieldLookUpValidateFiller fieldLookUpValidateFiller = null;
        private CommandRunner commandRunner = null;

        /// <summary>
        /// Result of the latest FindLookUp query: null until the first search, replaced on each
        /// query, read by both FilterLookUp methods and disposed in Dispose(true).
        /// </summary>
        private DataSet dataSet;

        #endregion Private Data Members

        #region Public Properties

        /// <summary>Field Detail.</summary>
        public IFieldDetail FieldDetail { get; private set; }

        /// <summary>Field Look-Up Layout.</summary>
        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }

        /// <summary>Count Result - Key.</summary>
        public string CountResultKey { get; private set; }

        #endregion Public Properties

        #region Constructors

        /// <summary>Constructor.</summary>
        /// <param name="coreControlDetail">Core Control Detail.</param>
        /// <param name="fieldLookUpFiller">Field Look Up Filler.</param>
        /// <param name="fieldLookUpSystemFiller">Field Look Up System Filler.</param>
        /// <param name="fieldLookUpInterchangeFiller">Field Look Up Interchange Filler.</param>
        /// <param name="fieldLookUpValidateFiller">Field Look Up Validate Filler.</param>
        /// <param name="commandRunner">Command Runner.</param>
        /// <param name="fieldDetail">Field Detail.</param>
        /// <param name="fieldLookUpLayout">Field Look Up Layout.</param>
        public cFieldLookUpRegion(   ICoreControlDetail             coreControlDetail, 
                                        cFieldLookUpFiller              fieldLookUpFiller,
                                        cFieldLookUpSystemFiller        fieldLookUpSystemFiller,
                                        cFieldLookUpInterchangeFiller   fieldLookUpInterchangeFiller,
                                        cFieldLookUpValidateFiller      fieldLookUpValidateFiller,
                                        CommandRunner                   commandRunner,
                                        IFieldDetail                    fieldDetail,
                                        IFieldLookUpLayout              fieldLookUpLayout )
        {
            this.CoreControlDetail = coreControlDetail;
            this.fieldLookUpFiller = fieldLookUpFiller;
            this.fieldLookUpSystemFiller = fieldLookUpSystemFiller;
            this.fieldLookUpInterchangeFiller = fieldLookUpInterchangeFiller;
            this.fieldLookUpValidateFiller = fieldLookUpValidateFiller;
            this.commandRunner = commandRunner;

            this.dataSet = null;
            this.FieldDetail = fieldDetail;
            this.FieldLookUpLayout = fieldLookUpLayout;
            // Stays empty until Count finds exactly one row.
            this.CountResultKey = "";
        }

        /// <summary>Finalizer - called by subclasses.</summary> 
        ~cFieldLookUpRegion()
        {
            // Runs with disposing false, so only the disposed flag is set and the stored data set
            // is not touched on this path.
            this.Dispose(false);
        }

        #endregion Constructors

        #region IFieldLookUpReds Implementation

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        public void Fill(IFieldElement fieldElement)
        {
            // Cleared first so a key left by an earlier Count does not stay attached after a
            // refill.
            this.CountResultKey = "";

            // The System value holds the record ID; it is parsed to a long and looked up in the
            // profile. When no region matches, the field element is left as it was.
            IRegion region = this.CoreControlDetail.Profile.GetRegionByRecordID(cCommonMethods.ParseLong(fieldElement[eFieldValueKey.System])); 
            if (region != null)
            {
                fieldElement[eFieldValueKey.Display] = region.UserCode;
                fieldElement[eFieldValueKey.Validate] = region.UserCode;
                // This second write replaces the user code stored just above, so Validate ends up
                // holding the region's validate code.
                fieldElement[eFieldValueKey.Validate] = region.ValidateCode;
                fieldElement[eFieldValueKey.Description] = region.UserDescription;
                fieldElement[eFieldValueKey.ValidDesc] = region.ValidateDescription;
                fieldElement[eFieldValueKey.InterfaceOut] = region.InterfaceOut;
            }
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public DataView Find(IFieldElement fieldElement, string criteria)
        {
            this.CountResultKey = "";
            return this.FindLookUp(fieldElement, criteria);
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public string Interchange(IFieldElement fieldElement, string criteria)
        {
            // The interchange filler builds a command selecting InterchangeColumn for the
            // criteria; ValidationValue uses the same call and differs only in the column it
            // selects.
            ICommand command = this.fieldLookUpInterchangeFiller.CreateCommand(this, fieldElement, this.FieldLookUpLayout.InterchangeColumn, criteria, true);
            // The runner is handed "0" as its default value, which is what the caller receives
            // when the runner falls back to that default.
            string result = this.commandRunner.ExecuteSingleOrDefault(command, "0");
            return result;
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public string ValidationValue(IFieldElement fieldElement, string criteria)
        {
            // Same command shape as Interchange, but selecting ValidateCodeColumn.
            ICommand command = this.fieldLookUpInterchangeFiller.CreateCommand(this, fieldElement, this.FieldLookUpLayout.ValidateCodeColumn, criteria, true);
            string result = this.commandRunner.ExecuteSingleOrDefault(command, "0");
            return result;
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public int Count(IFieldElement fieldElement, string criteria)
        {
            // -1 means Find returned null because the runner produced no data set, as distinct
            // from 0 rows found.
            int result = -1;
            DataView lookUp = this.Find(fieldElement, criteria);
            if (lookUp != null)
            {
                result = lookUp.Count;
                // Only a single match sets the key. For example, 3 rows return 3 and leave
                // CountResultKey empty, because Find has just cleared it. The key is the first
                // column of the first row in a view sorted by whichever column the deciding query
                // used.
                if (result == 1)
                {
                    // Get Key Result
                    this.CountResultKey = lookUp[0][0].ToString();
                }
            }
            return result;
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <returns></returns>
        public bool Check(IFieldElement fieldElement)
        {
            // A field whose column is VolumeID passes without any database check.
            if (this.FieldDetail.ColumnName == "VolumeID")
            {
                return true;
            }

            // A System value that parses to 0, meaning no record is chosen, also passes.
            if (cCommonMethods.ParseLong(fieldElement[eFieldValueKey.System]) == 0)
            {
                return true;
            }

            // Example: a RecordKeyColumn of RegionID and a System value of "42" give "l.RegionID =
            // 42".
            string clause = "l." + this.FieldLookUpLayout.RecordKeyColumn + " = " + cCommonMethods.ParseLong(fieldElement[eFieldValueKey.System]).ToString();
            // Extra conditions from the filler are joined with "and" only when it returns a
            // non-empty string, so the clause never ends in a dangling "and".
            string filter = this.fieldLookUpFiller.ConnectCriteria(this, fieldElement, "", "", true);
            if (filter.Length > 0)
            {
                clause = clause + " and ";
                clause = clause + filter;
            }

            // A row limit of 1 is passed, since only existence matters.
            ICommand command = this.fieldLookUpFiller.CreateCommand(this, 1, clause, "", null);
            // True when a row exists under that key and any extra filter; false otherwise.
            bool result = this.commandRunner.ExecuteExists(command);
            return result;
        }

        #endregion IFieldLookUpReds Implementation

        #region Find LookUp Methods

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private DataView FindLookUp(IFieldElement fieldElement, string criteria)
        {
            // Row cap used by each of the two queries below.
            int recordCount = 100;

            // First pass: match the criteria against the user code column, ordered by user code.
            ICommand command = this.fieldLookUpFiller.CreateCommand(this, fieldElement, this.FieldLookUpLayout.UserCodeColumn, criteria, false, recordCount, " order by " + this.FieldLookUpLayout.UserCodeColumn);
            this.dataSet = this.commandRunner.Execute(command);
            // A null data set from the runner ends the search with null, which Count turns into
            // -1.
            if (this.dataSet == null)
                return null;
            DataView lookUp = this.FilterLookUp_byUserCode(fieldElement, criteria);
            // The description column is tried only when the user code pass gives no rows. Criteria
            // that match a description but no code give 0 rows here and are then found by the
            // second pass.
            if (lookUp.Count == 0)
            {
                // Reset to the same cap for the second query.
                recordCount = 100;

                // Second pass replaces the stored data set with rows matched on the description
                // column.
                command = this.fieldLookUpFiller.CreateCommand(this, fieldElement, this.FieldLookUpLayout.UserDescriptionColumn, criteria, false, recordCount, " order by " + this.FieldLookUpLayout.UserDescriptionColumn);
                this.dataSet = this.commandRunner.Execute(command);
                if (this.dataSet == null)
                    return null;
                lookUp = this.FilterLookUp_byDescription(fieldElement, criteria);
            }
            return lookUp;
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private DataView FilterLookUp_byUserCode(IFieldElement fieldElement, string criteria)
        {
            // Wraps the first table of the stored data set, so it must run after that data set is
            // assigned and checked for null.
            DataView dataView = new DataView(this.dataSet.Tables[0]);
            dataView.Sort = this.FieldLookUpLayout.UserCodeColumn;
            // No row filter is applied: the view shows every returned row sorted by user code, and
            // the parameters do not change the result.
            dataView.RowFilter = string.Empty;

            return dataView;
        }

        /// <summary></summary>
        /// <param name="fieldElement"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private DataView FilterLookUp_byDescription(IFieldElement fieldElement, string criteria)
        {
            DataView dataView = new DataView(this.dataSet.Tables[0]);
            // Same as the user code view, but sorted by description.
            dataView.Sort = this.FieldLookUpLayout.UserDescriptionColumn;
            dataView.RowFilter = string.Empty;

            return dataView;
        }

        #endregion Find LookUp Methods

        #region General Methods

        /// <summary></summary>
        /// <param name="dataRowView"></param>
        /// <param name="fieldElement"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static bool CheckColumnName(DataRowView dataRowView, IFieldElement fieldElement, eFieldValueKey key, string columnName)
        {
            // A null or empty column name clears the element value and returns false without
            // reading the row.
            if (columnName == null || columnName.Length == 0)
            {
                fieldElement[key] = "";
                return false;
            }
            // Otherwise copies the row's value for that column as text and returns true.
            fieldElement[key] = dataRowView[columnName].ToString();
            return true;
        }

        #endregion General Methods

        #region Clean Up Methods

        /// <summary>Frees resources.</summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            this.Dispose(true);

            // Suppress finalization since we have already cleaned up the resource.
            GC.SuppressFinalize(this);
        }

        /// <summary>Disposes resources.</summary>
        /// <param name="disposing">Dispose called or from User defined destructor.</param>
        protected virtual void Dispose(bool disposing)
        {
            // set member references to null and call their dispose methods

            // only dispose
            if (!this.disposed)
            {
                // Managed state is released only on an explicit Dispose call, not on the finalizer
                // path.
                if (disposing)
                {
                    // Free other state (managed objects).
                    this.FieldDetail = null;
                    this.FieldLookUpLayout = null;
                    if (this.dataSet != null)
                    {
                        // The data set is disposed and nulled so a second Dispose does not reach
                        // it again.
                        this.dataSet.Dispose();
                        this.dataSet = null;
                    }
                }
            }
            // Set on both paths, so any later call to Dispose(bool) skips the clean-up.
            this.disposed = true;
        }

        // true if this object is disposed
        private bool disposed = false;
        #endregion Clean Up Methods

    }
}

using System;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Tools {
    /// <summary>
    /// Provides methods to retrieve and populate merge audit properties from database.
    /// </summary>
    /// <example>
    /// // Sample Program Structure 
    /// cMergeAudit audit = new cMergeAudit(auditID);
    /// The following properties have values: AuditID,SourceID,TargetID,MasterChart,UnDoState
    /// 
    /// cVisitElements elements = audit.LoadVisitElements(coreController);
    /// The following properties have values: Count
    /// foreach (cVisitElement element in elements){
    ///     long recordID = cCommonMethods.ParseLong(element[eVisitElement.RecordID]);
    /// }
    ///  </example>
    public class cMergeAudit{
        /// <summary>
        /// Initializes a new instance of the cMergeAudit class.
        /// The given id is used to load the audit from database.
        /// </summary>
        /// <param name="auditID">AuditID of the merge log that was performed.</param>
        public cMergeAudit(Guid auditID){
            // The audit is loaded at construction, so the properties are filled before the caller
            // sees the object.
            AuditID = auditID;
            this.Build();
        }
        /// <summary>
        /// Gets the audit id of the passed value.
        /// </summary>
        /// <value>
        /// The audit id of the merge log.
        /// </value>
        public Guid AuditID { get; private set; }
        /// <summary>
        /// Gets or sets the source id of the passed value.
        /// </summary>
        /// <value>
        /// The source id of the source patient.
        /// </value>
        public long SourceID { get; private set; }
        /// <summary>
        /// Gets or sets the target id of the passed value.
        /// </summary>
        /// <value>
        /// The target id of the target patient.
        /// </value>
        public long TargetID { get; private set; }
        /// <summary>
        /// Gets or sets the master source of the passed value.
        /// </summary>
        /// <value>
        /// The Master Chart flag of the passed value [1=Source,2=Dest].
        /// </value>
        public long MasterChart { get; private set; }
        /// <summary>
        /// Gets the Undo state of the passed value.
        /// </summary>
        /// <value>
        /// The undo state of the merge.
        /// </value>
        public int UnDoState { get; private set; }

        /// <summary>
        /// Retrieves the object properties from database.
        /// </summary>
        private void Build(){
            // Cleared only when the fetch returns rows; on no rows every property stays at its
            // default of zero.
            DataSet dataset = cFetchAuditMergeCPI.Execute(AuditID);
            using (dataset) {
                // Only the first row is read; extra rows for the same audit are ignored.
                if (dataset == null || dataset.Tables[0].Rows.Count == 0){
                    return;
                }
                // Unparsable or missing values come back from the parse helpers as their defaults
                // rather than throwing.
                SourceID = cCommonMethods.ParseLong(dataset.Tables[0].Rows[0]["SourcePatientID"].ToString());
                TargetID = cCommonMethods.ParseLong(dataset.Tables[0].Rows[0]["TargetPatientID"].ToString());
                MasterChart = cCommonMethods.ParseLong(dataset.Tables[0].Rows[0]["MasterChart"].ToString());
                UnDoState = cCommonMethods.ParseInteger(dataset.Tables[0].Rows[0]["UnDoState"].ToString());
            }
        }
        /// <summary>
        /// Retrieves the list of visits involved in the audit from database
        /// </summary>
        /// <param name="coreController">CoreController used to build the class</param>
        /// <returns>List of vists</returns>
        public cVisitElements LoadVisitElements(ICoreController coreController ){
            // An empty list, never null, is returned when the audit has no visits.
            cVisitElements elements = new cVisitElements(coreController);
            DataSet dataset = cFetchAuditMergeVisit.Execute(AuditID);
            using (dataset) {
                if (dataset == null || dataset.Tables[0].Rows.Count == 0){
                    return elements;
                }
                foreach (DataRow dataRow in dataset.Tables[0].Rows){
                    // Values are stored as strings; unknown enum names fall back to the enum value
                    // 0 and bad numbers to 0.
                    cVisitElement element = new cVisitElement {
                        [eVisitElement.RecordID] = cCommonMethods.ParseLong(dataRow["RecordID"].ToString()).ToString(),
                        [eVisitElement.ModuleType] = cCommonMethods.ParseEnum(typeof(eModuleType),dataRow["AppType"].ToString(),0).ToString(),
                        [eVisitElement.ModuleID] = cCommonMethods.ParseEnum(typeof(eModuleID), dataRow["AppID"].ToString(), 0).ToString(),
                        [eVisitElement.HospitalID] = cCommonMethods.ParseLong(dataRow["HospitalID"].ToString()).ToString(),
                        [eVisitElement.FileType] = cCommonMethods.ParseInteger(dataRow["FileType"].ToString()).ToString(),
                        [eVisitElement.CloneID] = cCommonMethods.ParseLong(dataRow["CloneID"].ToString()).ToString()
                    };
                    elements.Include(element);
                }
                return elements;
            }
        }
    }
}

using System;
using LORLANIX.Utility;
using LORLANIX.Common;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Tools{
    /// <summary>
    /// Defines the component elements used to
    /// merge two visits from different patient.
    /// </summary>
    /// <example>
    /// cVisitElement element = new cVisitElement();
    /// element[eVisitElement.RecordID] = "121";
    /// string recordID = element[eVisitElement.RecordID];
    /// </example>
    public class cVisitElement{
        /// <summary>
        /// Keyed storage so each visit property holds at most one value.
        /// </summary>
        readonly Dictionary<eVisitElement, string> dictionary;
        /// <summary>
        /// Initializes a new instance of the <see cref="cVisitElement"/> class.
        /// </summary>
        public cVisitElement(){
            dictionary = new Dictionary<eVisitElement, string>();
            // Null means this visit has no relocation counterpart.
            RelocateElement = null;
        }
        /// <summary>
        /// Gets or sets the relocate element.
        /// </summary>
        /// <value>The relocate element.</value>
        public cVisitElement RelocateElement { get; set; }
        /// <summary>
        /// Gets or sets the <see cref="System.String" /> with the specified key.
        /// </summary>
        /// <value>
        /// The <see cref="System.String" />.
        /// </value>
        /// <param name="key">The key.</param>
        /// <returns>The current key</returns>
        public string this[eVisitElement key]{
            get {
                // A key that was never set reads as an empty string, never null.
                return dictionary.ContainsKey(key)?dictionary[key]:"";
            }
            set {
                // Adding an empty entry first keeps the assignment below valid for new keys.
                if (!dictionary.ContainsKey(key)){
                    dictionary.Add(key,"");
                }
                dictionary[key] = value;
            }
        }
    }
    /// <summary>
    /// Keeps track of the list of chart elements to be merged
    /// </summary>
    public class cVisitElements:IEnumerable<cVisitElement>{
        /// <summary>
        /// RecordID of the visit
        /// </summary>
        private const int RECORD_ID = 0;
        /// <summary>
        /// APPTYPE of the visit
        /// </summary>
        private const int APP_TYPE = 1;
        /// <summary>
        /// APPID of the visit
        /// </summary>
        private const int APP_ID = 2;
        /// <summary>
        /// internal HospitalID of the visit
        /// </summary>
        private const int HOSPITAL_ID = 3;
        /// <summary>
        /// internal PatientID of the visit
        /// </summary>
        private const int PATIENT_ID = 4;
        /// <summary>
        /// Hospital LinkID of the visit
        /// </summary>
        private const int HOSPITAL_LINK = 5;
        /// <summary>
        /// Hospital ApplicationID of the visit
        /// </summary>
        private const int APP_LINK = 6;
        /// <summary>
        /// InstitutionNumber of the visit
        /// </summary>
        private const int INST_NUMBER = 7;
        /// <summary>
        /// VisitDate of the visit
        /// </summary>
        private const int VISIT_DATE = 8;
        /// <summary>
        /// VisitTime of the visit
        /// </summary>
        private const int VISIT_TIME = 9;
        /// <summary>
        /// AdmitDate of the visit
        /// </summary>
        private const int ADMIT_DATE = 10;
        /// <summary>
        /// AdmitTime of the visit
        /// </summary>
        private const int ADMIT_TIME = 11;
        /// <summary>
        /// DischargeDate of the visit
        /// </summary>
        private const int DISCH_DATE = 12;
        /// <summary>
        /// DischargeTime of the visit
        /// </summary>
        private const int DISCH_TIME = 13;
        /// <summary>
        /// EncounterNumber of the visit
        /// </summary>
        private const int ENC_NUMBER = 14;
        /// <summary>
        /// Encounter Sequence of the visit
        /// </summary>
        private const int ENC_SEQ = 15;
        /// <summary>
        /// IsValid CaseVisit
        /// </summary>
        private const int IS_VALID = 16;
        /// <summary>
        /// Is FileGenerated
        /// </summary>
        private const int IS_FILE = 17;
        /// <summary>
        /// FileDate of the visit
        /// </summary>
        private const int FILE_DATE = 18;
        /// <summary>
        /// BatchYear of the visit
        /// </summary>
        private const int BATCH_YEAR = 19;
        /// <summary>
        /// BatchPeriod of the visit
        /// </summary>
        private const int BATCH_PERIOD = 20;

        /// <summary>
        /// Replaced, not cleared, on each Build call.
        /// </summary>
        private List<cVisitElement> list;

        /// <summary>
        /// Initializes a new instance of the <see cref="cVisitElements"/> class.
        /// </summary>
        public cVisitElements(ICoreController coreController){
            CoreController = coreController;
            list = new List<cVisitElement>();
        }
        /// <summary>
        /// CoreController object to be used by the class
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Adds the element.
        /// </summary>
        /// <param name="record">The record.</param>
        private void AddElement(DataRow record){
            cVisitElement element = new cVisitElement();
            // ReSend and ReLocate start as the parsed form of "0", so new elements are neither
            // resent nor relocated until set.
            element[eVisitElement.ReSend] = cCommonMethods.ParseBoolean("0").ToString();
            element[eVisitElement.ReLocate] = cCommonMethods.ParseBoolean("0").ToString();
            // Columns are read by position, so the fetch must return them in the order of the
            // constants above.
            element[eVisitElement.RecordID] = cCommonMethods.ParseLong(record[RECORD_ID].ToString()).ToString();

            // Unknown application types or IDs fall back to the enum value 0.
            element[eVisitElement.ModuleType] = cCommonMethods.ParseEnum(typeof(eModuleType), record[APP_TYPE].ToString(), 0).ToString();
            element[eVisitElement.ModuleID] = cCommonMethods.ParseEnum(typeof(eModuleID), record[APP_ID].ToString(), 0).ToString();

            element[eVisitElement.HospitalID] = cCommonMethods.ParseLong(record[HOSPITAL_ID].ToString()).ToString();
            element[eVisitElement.PatientID] = cCommonMethods.ParseLong(record[PATIENT_ID].ToString()).ToString();
            // These columns are copied as raw text, unlike the parsed numeric columns above;
            // DBNull becomes an empty string.
            element[eVisitElement.HospitalLink] = record[HOSPITAL_LINK].ToString();
            element[eVisitElement.AppLink] = record[APP_LINK].ToString();

            element[eVisitElement.InstitutionNumber] = record[INST_NUMBER].ToString();
            element[eVisitElement.VisitDate] = record[VISIT_DATE].ToString();
            element[eVisitElement.VisitTime] = record[VISIT_TIME].ToString();
            element[eVisitElement.AdmitDate] = record[ADMIT_DATE].ToString();
            element[eVisitElement.AdmitTime] = record[ADMIT_TIME].ToString();
            element[eVisitElement.DischargeDate] = record[DISCH_DATE].ToString();
            element[eVisitElement.DischargeTime] = record[DISCH_TIME].ToString();
            element[eVisitElement.EncounterNumber] = record[ENC_NUMBER].ToString();
            element[eVisitElement.EncounterSequence] = record[ENC_SEQ].ToString();

            element[eVisitElement.IsValid] = record[IS_VALID].ToString();
            element[eVisitElement.IsFile] = record[IS_FILE].ToString();
            element[eVisitElement.FileDate] = record[FILE_DATE].ToString();
            element[eVisitElement.BatchYear] = record[BATCH_YEAR].ToString();
            element[eVisitElement.BatchPeriod] = record[BATCH_PERIOD].ToString();
            this.Include(element);
        }
        /// <summary>
        /// Builds the class by selecting matching module records based on 
        /// the given parameters. The parameters define the source and
        /// target record whose file type need to match.
        /// </summary>
        /// <param name="sourceID">The source identifier.</param>
        /// <param name="targetID">The target identifier.</param>
        public void Build(long sourceID,long targetID){
            // Clears earlier results so repeated Build calls do not accumulate visits.
            list = new List<cVisitElement>();
            DataSet dataset = cFetchMergeVisitList.Execute(sourceID,targetID);
            using (dataset) {
                // A null dataset leaves the list empty.
                if (dataset == null){
                    return;
                }
                foreach (DataRow dataRow in dataset.Tables[0].Rows){
                    this.AddElement(dataRow);
                }
            }
        }
        /// <summary>
        /// Checks if the selected visit is a corrected file
        /// </summary>
        /// <returns>True if one of the visits is a corrected file</returns>
        public bool HasReSendVisit(){
            // Stops at the first element whose ReSend parses as true; an empty list gives false.
            foreach (cVisitElement element in list){
                if (cCommonMethods.ParseBoolean(element[eVisitElement.ReSend])) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Adds the specified visit element to the list.
        /// </summary>
        /// <param name="visitElement">The visit element.</param>
        public void Include(cVisitElement visitElement){
            list.Add(visitElement);
        }

        /// <summary>
        /// Counts the this instance.
        /// </summary>
        /// <returns></returns>
        public int Count => this.list.Count;

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// An enumerator that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<cVisitElement> GetEnumerator(){
            return this.list.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator(){
            return this.GetEnumerator();
        }
    }
}

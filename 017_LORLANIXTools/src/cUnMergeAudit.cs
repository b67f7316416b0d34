using System;
using System.Data;
using LORLANIX.Common;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Tools{
    /// <summary>
    /// Used to define the properties of the chart already Unmerged audit.
    /// </summary>
    public class cUnMergeElement{
        /// <summary>
        /// Keyed storage so each unmerge property holds at most one value.
        /// </summary>
        private Dictionary<eUnMergeElement,string> list;
        /// <summary>
        /// Initializes a new instance of the <see cref="cUnMergeElement"/> class.
        /// </summary>
        public cUnMergeElement(){
            list = new Dictionary<eUnMergeElement,string>();
        }
        /// <summary>
        /// Gets or sets the <see cref="System.String" /> with the specified key.
        /// </summary>
        /// <value>
        /// The <see cref="System.String" />.
        /// </value>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public string this[eUnMergeElement key]{
            get {
                // A key that was never set reads as an empty string, never null.
                return list.ContainsKey(key)?list[key]:"";
            }
            set {
                // Adding an empty entry first keeps the assignment below valid for new keys.
                if (!list.ContainsKey(key)){
                    list.Add(key,"");
                }
                list[key] = value;
            }
        }
    }
    /// <summary>
    /// Contains the list of unmerged audits
    /// </summary>
    public class cUnMergeElements:IEnumerable<cUnMergeElement>{
        /// <summary>
        /// Positional column indexes; the fetch must return its columns in this order.
        /// </summary>
        private const int AUDIT_ID = 0;
        private const int CHART = 1;
        private const int REGN = 2;
        private const int HOSP = 3;
        private const int UNDO = 4;

        private List<cUnMergeElement> list;

        /// <summary>
        /// Initializes a new instance of the <see cref="cUnMergeElements"/> class.
        /// </summary>
        public cUnMergeElements(ICoreController coreController){
            CoreController = coreController;
            list = new List<cUnMergeElement>();
        }
        /// <summary>
        /// CoreController object to be used by the class
        /// </summary>
        private ICoreController CoreController { get; set; }
        /// <summary>
        /// Returns the default value of the class which is the first element in the list
        /// </summary>
        /// <returns></returns>
        public cUnMergeElement Default(){
            // Null means no unmerged audit was found for the record.
            if (list == null || list.Count == 0){
                return null;
            }
            return list[0];
        }

        /// <summary>
        /// Gets the chart merges.
        /// </summary>
        /// <value>The chart merges.</value>
        public int Count => this.list.Count;

        /// <summary>
        /// Adds the element.
        /// </summary>
        /// <param name="record">The record.</param>
        private void AddElement(DataRow record){
            cUnMergeElement element = new cUnMergeElement();
            element[eUnMergeElement.AuditID] = record[AUDIT_ID].ToString();
            element[eUnMergeElement.ChartNumber] = record[CHART].ToString();
            element[eUnMergeElement.Region] = record[REGN].ToString();
            element[eUnMergeElement.Hospital] = record[HOSP].ToString();
            // UnDoState is normalised through integer parsing so non-numeric values store as "0".
            element[eUnMergeElement.UnDoState] = cCommonMethods.ParseInteger(record[UNDO].ToString()).ToString();
            this.Include(element);
        }

        /// <summary>
        /// Builds the class by retrieving the unmerged chart list
        /// of the given record
        /// </summary>
        public void Build(long recordID){
            // Clears any earlier result before loading, so repeated Build calls do not accumulate
            // entries.
            list = new List<cUnMergeElement>();
            DataSet dataset = cFetchUnMergeChartList.Execute(recordID);
            using (dataset) {
                // A null dataset leaves the list empty; an empty table adds nothing.
                if (dataset == null){
                    return;
                }
                foreach (DataRow dataRow in dataset.Tables[0].Rows){
                    this.AddElement(dataRow);
                }
            }
        }
        /// <summary>
        /// Adds the specified chart merge element to the list.
        /// </summary>
        /// <param name="element">The element.</param>
        public void Include(cUnMergeElement element){
            this.list.Add(element);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// An enumerator that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<cUnMergeElement> GetEnumerator(){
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

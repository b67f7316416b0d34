/*
 * Holds the visit history columns for one list type in a dictionary keyed by FieldKey, and hands
 * them out either in dictionary order or by SortOrder. The constructor that takes a user id fills
 * the set through cVisitHistoryFieldsFiller. FillList instead adds the full default set of 29
 * columns and then copies each sort position from a freshly filled set for the same type and user.
 * Dispose clears the dictionary and drops it, after which enumeration and Include can no longer be
 * used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public class cVisitHistoryFields : IVisitHistoryFields
    {
        public cVisitHistoryFields(eVisitHistoryType visitHistoryListType)
        {
            VisitHistoryListType = visitHistoryListType;
            values = new Dictionary<string, IVisitHistoryField>();
        }

        public cVisitHistoryFields(eVisitHistoryType visitHistoryListType, long userID)
        {
            VisitHistoryListType = visitHistoryListType;
            values = new Dictionary<string, IVisitHistoryField>();
            // The filler adds fields to this instance during construction, and FillList relies on
            // that to get the saved sort positions.
            cVisitHistoryFieldsFiller.Execute(userID, this);
        }
        
        ~cVisitHistoryFields()
        {
            Dispose(false);
        }

        /// <summary>
        /// The first field added for a key wins and later fields with the same key are ignored, so
        /// calling FillList on an instance already filled by the user-id constructor keeps the
        /// filler's objects.
        /// </summary>
        internal void Include(IVisitHistoryField field)
        {
            if (!values.ContainsKey(field.FieldKey))
            {
                values.Add(field.FieldKey, field);
            }
        }

        public eVisitHistoryType VisitHistoryListType
        {
            get;
            private set;
        }

        public bool IsUpdated
        {
            get;
            set;
        }

        public void FillList(long userID)
        {
            // Every default starts at SortOrder 0, so a column the filler does not list keeps 0
            // and sorts ahead of any positive position.
            Include(new cVisitHistoryField("R_RegID", " Region", 0));
            Include(new cVisitHistoryField("R_HospID", " Hospital", 0));
            Include(new cVisitHistoryField("R_AppLink", " Module", 0));
            Include(new cVisitHistoryField("V_InstNum", " Institution ", 0));
            Include(new cVisitHistoryField("R_HospAcc", " Hosp Account", 0));
            Include(new cVisitHistoryField("R_UniEpID", " Univeral Ep ID", 0));
            Include(new cVisitHistoryField("R_VolID", " Volume", 0));
            Include(new cVisitHistoryField("V_VisitD", " Visit Date", 0));
            Include(new cVisitHistoryField("V_VisitT", " Visit Time", 0));
            Include(new cVisitHistoryField("V_AdmitD", " Admit Date", 0));
            Include(new cVisitHistoryField("V_AdmitT", " Admit Time", 0));
            Include(new cVisitHistoryField("V_DischD", " Disch Date", 0));
            Include(new cVisitHistoryField("V_DischT", " Disch Time", 0));
            Include(new cVisitHistoryField("V_EncNum", " Encounter", 0));
            Include(new cVisitHistoryField("V_EncSeq", " Sequence", 0));
            Include(new cVisitHistoryField("V_RegNum", " Register No", 0));
            Include(new cVisitHistoryField("V_SecReg", " 2nd Chart-Reg No", 0));
            Include(new cVisitHistoryField("V_MIS", " MIS", 0));
            Include(new cVisitHistoryField("V_Nurse", " Nurse Unit", 0));
            Include(new cVisitHistoryField("V_AttPhys", " Attend Phys", 0));
            Include(new cVisitHistoryField("V_RefProv", " Refer Prov", 0));
            Include(new cVisitHistoryField("V_Diag", " Diagnosis", 0));
            Include(new cVisitHistoryField("V_Interv", " Intervention", 0));
            Include(new cVisitHistoryField("S_IsV", " Valid", 0));
            Include(new cVisitHistoryField("S_IsCm", " Complete", 0));
            Include(new cVisitHistoryField("S_IsF", " File Created", 0));
            Include(new cVisitHistoryField("S_IsCr", " Correct", 0));
            Include(new cVisitHistoryField("S_IsCV", " Custom Valid", 0));
            Include(new cVisitHistoryField("S_IsLS", " NACRS Lite File", 0));

            // Each key yielded by the second instance must be one of the 29 defaults, or the
            // indexer below throws KeyNotFoundException.
            cVisitHistoryFields listNew = new cVisitHistoryFields(VisitHistoryListType, userID);
            foreach (IVisitHistoryField visit in listNew)
            {
                values[visit.FieldKey].SortOrder = visit.SortOrder;
            }
        }

        /// <summary>
        /// Keyed by FieldKey; Dispose(true) sets it to null.
        /// </summary>
        private Dictionary<string, IVisitHistoryField> values;
        private bool disposed = false;
        
        #region IVisitHistoryFields Members

        /// <summary>
        /// Yields fields in the dictionary's enumeration order, which need not follow SortOrder.
        /// </summary>
        public IEnumerator<IVisitHistoryField> GetEnumerator()
        {
            foreach (KeyValuePair<string, IVisitHistoryField> visit in values)
            {
                yield return visit.Value;
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Sorts again on each enumeration, and because the LINQ sort is stable, ties keep their
        /// dictionary order. For example, positions 2, 0 and 1 come out as 0, 1 and 2.
        /// </summary>
        public System.Collections.IEnumerable GetEnumeratorSort()
        {
            foreach (KeyValuePair<string, IVisitHistoryField> visit in from key in values orderby key.Value.SortOrder select key)
            {
                yield return visit.Value;
            }
        }
        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only once. The finalizer passes false, which only marks the object disposed,
        /// because the dictionary is managed memory that needs no release on that path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                if (values != null)
                {
                    values.Clear();
                    values = null;
                }
            }
            disposed = true;
        }
    }
}

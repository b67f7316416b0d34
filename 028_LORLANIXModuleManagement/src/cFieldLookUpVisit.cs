/*
 * Implements IFieldLookUp for visit records. Every query goes through cFieldLookUpVisitFiller
 * rather than a layout-driven builder, and each result lands in the shared dataSet field. Fill
 * resolves a stored record ID to its display text, while Find and Count list up to 100 visits,
 * filtered by the field's System value and the record's region and hospital links. Interchange,
 * ValidationValue and Check return fixed answers.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpVisit : IFieldLookUp, IDisposable
    {
        /// <summary>
        /// Holds the result of the latest Connect. Fill and FindLookUp read it right after each
        /// call, and Dispose releases it.
        /// </summary>
        private DataSet dataSet;
        private bool disposed;

        internal cFieldLookUpVisit(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout)
        {
            dataSet = null;

            FieldDetail = fieldDetail;
            FieldLookUpLayout = fieldLookUpLayout;
            CountResultKey = "";
            CoreControlDetail = coreControlDetail;
        }

        ~cFieldLookUpVisit()
        {
            Dispose(false);
        }

        public IFieldDetail FieldDetail { get; private set; }

        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }

        public string CountResultKey { get; private set; }

        public ICoreControlDetail CoreControlDetail { get; private set; }

        #region IFieldLookUp
        #region Fill
        /// <summary>
        /// Looks up the row whose r.RecordID equals the Validate value and copies its user code and
        /// description into the element; no match leaves the element untouched. The layout's
        /// UserCodeColumn and UserDescriptionColumn must name columns the visit query returns, or
        /// the row indexer throws.
        /// </summary>
        public void Fill(IFieldElement fieldElement)
        {
            CountResultKey = "";

            Connect(1, ConnectCriteriaSystemCode(fieldElement, fieldElement[eFieldValueKey.Validate]));

            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }

            fieldElement[eFieldValueKey.Entry] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
            fieldElement[eFieldValueKey.System] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
            fieldElement[eFieldValueKey.System] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserCodeColumn].ToString();
            // InterfaceOut is cleared, not taken from the row.
            fieldElement[eFieldValueKey.InterfaceOut] = "";
            fieldElement[eFieldValueKey.Display] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserDescriptionColumn].ToString();
            fieldElement[eFieldValueKey.Description] = dataSet.Tables[0].Rows[0][FieldLookUpLayout.UserDescriptionColumn].ToString();
        }

        #endregion Fill

        #region Find
        /// <summary>
        /// criteria plays no part here; the rows depend only on the element's System value and the
        /// record's profile links.
        /// </summary>
        public DataView Find(IFieldElement fieldElement, string criteria)
        {
            CountResultKey = "";

            return FindLookUp(fieldElement);
        }

        #endregion Find

        #region Interchange
        public string Interchange(IFieldElement fieldElement, string criteria)
        {
            return criteria;
        }

        #endregion Interchange

        #region ValidationValue
        public string ValidationValue(IFieldElement fieldElement, string criteria)
        {
            return "0";
        }

        #endregion ValidationValue

        #region Count
        /// <summary>
        /// Returns -1 when the query produced no DataSet, otherwise the row count, which is at most
        /// 100. Find clears CountResultKey, and it is set only on a single match, to that row's
        /// first column, which the visit query fills with r.RecordID.
        /// </summary>
        public int Count(IFieldElement fieldElement, string criteria)
        {
            DataView dataView;

            dataView = Find(fieldElement, criteria);

            if (dataView == null)
            {
                return -1;
            }

            if (dataView.Count == 1)
            {
                CountResultKey = dataView[0][0].ToString();
            }

            return dataView.Count;
        }

        #endregion Count

        #region Check
        public bool Check(IFieldElement fieldElement)
        {
            return true;
        }
        #endregion Check
        #endregion IFieldLookUp

        #region Private Methods
        #region FindLookUp
        /// <summary>
        /// Returns at most 100 rows, latest codes first. A null result gives no view, so Count
        /// returns -1.
        /// </summary>
        private DataView FindLookUp(IFieldElement fieldElement)
        {
            Connect(100, ConnectCriteriaUserCode(fieldElement));

            return dataSet == null ? null : new DataView(dataSet.Tables[0]);
        }
        #endregion FindLookUp

        #region ConnectCriteriaSystemCode
        /// <summary>
        /// criteria is parsed to a long before it is appended, so the text holds a bare number:
        /// "1234" gives "r.RecordID = 1234".
        /// </summary>
        private string ConnectCriteriaSystemCode(IFieldElement fieldElement, string criteria)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("r.RecordID = ");
            sb.Append(cCommonMethods.ParseLong(criteria));

            return sb.ToString();
        }

        #endregion ConnectCriteriaSystemCode

        #region ConnectCriteriaUserCode
        /// <summary>
        /// Returns the filter and the sort in one string, "&lt;filter&gt; ... order by
        /// &lt;UserCodeColumn&gt; desc". The visit filler appends it after " and ", which stays
        /// valid because CriteriaFilter never returns an empty string.
        /// </summary>
        private string ConnectCriteriaUserCode(IFieldElement fieldElement)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(FilterCriteria(false, fieldElement));
            sb.Append(" order by ");
            sb.Append(FieldLookUpLayout.UserCodeColumn);
            sb.Append(" desc ");

            return sb.ToString();
        }
        #endregion ConnectCriteriaUserCode

        #region FilterCriteria
        /// <summary>
        /// r counts the terms already written and decides whether the next one needs " and ";
        /// useAnd starts it at 1, so even the first term gets the prefix. With useAnd false, a
        /// filter plus region links 3 and 5 gives "&lt;filter&gt; and (RegionID is null or RegionID
        /// in (0 ,3,5)) ".
        /// </summary>
        private string FilterCriteria(bool useAnd, IFieldElement fieldElement)
        {
            StringBuilder sb = new StringBuilder();
            int r = 0;

            if (useAnd)
            {
                r = 1;
            }

            string criteria = CriteriaFilter(fieldElement);

            if (criteria.Length > 0)
            {
                if (r > 0)
                {
                    sb.Append(" and ");
                }

                r++;
                sb.Append(criteria);
            }

            if (FieldDetail.ModuleElement.RecordProfileLinks.RegionLinks.Count > 0)
            {
                if (r > 0)
                {
                    sb.Append(" and ");
                }

                r++;
                sb.Append(CriteriaRegionLink());
            }

            if (FieldDetail.ModuleElement.RecordProfileLinks.HospitalLinks.Count > 0)
            {
                if (r > 0)
                {
                    sb.Append(" and ");
                }

                r++;
                sb.Append(CriteriaHospitalLink());
            }

            return sb.ToString();
        }
        #endregion FilterCriteria

        #region CriteriaFilter
        private string CriteriaFilter(IFieldElement fieldElement)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(FieldLookUpLayout.FilterLinkColumn);
            sb.Append(" = ");
            sb.Append(cCommonMethods.FormatVarchar(GetFilterValue(fieldElement)));

            return sb.ToString();
        }
        #endregion CriteriaFilter

        #region CriteriaRegionLink
        /// <summary>
        /// The list starts with 0 and a null RegionID also passes, so records with no region stay
        /// visible. RegionID is evaluated in the WHERE clause, where select-list aliases are not
        /// visible, so it names a column of the joined tables rather than the alias of the same
        /// name.
        /// </summary>
        private string CriteriaRegionLink()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("(RegionID is null or RegionID in (0 ");

            foreach (IUserProfileLink userProfileLink in FieldDetail.ModuleElement.RecordProfileLinks.RegionLinks)
            {
                sb.Append(",");
                sb.Append(userProfileLink.LinkID);
            }

            sb.Append(")) ");

            return sb.ToString();
        }
        #endregion CriteriaRegionLink

        #region CriteriaHospitalLink
        /// <summary>
        /// Hospital links 2 and 9 give "(HospitalID is null or HospitalID in (0 ,2,9))".
        /// </summary>
        private string CriteriaHospitalLink()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("(HospitalID is null or HospitalID in (0 ");

            foreach (IUserProfileLink userProfileLink in FieldDetail.ModuleElement.RecordProfileLinks.HospitalLinks)
            {
                sb.Append(",");
                sb.Append(userProfileLink.LinkID);
            }

            sb.Append("))");

            return sb.ToString();
        }
        #endregion CriteriaHospitalLink

        #region GetFilterValue
        /// <summary>
        /// An empty System value becomes "0", so the filter still compares against a concrete
        /// value.
        /// </summary>
        private string GetFilterValue(IFieldElement fieldElement)
        {
            string filterValue = fieldElement[eFieldValueKey.System];

            if (filterValue.Length == 0)
            {
                filterValue = "0";
            }

            return filterValue;
        }
        #endregion GetFilterValue

        #region Connect
        /// <summary>
        /// Replaces dataSet with a fresh result; Fill passes a top of 1 and FindLookUp passes 100.
        /// </summary>
        private void Connect(int top, string clause)
        {
            dataSet = cFieldLookUpVisitFiller.Execute(CoreControlDetail, this, top, clause);
        }
        #endregion Connect
        #endregion Private Methods

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // protected virtual for inheriting
        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls return here. Managed cleanup runs only when Dispose() is called
            // explicitly; the finalizer path only sets the flag.
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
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
        #endregion IDisposable
    }
}

using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.ModuleManagement.LookUp.Cached
{
    /// <summary>
    /// Field lookup served from the shared lookup cache (CachedLookUps) instead of a query per call.
    /// It fills and searches like cFieldLookUp, taking the rows from the cache.
    /// </summary>
    public class CachedFieldLookUp : IFieldLookUp
    {
        private readonly ICachedLookUps cachedLookUps;
        private readonly CachedQueryFactory queryFactory = new CachedQueryFactory();

        public CachedFieldLookUp(IFieldDetail fieldDetail, IFieldLookUpLayout fieldLookUpLayout, ICachedLookUps cachedLookUps)
        {
            this.FieldDetail = fieldDetail;
            this.FieldLookUpLayout = fieldLookUpLayout;
            this.cachedLookUps = cachedLookUps;
            CountResultKey = "";
        }

        public IFieldDetail FieldDetail { get; private set; }
        public IFieldLookUpLayout FieldLookUpLayout { get; private set; }

        public string CountResultKey { get; private set; }

        /// <summary>
        /// Copies the cached row of the stored record key into the element; with no row the element is left as it was.
        /// </summary>
        public void Fill(IFieldElement fieldElement)
        {
            CountResultKey = "";

            ICachedLookUpRow row = cachedLookUps.FindByKey(queryFactory.CreateRecordIdQuery(fieldElement));
            if (row == null)
                return;

            SetValue(fieldElement, eFieldValueKey.Display, FieldLookUpLayout.UserCodeColumn, row.UserCode);
            SetValue(fieldElement, eFieldValueKey.Entry, FieldLookUpLayout.UserCodeColumn, row.UserCode);
            SetValue(fieldElement, eFieldValueKey.Description, FieldLookUpLayout.UserDescriptionColumn, row.UserDescription);
            if (!SetValue(fieldElement, eFieldValueKey.Validate, FieldLookUpLayout.ValidateCodeColumn, row.ValidateCode))
                SetValue(fieldElement, eFieldValueKey.Validate, FieldLookUpLayout.UserCodeColumn, row.UserCode);
            if (!SetValue(fieldElement, eFieldValueKey.ValidDesc, FieldLookUpLayout.ValidateDescriptionColumn, row.ValidateDescription))
                SetValue(fieldElement, eFieldValueKey.ValidDesc, FieldLookUpLayout.UserDescriptionColumn, row.UserDescription);
            if (!SetValue(fieldElement, eFieldValueKey.InterfaceOut, FieldLookUpLayout.InterfaceOutColumn, row.InterfaceOut))
                fieldElement[eFieldValueKey.InterfaceOut] = fieldElement[eFieldValueKey.Validate];
        }

        public DataView Find(IFieldElement fieldElement, string criteria)
        {
            CountResultKey = "";
            SearchResult result = cachedLookUps.Find(queryFactory.CreateQuery(fieldElement, criteria));
            if (result == null)
                return null;
            return new DataView(result.MapToDataTable());
        }

        /// <summary>
        /// Returns the record key of the row whose interchange code is criteria, "0" when none.
        /// </summary>
        public string Interchange(IFieldElement fieldElement, string criteria)
        {
            ICachedLookUpRow row = cachedLookUps.FindByInterchange(queryFactory.CreateQuery(fieldElement, criteria));
            return row == null ? "0" : row.RecordId.ToString();
        }

        public string ValidationValue(IFieldElement fieldElement, string criteria)
        {
            ICachedLookUpRow row = cachedLookUps.FindByValidationCode(queryFactory.CreateQuery(fieldElement, criteria));
            return row == null ? "0" : row.RecordId.ToString();
        }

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
        /// Same exemptions as cFieldLookUp.Check; otherwise the key must be in the cache.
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

            return cachedLookUps.FindByKey(queryFactory.CreateRecordIdQuery(fieldElement)) != null;
        }

        private static bool SetValue(IFieldElement fieldElement, eFieldValueKey key, string columnName, string value)
        {
            if (columnName == null || columnName.Length == 0)
            {
                fieldElement[key] = "";
                return false;
            }

            fieldElement[key] = value;
            return true;
        }

        public void Dispose()
        {
            this.FieldDetail = null;
            this.FieldLookUpLayout = null;
        }
    }
}

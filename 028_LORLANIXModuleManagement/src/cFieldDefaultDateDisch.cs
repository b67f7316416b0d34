using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    // only supposed to be one default date disch field but code written to find multiple
    // if there are then it find the first one
    // Used by frmTimelessEntry to set the field to blank and lock it
    internal class cFieldDefaultDateDisch : IEnumerable<IField>, IDisposable
    {
        #region Field Member

        private Dictionary<string, IField> fieldObjects;
        private bool disposed;

        #endregion

        #region Constructors

        internal cFieldDefaultDateDisch()
        {
            fieldObjects = new Dictionary<string, IField>();
        }

        ~cFieldDefaultDateDisch()
        {
            Dispose(false);
        }

        #endregion

        #region Public Properties

        public IField this[string key]
        {
            get
            {
                if (fieldObjects.ContainsKey(key))
                    return fieldObjects[key];
                else
                    return null;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Collects date fields whose default is "1921/01/01", keyed by FieldKey; null fields and
        /// duplicate keys are skipped.
        /// </summary>
        public void Include(IField field)
        {
            if ((field == null) || (this[field.FieldDetail.FieldKey]) != null)
                return; //ignore fields that are null or in the collection already

            if (field.FieldDetail.MainDataType != eMainDataType.Date)
                return; //ignore non-date fields

            // The comparison is an exact string match, so the same date in any other format is not
            // picked up.
            if (field.FieldDetail.DefaultValue != "1921/01/01")
                return;

            fieldObjects.Add(field.FieldDetail.FieldKey, field);
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// After disposal fieldObjects is null, so enumerating or using the indexer throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
                if (disposing)
                    if (fieldObjects != null)
                    {
                        fieldObjects.Clear();
                        fieldObjects = null;
                    }
            disposed = true;
        }

        #endregion

        #region IEnumerable

        public IEnumerator<IField> GetEnumerator()
        {
            foreach (KeyValuePair<string, IField> field in fieldObjects)
                yield return field.Value;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

    }
}

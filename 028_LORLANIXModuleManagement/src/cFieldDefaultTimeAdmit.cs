using System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    // only supposed to be one default time admit field but code written to find multiple
    // if there are then it find the first one
    // Used by frmTimelessEntry to set the field to blank and lock it
    internal class cFieldDefaultTimeAdmit : IEnumerable<IField>, IDisposable
    {
        #region Field Member

        private Dictionary<string, IField> fieldObjects;
        private bool disposed;

        #endregion

        #region Constructors

        internal cFieldDefaultTimeAdmit()
        {
            fieldObjects = new Dictionary<string, IField>();
        }

        ~cFieldDefaultTimeAdmit()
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
        /// Collects time fields whose default is "00:00", keyed by FieldKey; null fields and
        /// duplicate keys are skipped.
        /// </summary>
        public void Include(IField field)
        {
            if ((field == null) || (this[field.FieldDetail.FieldKey]) != null)
                return; //ignore fields that are null or in the collection already

            if (field.FieldDetail.MainDataType != eMainDataType.Time)
                return; //ignore non-time fields

            // The comparison is an exact string match, so "0:00" or "00:00:00" does not count.
            if (field.FieldDetail.DefaultValue != "00:00")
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
